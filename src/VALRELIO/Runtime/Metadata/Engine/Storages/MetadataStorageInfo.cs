/*
 * Immutable record of where a root metadata object is stored: its full name, root object type and
 * file path, all set once in the constructor. Save event handlers receive it.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.Engine.Storages
{
    /// <summary>
    /// 元数据对象的存储信息
    /// </summary>
    public class MetadataStorageInfo
    {
        public MetadataStorageInfo(string metadataFullName, RootObjectType metadataType, string filePath)
        {
            MetadataFullName = metadataFullName;
            MetadataType = metadataType;
            FilePath = filePath;
        }

        public string MetadataFullName { get; private set; }
        public RootObjectType MetadataType { get; private set; }
        public string FilePath { get; private set; }
    }
}
