/*
 * Defines the packages root object, which holds a list of package items, each tied to a namespace
 * by its FullName. The root reports RootObjectType.Packages so callers can tell it apart from the
 * other root kinds.
 */
namespace VALRELIO.Runtime.Metadata.Model.Packages
{
    /// <summary>
    /// 包项: 命名空间(全名)及其名称、别名、描述和扩展数据
    /// </summary>
    public interface IPackageItemInfo : IMetadataObject
    {
        string FullName { get; set; }
    }

    /// <summary>
    /// 包: 命名空间的多语言名称
    /// </summary>
    public interface IPackagesInfo : IRootMetadataObject
    {
        NoKeyNotifierList<IPackageItemInfo> MultilangualFields { get; }
    }

    public class PackageItemInfo : AbstractMetadataObject, IPackageItemInfo
    {
        private string _fullName;
        public string FullName
        {
            get { return _fullName; }
            // Like every property in this model, the value is routed through SetValue rather than
            // assigned to the field directly.
            set { SetValue(ref _fullName, value); }
        }
    }

    public class PackagesInfo : AbstractRootMetadataObject, IPackagesInfo
    {
        public PackagesInfo()
        {
            // The list is passed this root and the name "MultilangualFields". Its setter is
            // private, so the instance never changes after construction and items are edited in
            // place.
            MultilangualFields = new NoKeyNotifierList<IPackageItemInfo>(this, "MultilangualFields");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Packages; }
        }

        public NoKeyNotifierList<IPackageItemInfo> MultilangualFields { get; private set; }
    }
}
