/*
 * A TreeView that keeps its own list of selected nodes beside the native single SelectedNode, and
 * shows selection by recoloring each node. A left click with Ctrl toggles one node and moves the
 * anchor there. Shift selects every visible node from the anchor to the clicked node. A plain
 * click replaces the selection and resets the anchor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// 可多选的树: Ctrl+单击增减选中节点, Shift+单击选中一段可见节点, 单击只选中该节点
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        /// <summary>
        /// Nodes are kept in the order they were marked, and Mark never adds a node twice.
        /// </summary>
        private readonly List<TreeNode> _selectedNodes = new List<TreeNode>();
        private TreeNode _anchorNode;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNode[] SelectedNodes
        {
            // Returns a copy, so changing the array does not change the selection.
            get { return _selectedNodes.ToArray(); }
            set
            {
                // The loop walks a copy because Mark removes from the list. A null or empty value
                // therefore clears everything and leaves the anchor and SelectedNode as they were.
                foreach (TreeNode node in _selectedNodes.ToArray())
                    Mark(node, false);
                if (value == null)
                    return;
                foreach (TreeNode node in value)
                    Mark(node, true);
                // The first given node becomes both the native selection and the anchor for later
                // Shift clicks.
                if (value.Length > 0)
                    SelectedNode = _anchorNode = value[0];
            }
        }

        private void Mark(TreeNode node, bool selected)
        {
            if (selected && !_selectedNodes.Contains(node))
                _selectedNodes.Add(node);
            else if (!selected)
                _selectedNodes.Remove(node);
            // An unselected node takes the tree's own colors again.
            node.BackColor = selected ? SystemColors.Highlight : BackColor;
            node.ForeColor = selected ? SystemColors.HighlightText : ForeColor;
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Node != null)
            {
                // Ctrl wins when both keys are held. Shift with no anchor yet is treated as a
                // plain click. A Shift click does not move the anchor, so repeated Shift clicks
                // all extend from the same node.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    Mark(e.Node, !_selectedNodes.Contains(e.Node));
                    _anchorNode = e.Node;
                }
                else if ((ModifierKeys & Keys.Shift) == Keys.Shift && _anchorNode != null)
                {
                    SelectRange(_anchorNode, e.Node);
                }
                else
                {
                    SelectedNodes = new[] { e.Node };
                }
            }
            // The base call runs after the selection changes, so NodeMouseClick subscribers see
            // the new selection.
            base.OnNodeMouseClick(e);
        }

        private void SelectRange(TreeNode from, TreeNode to)
        {
            // Ordering by screen position makes the walk run downward. With the anchor at y=80 and
            // the clicked node at y=20, the walk starts at the clicked node.
            if (from.Bounds.Top > to.Bounds.Top)
            {
                TreeNode temp = from;
                from = to;
                to = temp;
            }
            foreach (TreeNode node in _selectedNodes.ToArray())
                Mark(node, false);
            // The walk stops at `to` or, if it never meets it, after the last visible node.
            for (TreeNode node = from; node != null; node = node.NextVisibleNode)
            {
                Mark(node, true);
                if (node == to)
                    break;
            }
        }
    }
}
