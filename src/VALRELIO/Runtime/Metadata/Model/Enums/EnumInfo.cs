/*
 * Models an enum as a root metadata object that owns a list of items, each a named metadata object
 * with an int value. The list is created with the enum as owner under the member name "Items" and
 * is never replaced, so item changes notify through that owner.
 */
namespace VALRELIO.Runtime.Metadata.Model.Enums
{
    /// <summary>
    /// 枚举项: 名称、值、别名、描述
    /// </summary>
    public interface IEnumItemInfo : IMetadataObject
    {
        int Value { get; set; }
    }

    /// <summary>
    /// 枚举
    /// </summary>
    public interface IEnumInfo : IRootMetadataObject
    {
        MetadataList<IEnumItemInfo> Items { get; }
    }

    public class EnumItemInfo : AbstractMetadataObject, IEnumItemInfo
    {
        private int _value;

        public int Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }
    }

    public class EnumInfo : AbstractRootMetadataObject, IEnumInfo
    {
        public EnumInfo()
        {
            Items = new MetadataList<IEnumItemInfo>(this, "Items");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Enum; }
        }

        public MetadataList<IEnumItemInfo> Items { get; private set; }
    }
}
