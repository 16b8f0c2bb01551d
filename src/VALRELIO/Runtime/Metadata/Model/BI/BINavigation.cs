/*
 * Adds navigation properties that turn stored names into live metadata objects. Each getter walks
 * up to the owning root object and asks that root's engine for the full name. It returns null when
 * the object is detached, the root has no engine, or the name is empty. Nothing is cached, so
 * every read repeats the lookup and sees a changed name at once.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Enums;

namespace VALRELIO.Runtime.Metadata.Model.BI
{
    // 由名称经所在根对象的引擎取得的实体元数据(不写入文件)

    public partial interface IEntityLevelInfo
    {
        IPersistentEntityInfo Entity { get; }
    }

    public partial interface IEnumLevelInfo
    {
        IEnumInfo EnumInfo { get; }
    }

    public partial interface IGroupInfo
    {
        IEntityInfo Entity { get; }
    }

    public partial interface IMeasureInfo
    {
        IEntityInfo Entity { get; }
    }

    public partial interface IDimRefInfo
    {
        /// <summary>度量组实体中名为 MappingPropertyName 的属性</summary>
        IPropertyInfo MappingProperty { get; }
    }

    public abstract partial class LevelInfo
    {
        /// <summary>
        /// Shared by all level subclasses so they resolve names through the same root-engine path
        /// as groups and measures.
        /// </summary>
        protected T Lookup<T>(string fullName) where T : class
        {
            return BINavigation.Lookup<T>(this, fullName);
        }
    }

    public partial class EntityLevelInfo
    {
        public IPersistentEntityInfo Entity
        {
            // Resolved from SourceName, so changing SourceName changes the entity returned.
            get { return Lookup<IPersistentEntityInfo>(SourceName); }
        }
    }

    public partial class EnumLevelInfo
    {
        public IEnumInfo EnumInfo
        {
            get { return Lookup<IEnumInfo>(EnumFullName); }
        }
    }

    public partial class GroupInfo
    {
        public IEntityInfo Entity
        {
            get { return BINavigation.Lookup<IEntityInfo>(this, EntityName); }
        }
    }

    public partial class MeasureInfo
    {
        public IEntityInfo Entity
        {
            get { return BINavigation.Lookup<IEntityInfo>(this, EntityName); }
        }
    }

    public partial class DimRefInfo
    {
        public IPropertyInfo MappingProperty
        {
            get
            {
                // Chains two lookups: first the enclosing group, then that group's entity by its
                // EntityName; a null at either step yields null.
                var group = this.GetParent<IGroupInfo>();
                IEntityInfo entity = group == null ? null : group.Entity;
                // Matches Name exactly, with case, over GetAllProperties; the first match wins.
                return entity == null ? null : entity.GetAllProperties().FirstOrDefault(p => p.Name == MappingPropertyName);
            }
        }
    }

    internal static class BINavigation
    {
        public static T Lookup<T>(IOwnerAware obj, string fullName) where T : class
        {
            // Only objects placed under a root metadata object can resolve names.
            var root = obj.GetParent<IRootMetadataObject>();
            IMetadataEngine engine = root == null ? null : root.Engine;
            return engine == null || string.IsNullOrEmpty(fullName) ? null : engine.TryGetObject<T>(fullName);
        }
    }
}
