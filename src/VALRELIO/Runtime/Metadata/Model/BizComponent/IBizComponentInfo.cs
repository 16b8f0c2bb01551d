/*
 * Defines the business component root object. It owns its referenced metadata objects, activities,
 * events and permission items in lists created once in the constructor. The base class is
 * abstract, and concrete components inherit these lists and report BizComponent as their root
 * object type.
 */
namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>
    /// 业务构件: 引用的元数据、业务活动、业务事件和权限项
    /// </summary>
    public interface IBizComponentInfo : IRootMetadataObject
    {
        NoKeyNotifierList<RefMetadataObject> RefMetadataObjects { get; }
        MetadataList<IBizActivityInfo> Activities { get; }
        MetadataList<IBizEventInfo> Events { get; }
        MetadataList<IBizAuthItemInfo> AuthItems { get; }
    }

    /// <summary>
    /// 业务构件基类
    /// </summary>
    public abstract class BizComponentInfo : AbstractRootMetadataObject, IBizComponentInfo
    {
        private readonly NoKeyNotifierList<RefMetadataObject> _refMetadataObjects;
        private readonly MetadataList<IBizActivityInfo> _activities;
        private readonly MetadataList<IBizEventInfo> _events;
        private readonly MetadataList<IBizAuthItemInfo> _authItems;

        /// <summary>
        /// Protected, so only subclasses construct it; each instance starts with fresh, empty
        /// lists.
        /// </summary>
        protected BizComponentInfo()
        {
            // References are kept in an unkeyed list, unlike the keyed lists of activities, events
            // and items.
            _refMetadataObjects = new NoKeyNotifierList<RefMetadataObject>(this, "RefMetadataObjects");
            _activities = new MetadataList<IBizActivityInfo>(this, "Activities");
            _events = new MetadataList<IBizEventInfo>(this, "Events");
            _authItems = new MetadataList<IBizAuthItemInfo>(this, "AuthItems");
        }

        public NoKeyNotifierList<RefMetadataObject> RefMetadataObjects { get { return _refMetadataObjects; } }
        public MetadataList<IBizActivityInfo> Activities { get { return _activities; } }
        public MetadataList<IBizEventInfo> Events { get { return _events; } }
        public MetadataList<IBizAuthItemInfo> AuthItems { get { return _authItems; } }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.BizComponent; }
        }
    }
}
