/*
 * Declares data dictionaries as root metadata objects that own a list of items. The items add no
 * members of their own and rely on the base metadata members.
 */
namespace VALRELIO.Runtime.Metadata.Model.DataDict
{
    /// <summary>
    /// 字典项: 名称为键, 别名为值(多语言), 描述
    /// </summary>
    public interface IDataDictItemInfo : IMetadataObject
    {
    }

    /// <summary>
    /// 数据字典
    /// </summary>
    public interface IDataDictInfo : IRootMetadataObject
    {
        MetadataList<IDataDictItemInfo> Items { get; }
    }

    public class DataDictItemInfo : AbstractMetadataObject, IDataDictItemInfo
    {
    }

    public class DataDictInfo : AbstractRootMetadataObject, IDataDictInfo
    {
        public DataDictInfo()
        {
            // The list is tied to this dictionary under the name Items; it is created once here
            // and only set in this constructor.
            Items = new MetadataList<IDataDictItemInfo>(this, "Items");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.DataDict; }
        }

        public MetadataList<IDataDictItemInfo> Items { get; private set; }
    }
}
