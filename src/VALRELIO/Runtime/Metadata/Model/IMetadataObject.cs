/*
 * Defines the shared shape of metadata objects: name, multilingual alias and description, and
 * extended data, all with owner awareness and change notification. Root objects add a namespace, a
 * full name, a type tag and a link to the engine that holds them.
 */
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 元数据对象
    /// </summary>
    public interface IMetadataObject : IOwnerAware, IValueChangeNotifier
    {
        string Name { get; set; }
        IMultilingualField Alias { get; set; }
        IMultilingualField Description { get; set; }
        IExtendDataList ExtData { get; }
    }

    /// <summary>
    /// 根元数据对象: 引擎中以 FullName (命名空间.名称) 存取, 每个对应一个文件
    /// </summary>
    public interface IRootMetadataObject : IMetadataObject
    {
        string Namespace { get; set; }
        string NameSpace { get; set; }
        string FullName { get; }
        RootObjectType ObjectType { get; }
        RootObjectType RootObjectType { get; }
        IExtendDataList ExtData { get; }
        string SysVersion { get; set; }
        /// <summary>
        /// Child objects reach this engine through GetParent, as ResultMapInfo does when it
        /// resolves its mapped type.
        /// </summary>
        IMetadataEngine Engine { get; set; }
    }
}
