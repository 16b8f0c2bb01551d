/*
 * Adapts a tree of navigator nodes to the TreeViewAdv control by implementing ITreeModel: the view
 * asks for children by TreePath, and the model turns paths into nodes by walking down from the
 * root, matching each level by reference. Expand, collapse, select and previous/next lookups work
 * the other way round: GetPath builds the node's path, the control's FindNode returns the matching
 * TreeNodeAdv, and the call acts on that. Node changes reach the view as ITreeModel events. Insert
 * events can be buffered between BeginSuspendNodeInsertEvent and EndSuspendNodeInsertEvent, and
 * are then replayed together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aga.Controls.Tree;

namespace VALRELIO.Studio.Controls.IStudio.Model
{
    public class NavigatorTreeModel : ITreeModel
    {

        private NavigatorNodeBase _root;
        private TreeViewAdv _treeViewAdv;

        public NavigatorTreeModel(NavigatorNodeBase root, TreeViewAdv treeViewAdv)
        {
            _root = root;
            // Gives the root a reference back to this model through InnerModel.
            _root.InnerModel = this;
            _treeViewAdv = treeViewAdv;
        }


        public INavigatorNode Root
        {
            get
            {
                return _root;
            }
        }

        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            // An empty path resolves to the root; a path that no longer matches the node tree
            // gives null, so the view receives no children for it.
            INavigatorNode node = FindNode(treePath);
            if (node == null)
                return null;
            return node.Nodes;
        }

        /// <summary>
        /// 展开节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ignoreChildren">是否忽略子项</param>
        public void Expand(INavigatorNode node, bool ignoreChildren = true)
        {
            TreePath path = GetPath(node);
            TreeNodeAdv treeNodeAdv = _treeViewAdv.FindNode(path);
            if (null != treeNodeAdv)
            {
                treeNodeAdv.Expand(ignoreChildren);
            }
        }

        /// <summary>
        /// 闭合节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ignoreChildren">是否忽略子项</param>
        public void Collapse(INavigatorNode node, bool ignoreChildren = true)
        {
            TreePath path = GetPath(node);
            TreeNodeAdv treeNodeAdv = _treeViewAdv.FindNode(path);
            if (null != treeNodeAdv)
            {
                treeNodeAdv.Collapse(ignoreChildren);
            }
        }

        /// <summary>
        /// 设置选择的节点
        /// </summary>
        /// <param name="nodes"></param>
        public void SetSelectNode(params INavigatorNode[] nodes)
        {
            if (nodes == null || nodes.Length == 0)
                return;
            // BeginUpdate and EndUpdate wrap the whole change, and the finally block ensures
            // EndUpdate runs even if a lookup throws. The selection is cleared only when at least
            // one node was passed in; nodes the view cannot find are skipped.
            _treeViewAdv.BeginUpdate();
            try
            {
                _treeViewAdv.ClearSelection();
                foreach (INavigatorNode node in nodes)
                {
                    TreePath path = GetPath(node);
                    TreeNodeAdv treeNodeAdv = _treeViewAdv.FindNode(path);
                    if (null != treeNodeAdv)
                    {
                        treeNodeAdv.IsSelected = true;
                    }
                }
            }
            finally
            {
                _treeViewAdv.EndUpdate();
            }
        }

        /// <summary>
        /// 获取上一个节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public INavigatorNode GetPreviousNode(INavigatorNode node)
        {
            TreePath path = GetPath(node);
            TreeNodeAdv treeNodeAdv = _treeViewAdv.FindNode(path);
            if (null == treeNodeAdv)
                return null;
            // The neighbouring view node's Tag holds the model object. The result is null when
            // there is no such neighbour or when its Tag is not an INavigatorNode.
            TreeNodeAdv parentNodeAdv = treeNodeAdv.PreviousNode;
            if (parentNodeAdv == null)
                return null;
            return parentNodeAdv.Tag as INavigatorNode;
        }

        /// <summary>
        /// 获取下一个节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public INavigatorNode GetNextNode(INavigatorNode node)
        {
            TreePath path = GetPath(node);
            TreeNodeAdv treeNodeAdv = _treeViewAdv.FindNode(path);
            if (null == treeNodeAdv)
                return null;
            TreeNodeAdv parentNodeAdv = treeNodeAdv.NextNode;
            if (parentNodeAdv == null)
                return null;
            return parentNodeAdv.Tag as INavigatorNode;
        }

        /// <summary>
        /// Returning false for every path means the view treats every node as possibly having
        /// children.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return false;
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        public event EventHandler<TreePathEventArgs> StructureChanged;

        /// <summary>
        /// Insert events held back while suspension is on, in the order they arrived.
        /// </summary>
        private IList<TreeModelEventArgs> _suspendInsertEvents = new List<TreeModelEventArgs>();
        private bool _suspendNodeInsert = false;

        public void BeginSuspendNodeInsertEvent()
        {
            // Starting a suspension discards anything still buffered, so a second Begin without an
            // End loses those events.
            _suspendInsertEvents.Clear();
            _suspendNodeInsert = true;
        }

        public void EndSuspendNodeInsertEvent()
        {
            _suspendNodeInsert = false;
            // Replays the buffered inserts in arrival order, then empties the buffer.
            foreach (var evtArg in _suspendInsertEvents)
                NodesInserted(this, evtArg);
            _suspendInsertEvents.Clear();
        }

        public void OnNodesChanged(INavigatorNode node)
        {
            if (NodesChanged != null)
            {
                TreePath path = null;
                // Nodes with no parent are reported under the empty path, the same path GetPath
                // returns for the root.
                if (node.Parent == null)
                {
                    path = TreePath.Empty;
                }
                else
                {
                    path = GetPath(node.Parent);
                }
                TreeModelEventArgs args = new TreeModelEventArgs(path, new object[] { node });
                NodesChanged(this, args);
            }
        }

        public void OnStructureChanged(TreePathEventArgs args)
        {
            if (StructureChanged != null)
                StructureChanged(this, args);
        }

        public void OnNodeInserted(INavigatorNode parent, INavigatorNode node)
        {
            if (NodesInserted != null)
            {
                // The index reported to the view is the parent's current Count; for example, a
                // parent that has 3 children gives index 3.
                int index = parent.Count;
                TreeModelEventArgs nodeInsertedArgs =
                    new TreeModelEventArgs(GetPath(parent), new int[] { index }, new object[] { node });

                if (_suspendNodeInsert)
                {
                    // Path from the root down to the newly inserted node, used to test it against
                    // the inserts already buffered.
                    var newInsertPath = this.Combine(nodeInsertedArgs.Path, node);

                    bool discardEvent = false;
                    foreach (var evt in _suspendInsertEvents)
                    {
                        // Rebuilds the path of each buffered inserted node. If that node lies on
                        // the new node's path, the new insert falls under a buffered one and is
                        // dropped. For example, with A buffered under the root, inserting B under
                        // A gives the path [A, B], which contains A, so it is dropped. An insert
                        // of the same node again is dropped too.
                        var testPath = this.Combine(evt.Path, evt.Children[0]);
                        if (this.IsChildContainParentPath(testPath, newInsertPath))
                        {
                            discardEvent = true;
                            break;
                        }
                    }
                    if (!discardEvent)
                        _suspendInsertEvents.Add(nodeInsertedArgs);
                }
                else
                {
                    NodesInserted(this, nodeInsertedArgs);
                }

            }
        }

        private bool IsChildContainParentPath(TreePath parentPath, TreePath childPath)
        {
            // Only the last element of the first path is tested, using object.Equals against every
            // element of the second path.
            object parent = parentPath.LastNode;
            foreach (var item in childPath.FullPath)
            {
                if (object.Equals(parent, item))
                    return true;
            }
            return false;
        }

        private TreePath Combine(TreePath parentPath, object childElement)
        {
            // Copies the parent path into a new array one element longer and puts the child at the
            // end; the parent path itself is left unchanged.
            int count = parentPath.FullPath.Length;
            object[] items = new object[count + 1];
            Array.Copy(parentPath.FullPath, items, count);
            items[count] = childElement;
            return new TreePath(items);
        }

        public void OnNodeRemoved(INavigatorNode parent, INavigatorNode node)
        {
            if (NodesRemoved != null)
            {
                // Unlike inserts, removals are reported without an index, only the parent path and
                // the removed node.
                TreeModelEventArgs args = new TreeModelEventArgs(GetPath(parent), new object[] { node });
                NodesRemoved(this, args);
            }
        }

        /// <summary>
        /// 根据节点得到路径
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public TreePath GetPath(INavigatorNode node)
        {
            // The root, and null, map to the empty path, which FindNode maps back to the root.
            if (node == _root || node == null)
                return TreePath.Empty;
            Stack<object> stack = new Stack<object>();
            // Walks up the parents, pushing each node. Stack.ToArray yields the nodes in pop
            // order, so the root-most node comes first. For example, root > A > B pushes B, then
            // A, giving [A, B]. A node not under this root stops at a null parent, and its path
            // starts at its topmost ancestor.
            while (node != null && node != _root)
            {
                stack.Push(node);
                node = node.Parent;
            }
            return new TreePath(stack.ToArray());
        }

        /// <summary>
        /// 根据树路径得到节点
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public INavigatorNode FindNode(TreePath path)
        {
            if (path.IsEmpty())
                return _root;
            else
                return FindNode(_root, path, 0);
        }

        private INavigatorNode FindNode(INavigatorNode parent, TreePath path, int level)
        {
            foreach (NavigatorNodeBase item in parent.Nodes)
            {
                // Each child is matched by reference against the path element at this level, and
                // the search recurses only into the first match. Children must be
                // NavigatorNodeBase, or the foreach cast throws.
                if ((object)item == path.FullPath[level])
                {
                    if (level == path.FullPath.Length - 1)
                        return item;
                    else
                        return FindNode(item, path, level + 1);
                }
            }
            // No child at this level matches the path element, so the path does not resolve.
            return null;
        }


    }
}
