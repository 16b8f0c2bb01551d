/*
 * Converts metadata objects to and from XML by passing one chain record through every registered
 * serialization sink, in the order the registry returns them. Serialize seeds the chain with the
 * object and full name, and returns whatever document the sinks leave in it. Deserialize seeds the
 * chain with the document, and returns the object the sinks leave. The string and file helpers
 * only wrap these two calls with XmlWriter output or XmlDocument loading.
 */
using System.IO;
using System.Text;
using System.Xml;
using VALRELIO.Runtime.MetadataEngine.Engine.Serialization;

namespace VALRELIO.Runtime.Metadata.Engine.Serialization
{
    /// <summary>
    /// 元数据序列化器: 依次经注册的序列化环节在对象和 XML 之间转换
    /// </summary>
    public class MetadataSerializer
    {
        /// <summary>
        /// One shared instance; the class keeps no fields, so all callers can use it.
        /// </summary>
        public static readonly MetadataSerializer Instance = new MetadataSerializer();

        /// <summary>
        /// Mutable carrier handed to each sink in turn, so a sink reads what earlier sinks set and
        /// writes its own output into the same record.
        /// </summary>
        private class Chain : ISerializationChain
        {
            public string FullName { get; set; }
            public object Object { get; set; }
            public XmlDocument Document { get; set; }
        }

        public XmlDocument Serialize(object obj, string fullName = null)
        {
            var chain = new Chain { FullName = fullName, Object = obj };
            // If no sink sets Document, the result is null; Deserialize likewise returns null when
            // no sink sets Object.
            foreach (ISerializationSink sink in SerializerRegisterInformations.SerializerRegisterInformation.SerializationSinks)
                sink.Serialize(chain);
            return chain.Document;
        }

        public object Deserialize(XmlDocument document, string fullName = null)
        {
            var chain = new Chain { FullName = fullName, Document = document };
            foreach (ISerializationSink sink in SerializerRegisterInformations.SerializerRegisterInformation.SerializationSinks)
                sink.Deserialize(chain);
            return chain.Object;
        }

        /// <summary>
        /// Serializes without a full name, producing indented XML with no declaration.
        /// </summary>
        public string SerializeObject(object obj)
        {
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(builder, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
                Serialize(obj).Save(writer);
            return builder.ToString();
        }

        public object DeserializeObject(string xml)
        {
            // Whitespace is kept on load so text content reaches the sinks exactly as written.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(xml);
            return Deserialize(document);
        }

        /// <summary>
        /// 把对象写入文件(UTF-8, 缩进)
        /// </summary>
        public void SerializeToFile(object obj, string fullName, string path)
        {
            // The target folder is created first so writing to a new location succeeds. The file
            // is UTF-8 without a byte order mark.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                Serialize(obj, fullName).Save(writer);
        }

        public object DeserializeFromFile(string path, string fullName = null)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            document.Load(path);
            return Deserialize(document, fullName);
        }
    }
}
