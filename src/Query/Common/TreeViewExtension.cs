/*
 * Lets a sequence of tree nodes be checked for a shared parent with extension syntax; the whole
 * test is delegated unchanged to TreeViewUtils.IsSameParent.
 */
using System.Collections.Generic;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Utils;

namespace VALRELIO.Studio.Controls.Query.Common
{
    /// <summary>
    /// 树控件的扩展方法
    /// </summary>
    public static class TreeViewExtension
    {
        /// <summary>
        /// 节点是否有同一个父节点
        /// </summary>
        public static bool IsSameParent(this IEnumerable<INodeModel> nodes)
        {
            return TreeViewUtils.IsSameParent(nodes);
        }
    }
}
