/*
 * Supplies a TreeViewAdv with a flat list of one package's metadata nodes. The root's children are
 * that package's own metadata, or its AllBizMetadatas when IncludeSubPackageNodes is set, narrowed
 * by FilterString, and every node is a leaf. Setting PackageNode, IncludeSubPackageNodes or
 * FilterString raises nothing by itself; Refresh raises StructureChanged for the root so the view
 * asks for children again. SetSelectNode selects the rows whose tag is one of the given nodes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Aga.Controls.Tree;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    /// <summary>
    /// 提供<see cref="BizMetadataNode"/>数组的数据源
    /// </summary>
    internal class BizMetadataNodeTreeModel : ITreeModel
    {
        private TreeViewAdv _treeViewAdv;

        public BizMetadataNodeTreeModel(TreeViewAdv treeView, bool includeSubPackageNodes)
        {
            _treeViewAdv = treeView;
            IncludeSubPackageNodes = includeSubPackageNodes;
        }

        /// <summary>
        /// 是否包含子包
        /// </summary>
        public bool IncludeSubPackageNodes { get; set; }

        /// <summary>
        /// 待展示的包
        /// </summary>
        public PackageTreeNode PackageNode { get; set; }

        /// <summary>
        /// 获取指定路径的子节点
        /// </summary>
        /// <param name="treePath"></param>
        /// <returns></returns>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            // Metadata nodes have no children, which together with IsLeaf returning true keeps the
            // tree one level deep.
            if (treePath.LastNode is BizMetadataNode)
            {
                return new object[0];
            }

            if (this.PackageNode == null)
            {
                return new object[0];
            }

            if (IncludeSubPackageNodes)
            {
                return SelectByFilter(this.PackageNode.AllBizMetadatas);
            }
            else
            {
                return SelectByFilter(this.PackageNode.BizMetadatas);
            }
        }

        /// <summary>
        /// 显示过滤器
        /// </summary>
        public string FilterString { get; set; }

        private BizMetadataNode[] SelectByFilter(BizMetadataNode[] nodes)
        {
            if (string.IsNullOrEmpty(this.FilterString))
            {
                // With no filter, the package's own array is returned without copying.
                return nodes;
            }
            List<BizMetadataNode> filteredNodes = new List<BizMetadataNode>();
            foreach (BizMetadataNode node in nodes)
            {
                // The filter is tested against ToString text, which for an aliased node holds both
                // alias and name.
                if (VALRELIO.Studio.Editor.Utils.EditorUtils.IsMatch(node.ToString(), this.FilterString, true))
                {
                    filteredNodes.Add(node);
                }
            }
            return filteredNodes.ToArray();
        }

        /// <summary>
        /// 选择节点
        /// </summary>
        /// <param name="nodes"></param>
        public void SetSelectNode(params BizMetadataNode[] nodes)
        {
            if (nodes == null || nodes.Length == 0)
            {
                // Null or empty input returns before ClearSelection, so the current selection
                // stays.
                return;
            }
            // EndUpdate sits in finally so the view resumes updating even if a lookup throws.
            _treeViewAdv.BeginUpdate();
            try
            {
                _treeViewAdv.ClearSelection();
                foreach (BizMetadataNode node in nodes)
                {
                    // Nodes not currently shown, because they are filtered out or belong to
                    // another package, are skipped; BizMetadataNode does not override Equals, so
                    // only the same instance shown in the tree matches.
                    TreeNodeAdv tempNode = _treeViewAdv.FindNodeByTag(node);
                    if (tempNode != null)
                    {
                        tempNode.IsSelected = true;
                    }
                }
            }
            finally
            {
                _treeViewAdv.EndUpdate();
            }
        }

        public bool IsLeaf(TreePath treePath)
        {
            return true;
        }

        /// <summary>
        /// Declared for ITreeModel but never raised by this class.
        /// </summary>
        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;

        public void Refresh()
        {
            if (this.StructureChanged != null)
            {
                this.StructureChanged(this, new TreePathEventArgs(TreePath.Empty));
            }
        }
    }
}
