/*
 * Key-based helpers over the notifier lists. Each key lookup goes through IndexOfKey, and a
 * negative index means the key is absent.
 */
namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 按键操作的集合方法
    /// </summary>
    public static class NotifierListExtension
    {
        /// <summary>
        /// 移除给定键的项, 没有时返回 false
        /// </summary>
        public static bool Remove<T>(this NotifierList<string, T> list, string key)
        {
            int index = list.IndexOfKey(key);
            if (index < 0) return false;
            // The position found by IndexOfKey is removed, so only the first entry with that key
            // goes.
            list.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// 项的副本数组
        /// </summary>
        public static T[] ToArray<T>(this NoKeyNotifierList<T> list)
        {
            // The array is sized from Count before CopyTo, so an empty list yields a zero-length
            // array rather than null.
            var items = new T[list.Count];
            list.CopyTo(items, 0);
            return items;
        }

        public static bool Contains<T>(this NotifierList<string, T> list, string key)
        {
            return list.IndexOfKey(key) >= 0;
        }
    }
}
