/*
 * Helpers on the collection types: a copied array of a typed list and an Add for extended data.
 */
namespace VALRELIO.Runtime.Metadata.Model
{
    public static class MetadataListExtension
    {
        /// <summary>
        /// 集合各项的数组(副本)
        /// </summary>
        public static T[] ToArray<T>(this NoKeyNotifierList<T> list)
        {
            var array = new T[list.Count];
            list.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// 在扩展数据集合末尾加入一项
        /// </summary>
        public static void Add(this IExtendDataList list, IExtendDataItem item)
        {
            // Appends by inserting at Count, so it raises the same ListChanged Add as Insert.
            list.Insert(list.Count, item);
        }
    }
}
