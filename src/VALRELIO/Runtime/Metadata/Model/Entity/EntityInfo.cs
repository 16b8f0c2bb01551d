/*
 * Models an entity with its own properties, operations and events, and an optional parent named by
 * full name. The parent is resolved through the engine on each read, and the ancestor chain is
 * walked with a guard against cycles. The GetAll methods merge each list across that chain,
 * farthest ancestor first, so a member redeclared by a descendant replaces the inherited one of
 * the same name. The name indexer searches that merged list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;

namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    /// <summary>
    /// 实体: 属性、操作和事件, 可继承父实体
    /// </summary>
    public interface IEntityInfo : IRootMetadataObject, IServiceDescriptor
    {
        MetadataList<IPropertyInfo> Properties { get; }
        /// <summary>按名称取属性(含继承的), 没有时为 null</summary>
        IPropertyInfo this[string propertyName] { get; }
        IEntityKeyInfo EntityKey { get; set; }
        string ParentEntityName { get; set; }
        IEntityInfo ParentEntity { get; }
        /// <summary>本实体及父实体的全部属性, 父实体的在前, 同名时本实体的覆盖父实体的</summary>
        IPropertyInfo[] GetAllProperties();
        IOperationInfo[] GetAllOperations();
        IEventInfo[] GetAllEvents();
    }

    /// <summary>
    /// 实体(POCO)
    /// </summary>
    public class EntityInfo : AbstractRootMetadataObject, IEntityInfo
    {
        private string _parentEntityName;
        private IEntityKeyInfo _entityKey;

        public EntityInfo()
        {
            Properties = new MetadataList<IPropertyInfo>(this, "Properties");
            Operations = new MetadataList<IOperationInfo>(this, "Operations");
            Events = new MetadataList<IEventInfo>(this, "Events");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Poco; }
        }

        public MetadataList<IPropertyInfo> Properties { get; private set; }
        public MetadataList<IOperationInfo> Operations { get; private set; }
        public MetadataList<IEventInfo> Events { get; private set; }

        public IEntityKeyInfo EntityKey
        {
            get { return _entityKey; }
            set { SetValue(ref _entityKey, value); }
        }

        public string ParentEntityName
        {
            get { return _parentEntityName; }
            set { SetValue(ref _parentEntityName, value); }
        }

        public IPropertyInfo this[string propertyName]
        {
            // Builds the full merged property array on every call, so each lookup walks the whole
            // chain; names match case-sensitively.
            get { return GetAllProperties().FirstOrDefault(p => p.Name == propertyName); }
        }

        [XmlIgnore]
        public IEntityInfo ParentEntity
        {
            get
            {
                // Null when the entity is not attached to an engine or no parent name is set.
                if (Engine == null || string.IsNullOrEmpty(_parentEntityName)) return null;
                return Engine.TryGetObject<IEntityInfo>(_parentEntityName);
            }
        }

        /// <summary>
        /// 父实体链(近的在前), 遇到循环时停止
        /// </summary>
        protected List<IEntityInfo> Ancestors()
        {
            var list = new List<IEntityInfo>();
            // Stops at a missing parent, at this entity, or at a parent already listed. E.g. A→B→A
            // gives [B] for A, and A→B→C→B gives [B, C].
            for (IEntityInfo parent = ParentEntity; parent != null && parent != this && !list.Contains(parent); parent = parent.ParentEntity)
                list.Add(parent);
            return list;
        }

        private List<T> Collect<T>(System.Func<IEntityInfo, IEnumerable<T>> items) where T : IMetadataObject
        {
            var result = new List<T>();
            var chain = Ancestors();
            // Reversing puts the farthest ancestor first and this entity last, so descendants win.
            // E.g. a root with Id and Name plus a child with Name and Code gives [Id, Name
            // (child's), Code].
            chain.Reverse();
            chain.Add(this);
            foreach (IEntityInfo entity in chain)
                foreach (T item in items(entity))
                {
                    // A later item with an existing name replaces it in place, keeping the
                    // ancestor's position; this also applies to two same-named items within one
                    // entity.
                    int index = result.FindIndex(r => r.Name == item.Name);
                    if (index >= 0) result[index] = item;
                    else result.Add(item);
                }
            return result;
        }

        public IPropertyInfo[] GetAllProperties()
        {
            return Collect(e => e.Properties).ToArray();
        }

        public IOperationInfo[] GetAllOperations()
        {
            return Collect(e => e.Operations).ToArray();
        }

        public IEventInfo[] GetAllEvents()
        {
            return Collect(e => e.Events).ToArray();
        }
    }
}
