/*
 * Lists a data item's fields as tree leaves, showing primary-key fields with their own icon.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.TreeProvider {
    /// <summary>
    /// 真实的数据项树提供程序
    /// </summary>
    public class DataItemFieldsProvider : AbstractTreeProvider {
        /// <summary>
        /// 重写获取图像关键字方法
        /// </summary>
        /// <param name="element">要显示的树项</param>
        /// <returns>返回图像关键字</returns>
        public override string GetImageKey(object element) {
            if (element is IDataFieldInfo) {
                // A field with PrimaryKey true gets "PrimaryKeyField", any other field
                // "DataItemField".
                if (((IDataFieldInfo)element).PrimaryKey) { 
                    return "PrimaryKeyField"; 
                } else {
                    return "DataItemField";
                }
            }
            return "";
        }

        /// <summary>
        /// 重写获取子项列表方法</summary>
        /// <param name="parent">子项列表的父项</param>
        /// <returns>返回指定项的子项列表</returns>
        public override System.Collections.IList GetChildren(object parent) {
            if (parent is IDataItem) {
                return ((IDataItem)parent).Fields;
            }
            // Fields and other objects have no children.
            return null;
        }
    }
}
