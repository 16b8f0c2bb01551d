/*
 * Walks a TreeView depth-first in pre-order: each node is visited before its children, and
 * siblings in collection order.
 */
using System;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.Utils
{
    public static class TreeViewExtension
    {
        public static void VisitNodes(this TreeView treeView, Action<TreeNode> visitAction)
        {
            foreach (TreeNode node in treeView.Nodes)
            {
                visitAction(node);
                VisitChildNodes(node, visitAction);
            }
        }

        /// <summary>
        /// Recursion adds one call per tree level, and the starting node itself is not visited.
        /// </summary>
        public static void VisitChildNodes(this TreeNode treeNode, Action<TreeNode> visitAction)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                visitAction(node);
                VisitChildNodes(node, visitAction);
            }
        }
    }
}
