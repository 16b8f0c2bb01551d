/*
 * Stores an object of type T as XML in a file and reads it back, with DeSerializer reading what
 * Serializer writes; a missing file is read as default(T) rather than raising an error.
 */
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public class LayoutSerial<T>
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <returns></returns>
        public T DeSerializer(string filePath)
        {
            if (!File.Exists(filePath))
            {
                // For a reference type such as a layout model this is null, so callers must check
                // the result.
                return default(T);
            }
            using (StreamReader sr = new StreamReader(filePath))
            {
                XmlReader reader = XmlReader.Create(sr);
                XmlSerializer serializer = new XmlSerializer(typeof(T)); //指定类型
                T myObj = (T)serializer.Deserialize(reader);

                reader.Close();
                return myObj;
            }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filePath"></param>
        public void Serializer(T targetObj, string filePath)
        {
            StreamWriter sw = new StreamWriter(filePath);
            // Writes by the object's runtime type, while reading uses typeof(T).
            XmlSerializer serializer = new XmlSerializer(targetObj.GetType()); //指定类型
            serializer.Serialize(sw, targetObj);

            sw.Flush();
            sw.Close();
        }
    }
}
