/*
 * Adapts a tree of PackageTreeNode objects to the Aga TreeViewAdv model. The model itself is the
 * invisible root, and its Packages are the top-level rows. GetPath builds a TreePath listing node
 * instances from the outermost ancestor down to the target, and FindNode walks such a path back
 * down by reference. GetChildren, Expand, Collapse and SetSelectNode all rely on these two
 * agreeing. StructureChanged is the only event ever raised, through OnStructureChanged, and it
 * makes the view reread everything from the root.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Aga.Controls.Tree;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    internal class PackageNodeTreeModel : ITreeModel, IPackageTreeNodeContainer
    {
        public PackageNodeTreeModel(TreeViewAdv treeView, IList<PackageTreeNode> packageNodes)
        {
            _treeViewAdv = treeView;
            // The caller's list is stored, not copied. Changes to it, or to nested Packages,
            // appear only after OnStructureChanged.
            Packages = packageNodes;
        }

        private TreeViewAdv _treeViewAdv;

        /// <summary>
        /// Returns null when the path no longer resolves, for example after the node was taken out
        /// of its parent's Packages.
        /// </summary>
        public IEnumerable GetChildren(TreePath treePath)
        {
            var node = FindNode(treePath);
            if (node == null)
            {
                return null;
            }

            return node.Packages;
        }

        /// <summary>
        /// Returning false makes every row expandable. A package with no sub-packages simply yields
        /// its empty Packages list.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            //加载时一次性加载进来的，不存在动态加载的情况。
            return false;
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        public event EventHandler<TreePathEventArgs> StructureChanged;

        public void OnStructureChanged()
        {
            if (StructureChanged != null)
            {
                StructureChanged(this, new TreePathEventArgs(TreePath.Empty));
            }
        }

        public void Expand(IPackageTreeNodeContainer node, bool ignoreChildren = true)
        {
            TreePath path = GetPath(node);
            TreeNodeAdv adv = _treeViewAdv.FindNode(path);
            if (adv != null)
            {
                // Climbs from the target to its first expanded ancestor, stacking each collapsed
                // node on the way. Popping then expands them top-down, so the target ends up
                // visible. If the target is already expanded, only it is stacked.
                Stack<TreeNodeAdv> stack = new Stack<TreeNodeAdv>();
                stack.Push(adv);
                while (!adv.IsExpanded)
                {
                    stack.Push(adv);
                    adv = adv.Parent;
                }

                adv = stack.Pop();
                while (adv != null)
                {
                    adv.Expand(ignoreChildren);
                    if (stack.Count > 0)
                    {
                        adv = stack.Pop();
                    }
                    else
                    {
                        adv = null;
                    }
                }
            }
        }

        public void Collapse(IPackageTreeNodeContainer node, bool ignoreChildren = true)
        {
            TreePath path = GetPath(node);
            TreeNodeAdv adv = _treeViewAdv.FindNode(path);
            if (adv != null)
            {
                adv.Collapse(ignoreChildren);
            }
        }

        public void SetSelectNode(params IPackageTreeNodeContainer[] nodes)
        {
            // A null or empty call leaves the current selection untouched rather than clearing it.
            if (nodes == null || nodes.Length == 0)
            {
                return;
            }
            // BeginUpdate and EndUpdate batch the clear and the reselection into one refresh. The
            // finally keeps them paired if a lookup throws.
            _treeViewAdv.BeginUpdate();
            try
            {
                _treeViewAdv.ClearSelection();

                foreach (IPackageTreeNodeContainer node in nodes)
                {
                    TreePath path = GetPath(node);
                    TreeNodeAdv adv = _treeViewAdv.FindNode(path);
                    if (adv != null)
                    {
                        adv.IsSelected = true;
                    }
                }
            }
            finally
            {
                _treeViewAdv.EndUpdate();
            }
        }

        public TreePath GetPath(IPackageTreeNodeContainer node)
        {
            if (node == ((IPackageTreeNodeContainer)this) || node == null)
            {
                return TreePath.Empty;
            }
            else
            {
                // Pushing while climbing Parent links, then calling ToArray, puts the outermost
                // node first. For root → A → B, GetPath(B) pushes B, then A, and returns [A, B].
                // The climb stops at null, at this model, or after pushing a node that is not a
                // PackageTreeNode.
                Stack<object> parents = new Stack<object>();
                do
                {
                    parents.Push(node);
                    if (!(node is PackageTreeNode))
                    {
                        break;
                    }
                    node = ((PackageTreeNode)node).Parent;

                }
                while (node != null && node != ((IPackageTreeNodeContainer)this));

                return new TreePath(parents.ToArray());
            }
        }

        public IPackageTreeNodeContainer FindNode(TreePath path)
        {
            if (path.IsEmpty())
            {
                return this;
            }

            return FindNode(this, path, 0);
        }

        private PackageTreeNode FindNode(IPackageTreeNodeContainer parent, TreePath path, int level)
        {
            foreach (PackageTreeNode node in parent.Packages)
            {
                // This is reference equality, not the FullName-based Equals, so the path must hold
                // the same instances that sit in the Packages lists.
                if (node == path.FullPath[level])
                {
                    if (level == path.FullPath.Length - 1)
                    {
                        return node;
                    }
                    else
                    {
                        return FindNode(node, path, level + 1);
                    }
                }
            }
            return null;
        }

        public IList<PackageTreeNode> Packages
        {
            get;
            private set;
        }

    }
}
