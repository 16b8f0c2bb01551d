/*
 * Extension helpers for copying a metadata object and for finding an enclosing object of a given
 * type through the owner chain.
 */
using VALRELIO.Runtime.Metadata.Engine.Serialization;

namespace VALRELIO.Runtime.Metadata.Model
{
    public static class MetadataExtension
    {
        /// <summary>
        /// 深复制: 经序列化往返得到一个不属于任何所有者的副本
        /// </summary>
        public static T DeepClone<T>(this T obj)
        {
            if (obj == null) return obj;
            // The copy comes from the serializer, so only what serialization carries is copied.
            return (T)MetadataSerializer.Instance.DeserializeObject(MetadataSerializer.Instance.SerializeObject(obj));
        }

        /// <summary>
        /// 自本对象起沿所有者向上找第一个 T 类型的对象
        /// </summary>
        public static T GetParent<T>(this IOwnerAware obj) where T : class
        {
            // The search starts at obj itself, so an object that is already a T is returned as is.
            // An argument, by contrast, climbs through its list to its event.
            for (IOwnerAware current = obj; current != null; current = current.Owner)
            {
                if (current is T) return (T)current;
            }
            return null;
        }
    }
}
