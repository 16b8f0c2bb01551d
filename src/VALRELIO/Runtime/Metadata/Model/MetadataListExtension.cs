namespace VALRELIO.Runtime.Metadata.Model
{
    public static class MetadataListExtension
    {
        /// <summary>
        /// 集合中是否有以 key 为名(键)的项
        /// </summary>
        public static bool Contains<T>(this NotifierList<string, T> list, string key)
        {
            return list.IndexOfKey(key) >= 0;
        }
    }
}
