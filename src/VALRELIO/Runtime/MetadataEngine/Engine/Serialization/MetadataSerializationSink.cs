/*
 * A serialization pipeline between metadata objects and XML documents. An ISerializationChain
 * carries the object and document through each registered ISerializationSink. By default only
 * MetadataSerializationSink is registered: it writes the object with XmlObjectFormatter or reads
 * it back. Deserialize falls back to a system document supplied by a subclass.
 */
using System.Xml;
using VALRELIO.Runtime.Metadata.Engine.Serialization;

namespace VALRELIO.Runtime.MetadataEngine.Engine.Serialization
{
    /// <summary>
    /// 一次序列化/反序列化的上下文: 对象全名(可为空)、对象、XML 文档
    /// </summary>
    public interface ISerializationChain
    {
        string FullName { get; }
        object Object { get; set; }
        XmlDocument Document { get; set; }
    }

    /// <summary>
    /// 序列化环节; 注册的环节依次处理同一个 chain
    /// </summary>
    public interface ISerializationSink
    {
        void Serialize(ISerializationChain chain);
        void Deserialize(ISerializationChain chain);
    }

    public interface ISerializerRegisterInformation
    {
        ISerializationSink[] SerializationSinks { get; }
    }

    public class SerializerRegisterInformations : ISerializerRegisterInformation
    {
        /// <summary>
        /// One shared instance backs SerializerRegisterInformation, and its sink array is built
        /// once in the constructor.
        /// </summary>
        private static readonly SerializerRegisterInformations _default = new SerializerRegisterInformations();

        public SerializerRegisterInformations()
        {
            SerializationSinks = new ISerializationSink[] { new MetadataSerializationSink() };
        }

        /// <summary>
        /// 运行时使用的序列化环节注册信息
        /// </summary>
        public static ISerializerRegisterInformation SerializerRegisterInformation
        {
            get { return _default; }
        }

        public ISerializationSink[] SerializationSinks { get; private set; }
    }

    /// <summary>
    /// 元数据对象与 XML 文档互转的环节
    /// </summary>
    public class MetadataSerializationSink : ISerializationSink
    {
        public virtual void Serialize(ISerializationChain chain)
        {
            chain.Document = XmlObjectFormatter.Write(chain.Object);
        }

        /// <summary>
        /// 没有文档时使用系统元数据文档
        /// </summary>
        public virtual void Deserialize(ISerializationChain chain)
        {
            // An existing document always wins; the system document is asked for only when
            // chain.Document is null.
            XmlDocument document = chain.Document ?? GetSystemMetadataDocument(chain);
            // With no document at all, chain.Object is left as it was rather than set to null,
            // which is what happens by default because GetSystemMetadataDocument returns null.
            if (document != null)
                chain.Object = XmlObjectFormatter.Read(document);
        }

        /// <summary>
        /// 系统(内置)元数据对象的文档. 运行时本身不带内置对象, 宿主重写此方法提供.
        /// </summary>
        protected virtual XmlDocument GetSystemMetadataDocument(ISerializationChain chain)
        {
            return null;
        }
    }
}
