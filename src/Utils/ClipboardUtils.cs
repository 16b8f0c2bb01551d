/*
 * Moves metadata objects through the system clipboard as serialized strings, using a type's
 * ToString name as the clipboard format. The non-generic class stores an IMetadataObject array as
 * a string array under the IMetadataObject[] format and rebuilds it by deserializing each entry.
 * The generic class does the same for a single value of T under T's name. Copying and reading must
 * use the same type so that the format names match. Both copy methods pass true, so the data stays
 * on the clipboard after the application exits. A failure while reading gives null or default(T).
 */
using System;
using System.Windows;
using System.Windows.Controls;

using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Utils
{
    public class ClipboardUtils
    {
        /// <summary>
        /// Stops at the first type whose format is present. An empty types array gives false.
        /// </summary>
        public static bool ContainsData(params Type[] types)
        {
            bool res = false;
            for (int i = 0; i < types.Length; i++)
            {
                if (ContainsData(types[i]))
                {
                    res = true;
                    break;
                }
            }
            return res;
        }
        public static bool ContainsData(Type type)
        {
            // The format is Type.ToString(), so it matches only data copied under exactly the same
            // type name.
            return Clipboard.ContainsData(type.ToString());
        }
        public static void CopyToClipboard(IMetadataObject[] objs)
        {
            // A null or empty array leaves the clipboard untouched.
            if (objs == null || objs.Length < 1)
            {
                return;
            }
            string[] objects = new string[objs.Length];
            for (int i = 0; i < objs.Length; i++)
            {
                // Each object is serialized on its own, so every string keeps the index of its
                // object.
                objects[i] = MetadataSerializer.Instance.SerializeObject(objs[i]);
            }
            DataObject dataObj = new DataObject(typeof(IMetadataObject[]).ToString(), objects);
            Clipboard.SetDataObject(dataObj, true);
        }
        public static IMetadataObject[] GetFromClipboard()
        {
            IMetadataObject[] res = null;
            if (Clipboard.ContainsData(typeof(IMetadataObject[]).ToString()))
            {
                IDataObject dataObj = Clipboard.GetDataObject();
                if (dataObj != null)
                {
                    try
                    {
                        string[] objs = dataObj.GetData(typeof(IMetadataObject[]).ToString()) as string[];
                        if (objs != null)
                        {
                            res = new IMetadataObject[objs.Length];
                            for (int i = 0; i < objs.Length; i++)
                            {
                                // An entry that does not deserialize to an IMetadataObject becomes
                                // null at its index and is not dropped.
                                res[i] = MetadataSerializer.Instance.DeserializeObject(objs[i]) as IMetadataObject;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception while reading discards the partly built array.
                        return null;
                    }
                }
            }
            return res;
        }
    }
    public class ClipboardUtils<T>
    {
        public static void CopyToClipboard(T data)
        {
            string @object = MetadataSerializer.Instance.SerializeObject(data);
            // If serialization yields null or empty, nothing is copied and the clipboard keeps its
            // old content.
            if (!string.IsNullOrEmpty(@object))
            {
                DataObject dataObj = new DataObject(typeof(T).ToString(), @object);
                Clipboard.SetDataObject(dataObj, true);
            }
        }
        public static T GetFromClipboard()
        {
            T res = default(T);
            if (Clipboard.ContainsData(typeof(T).ToString()))
            {
                IDataObject dataObj = Clipboard.GetDataObject();
                if (dataObj != null)
                {
                    try
                    {
                        // If GetData returns null, the ToString call throws, and the catch below
                        // turns that into default(T).
                        string obj = dataObj.GetData(typeof(T).ToString()).ToString();
                        if (!string.IsNullOrEmpty(obj))
                        {
                            res = (T)MetadataSerializer.Instance.DeserializeObject(obj);
                        }
                    }
                    catch
                    {
                        return default(T);
                    }
                }
            }
            return res;
        }
        public static bool ContainsData()
        {
            return Clipboard.ContainsData(typeof(T).ToString());
        }
    }
}	
