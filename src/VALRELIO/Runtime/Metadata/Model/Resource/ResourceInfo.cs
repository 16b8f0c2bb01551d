/*
 * Defines a resource root object holding a list of items, each a named multilingual text value.
 * The root reports RootObjectType.Resource.
 */
namespace VALRELIO.Runtime.Metadata.Model.Resource
{
    /// <summary>
    /// 资源项: 名称为键, 值为多语言文本
    /// </summary>
    public interface IResourceItemInfo : IMetadataObject
    {
        IMultilingualField Value { get; set; }
    }

    /// <summary>
    /// 资源(多语言文本资源)
    /// </summary>
    public interface IResourceInfo : IRootMetadataObject
    {
        MetadataList<IResourceItemInfo> Items { get; }
    }

    public class ResourceItemInfo : AbstractMetadataObject, IResourceItemInfo
    {
        private IMultilingualField _value;

        public ResourceItemInfo()
        {
            // Each item gets a new MultilingualField through Adopt under the name "Value", so
            // Value is not null right after construction. Assigning through the setter replaces
            // that instance.
            _value = Adopt(new MultilingualField(), "Value");
        }

        public IMultilingualField Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }
    }

    public class ResourceInfo : AbstractRootMetadataObject, IResourceInfo
    {
        public ResourceInfo()
        {
            // Passed this root as owner. The private setter keeps the list instance fixed, so
            // items are edited in place.
            Items = new MetadataList<IResourceItemInfo>(this, "Items");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Resource; }
        }

        public MetadataList<IResourceItemInfo> Items { get; private set; }
    }
}
