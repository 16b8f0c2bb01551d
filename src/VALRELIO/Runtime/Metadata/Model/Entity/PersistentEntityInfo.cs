/*
 * Models an entity stored in a data table, together with its rules and its place in an inheritance
 * chain. Table resolution walks up the ancestors when one of them lets subclasses share its table;
 * otherwise TableName is resolved through the engine. Subclass checks walk ParentEntity links.
 * InheritedEntities runs that check against every entity name the engine knows, so each call costs
 * one walk per registered entity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    /// <summary>
    /// 持久化实体: 映射到数据表, 有主键、连接属性和规则
    /// </summary>
    public interface IPersistentEntityInfo : IEntityInfo
    {
        new IPersistentEntityInfo ParentEntity { get; }
        string TableName { get; set; }
        /// <summary>数据表; 使用父实体的表时为父实体的表</summary>
        IDataTableInfo Table { get; }
        bool IsAbstracted { get; set; }
        /// <summary>是否允许子实体使用本实体的表</summary>
        bool AllowSubUseMyTable { get; set; }
        /// <summary>是否使用父实体的表(父实体允许子实体使用其表, 或父实体自己使用上级的表)</summary>
        bool UseParentTable { get; }
        RuleInfoList Rules { get; }
        /// <summary>继承本实体的全部实体(含间接继承的)</summary>
        IEnumerable<IPersistentEntityInfo> InheritedEntities { get; }
        IPersistentPropertyInfo[] GetAllPersistentProperties();
        ILinkPropertyInfo[] GetAllLinkProperties();
        /// <summary>entity 是否为本实体或其子实体</summary>
        bool IsAssignableFrom(IPersistentEntityInfo entity);
    }

    public class PersistentEntityInfo : EntityInfo, IPersistentEntityInfo
    {
        private string _tableName;
        private bool _isAbstracted;
        private bool _allowSubUseMyTable;

        public PersistentEntityInfo()
        {
            // The rule list is created here with this entity as owner under the member name
            // "Rules", and it is never replaced afterwards.
            Rules = new RuleInfoList(this, "Rules");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Entity; }
        }

        public string TableName
        {
            get { return _tableName; }
            set { SetValue(ref _tableName, value); }
        }

        public bool IsAbstracted
        {
            get { return _isAbstracted; }
            set { SetValue(ref _isAbstracted, value); }
        }

        public bool AllowSubUseMyTable
        {
            get { return _allowSubUseMyTable; }
            set { SetValue(ref _allowSubUseMyTable, value); }
        }

        public RuleInfoList Rules { get; private set; }

        [XmlIgnore]
        public new IPersistentEntityInfo ParentEntity
        {
            get { return base.ParentEntity as IPersistentEntityInfo; }
        }

        public bool UseParentTable
        {
            get
            {
                // True as soon as any persistent ancestor allows subclasses to use its table, even
                // if a nearer ancestor does not.
                return Ancestors().OfType<IPersistentEntityInfo>().Any(a => a.AllowSubUseMyTable);
            }
        }

        public IDataTableInfo Table
        {
            get
            {
                // Takes the first ancestor, in Ancestors() order, that does not itself use a
                // parent table, and returns that ancestor's table; if there is no such ancestor
                // the result is null.
                if (UseParentTable) return Ancestors().OfType<IPersistentEntityInfo>().FirstOrDefault(a => !a.UseParentTable)?.Table;
                // An entity with its own table needs both an engine and a non-empty TableName;
                // without either, the result is null.
                return Engine == null || string.IsNullOrEmpty(_tableName) ? null : Engine.TryGetObject<IDataTableInfo>(_tableName);
            }
        }

        public IEnumerable<IPersistentEntityInfo> InheritedEntities
        {
            get
            {
                // Without an engine there is nothing to scan, so an empty array is returned.
                if (Engine == null) return new IPersistentEntityInfo[0];
                var result = new List<IPersistentEntityInfo>();
                foreach (string name in Engine.GetFullNames(RootObjectType.Entity))
                {
                    var entity = Engine.TryGetObject<IPersistentEntityInfo>(name);
                    // This entity is left out, so the result holds only descendants, direct or
                    // indirect.
                    if (entity != null && entity != this && IsAssignableFrom(entity)) result.Add(entity);
                }
                return result;
            }
        }

        public bool IsAssignableFrom(IPersistentEntityInfo entity)
        {
            // seen ends the walk if ParentEntity links ever lead back to an entity already
            // visited, which would otherwise loop forever.
            var seen = new List<IPersistentEntityInfo>();
            for (; entity != null && !seen.Contains(entity); entity = entity.ParentEntity)
            {
                // Matching on FullName as well as on reference treats a different object with the
                // same full name as this entity.
                if (entity == this || entity.FullName == FullName) return true;
                seen.Add(entity);
            }
            return false;
        }

        public IPersistentPropertyInfo[] GetAllPersistentProperties()
        {
            return GetAllProperties().OfType<IPersistentPropertyInfo>().ToArray();
        }

        public ILinkPropertyInfo[] GetAllLinkProperties()
        {
            // LinkPropertyInfo derives from PropertyInfo and not from PersistentPropertyInfo, so
            // link properties appear here but not in GetAllPersistentProperties.
            return GetAllProperties().OfType<ILinkPropertyInfo>().ToArray();
        }
    }
}
