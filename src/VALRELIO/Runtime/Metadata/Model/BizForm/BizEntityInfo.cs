/*
 * Wraps one persistent entity as a node of a business form. The node stores only the entity's full
 * name and resolves the entity through the form's engine on each access, deriving Name, Alias,
 * Namespace and TableName from it. Detail nodes and referenced entities live in owned lists.
 * Properties mirrors the target entity's property list: SyncProperties rebuilds it when the
 * resolved entity changes, and the entity list's ListChanged event keeps it current after that.
 * Reading Properties is what starts this synchronisation.
 */
using System.Linq;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务表单中的实体节点: 封装一个持久化实体, 带从实体、业务字段和参照对象
    /// </summary>
    public interface IBizEntityInfo : IValueChangeNotifier, IOwnerAware, IBizMetadataWrapper
    {
        string TargetEntityName { get; }
        IPersistentEntityInfo TargetEntity { get; }
        IBizFormInfo BizForm { get; }
        string Name { get; }
        IMultilingualField Alias { get; }
        bool IsMasterEntity { get; }
        NoKeyNotifierList<IBizEntityInfo> DetailEntities { get; }
        NoKeyNotifierList<IBizPropertyInfo> Properties { get; }
        MetadataList<IRefEntityInfo> RefEntities { get; }
    }

    public class BizEntityInfo : ValueChangeNotifier, IBizEntityInfo
    {
        private readonly IBizFormInfo _bizForm;
        private string _targetEntityName;
        private readonly NoKeyNotifierList<IBizEntityInfo> _detailEntities;
        private readonly MetadataList<IRefEntityInfo> _refEntities;
        /// <summary>
        /// Filled only by SyncProperties and TargetProperties_ListChanged, with one BizPropertyInfo
        /// wrapper per target property.
        /// </summary>
        private readonly NoKeyNotifierList<IBizPropertyInfo> _properties = new NoKeyNotifierList<IBizPropertyInfo>();
        /// <summary>
        /// The entity whose Properties list is mirrored and subscribed to at present;
        /// SyncProperties compares against it by reference to decide whether to rebuild.
        /// </summary>
        private IPersistentEntityInfo _syncedEntity;

        public BizEntityInfo()
        {
            _detailEntities = new NoKeyNotifierList<IBizEntityInfo>(this, "DetailEntities");
            _refEntities = new MetadataList<IRefEntityInfo>(this, "RefEntities");
        }

        public BizEntityInfo(IBizFormInfo bizForm, string targetEntityName)
            : this()
        {
            _bizForm = bizForm;
            _targetEntityName = targetEntityName;
        }

        public string TargetEntityName
        {
            get { return _targetEntityName; }
            set { SetValue(ref _targetEntityName, value); }
        }

        /// <summary>
        /// 所属业务表单: 构造时给出的, 否则为所有者中的业务表单
        /// </summary>
        [XmlIgnore]
        public IBizFormInfo BizForm
        {
            get { return _bizForm ?? this.GetParent<IBizFormInfo>(); }
        }

        [XmlIgnore]
        public IPersistentEntityInfo TargetEntity
        {
            get
            {
                var form = BizForm;
                return string.IsNullOrEmpty(_targetEntityName) || form == null || form.Engine == null
                    ? null : form.Engine.TryGetObject<IPersistentEntityInfo>(_targetEntityName);
            }
        }

        [XmlIgnore]
        public string Name
        {
            get
            {
                var entity = TargetEntity;
                if (entity != null) return entity.Name;
                // When the entity does not resolve, the name falls back to the last dotted segment
                // of the stored name. For example, Sales.Order gives Order, and a name with no dot
                // comes back whole because LastIndexOf gives -1.
                return _targetEntityName == null ? null : _targetEntityName.Substring(_targetEntityName.LastIndexOf('.') + 1);
            }
        }

        [XmlIgnore]
        public IMultilingualField Alias
        {
            get
            {
                var entity = TargetEntity;
                // A fresh empty field is returned when the entity is unresolved, so edits to it
                // are not kept.
                return entity == null ? new MultilingualField() : entity.Alias;
            }
        }

        [XmlIgnore]
        public string Namespace
        {
            get
            {
                var entity = TargetEntity;
                return entity == null ? null : entity.Namespace;
            }
        }

        /// <summary>
        /// 目标实体的数据表
        /// </summary>
        [XmlIgnore]
        public string TableName
        {
            get
            {
                var entity = TargetEntity;
                return entity == null ? null : entity.TableName;
            }
            set
            {
                var entity = TargetEntity;
                if (entity != null) entity.TableName = value;
            }
        }

        /// <summary>
        /// 是否为表单的主实体节点
        /// </summary>
        [XmlIgnore]
        public bool IsMasterEntity
        {
            // True for a node whose Owner is itself a form, or for one built with a form whose
            // MasterEntity is this same instance.
            get { return Owner is IBizFormInfo || (_bizForm != null && _bizForm.MasterEntity == this); }
        }

        public NoKeyNotifierList<IBizEntityInfo> DetailEntities
        {
            get { return _detailEntities; }
        }

        public MetadataList<IRefEntityInfo> RefEntities
        {
            get { return _refEntities; }
        }

        /// <summary>
        /// 目标实体属性的业务字段, 随目标实体的属性集合增删
        /// </summary>
        [XmlIgnore]
        public NoKeyNotifierList<IBizPropertyInfo> Properties
        {
            get
            {
                SyncProperties();
                return _properties;
            }
        }

        [XmlIgnore]
        public string[] TargetMetadataNames
        {
            get { return string.IsNullOrEmpty(_targetEntityName) ? new string[0] : new[] { _targetEntityName }; }
        }

        private void SyncProperties()
        {
            var entity = TargetEntity;
            // Nothing is rebuilt while the same entity, or still no entity, resolves, so repeated
            // reads of Properties keep the same wrapper objects.
            if (entity == _syncedEntity) return;
            // The handler is detached from the previous entity before switching; otherwise that
            // entity's later changes would still be replayed into this list.
            if (_syncedEntity != null) _syncedEntity.Properties.ListChanged -= TargetProperties_ListChanged;
            _syncedEntity = entity;
            // The clear and the refill run between BeginPauseEvent and EndPauseEvent, so the
            // per-item changes happen while the list's events are paused.
            _properties.BeginPauseEvent();
            _properties.Clear();
            if (entity != null)
            {
                foreach (IPropertyInfo property in entity.Properties)
                    _properties.Add(new BizPropertyInfo(this, property));
                entity.Properties.ListChanged += TargetProperties_ListChanged;
            }
            _properties.EndPauseEvent();
        }

        private void TargetProperties_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Ignores events after the mirror was dropped, and events from any list other than the
            // currently synced entity's.
            if (_syncedEntity == null || sender != _syncedEntity.Properties) return;
            // A removal or replacement carries the old property in OldValue; its wrapper is found
            // by reference through TargetProperty and removed.
            var old = e.OldValue == null ? null : _properties.OfType<BizPropertyInfo>().FirstOrDefault(p => p.TargetProperty == e.OldValue);
            if (old != null) _properties.Remove(old);
            if (e.NewValue is IPropertyInfo)
                _properties.Insert(System.Math.Min(e.Index, _properties.Count), new BizPropertyInfo(this, (IPropertyInfo)e.NewValue));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
