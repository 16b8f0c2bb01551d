/*
 * Navigator tree node. Children live in a NodeCollection that sets each child's Parent and reports
 * inserts and removals to the tree model. A node finds that model by walking up Parent until some
 * node has InnerModel. Setting CheckState pushes a definite state down to all descendants, and
 * then each ancestor recomputes its own state from its children. Every visible change ends in
 * OnChanged, which notifies the model if one can be reached. Expand, Collapse and previous/next
 * lookups defer to the model; a detached node does nothing or returns null.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.IStudio.Model
{
    /// <summary>
    /// 导航树节点的基类: 子节点的增删通知所在的树模型; 勾选状态向下传给子节点, 向上汇总到父节点
    /// </summary>
    public abstract class NavigatorNodeBase : INavigatorNode
    {
        private readonly NodeCollection _nodes;
        private CheckState _checkState;
        private string _displayText;

        protected NavigatorNodeBase()
        {
            _nodes = new NodeCollection(this);
        }

        public string Name { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// 显示文字, 未设时为名称
        /// </summary>
        public string DisplayText
        {
            // An empty string falls back to Name just as null does.
            get { return string.IsNullOrEmpty(_displayText) ? Name : _displayText; }
            set { _displayText = value; OnChanged(); }
        }

        public Image Image { get; set; }

        public abstract string NodeType { get; set; }

        public abstract object NodeTag { get; set; }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                // Assigning the current value returns here, so nothing is pushed down, summed up
                // or reported.
                if (_checkState == value)
                    return;
                _checkState = value;
                // Indeterminate is never pushed down, since it only summarises mixed children.
                // Setting a parent of two unchecked children to Checked: the first child turns
                // parent Indeterminate through UpdateCheckStateFromChildren, and the second turns
                // it back to Checked.
                if (value != CheckState.Indeterminate)
                    foreach (NavigatorNodeBase child in _nodes.OfType<NavigatorNodeBase>())
                        child.CheckState = value;
                if (Parent is NavigatorNodeBase)
                    ((NavigatorNodeBase)Parent).UpdateCheckStateFromChildren();
                OnChanged();
            }
        }

        private void UpdateCheckStateFromChildren()
        {
            // One distinct state among the children becomes the parent's state, while any mix
            // gives Indeterminate; for example {Checked, Unchecked} gives Indeterminate, and an
            // empty child list also gives Indeterminate because the length is 0.
            CheckState[] states = _nodes.Select(n => n.CheckState).Distinct().ToArray();
            // The field is written instead of the property, so the summary is not pushed back down
            // onto the children.
            _checkState = states.Length == 1 ? states[0] : CheckState.Indeterminate;
            if (Parent is NavigatorNodeBase)
                ((NavigatorNodeBase)Parent).UpdateCheckStateFromChildren();
            OnChanged();
        }

        public System.Collections.IList Nodes
        {
            get { return _nodes; }
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public bool HasChild
        {
            get { return _nodes.Count > 0; }
        }

        /// <summary>
        /// NodeCollection sets this when the node is inserted and clears it when the node is
        /// removed.
        /// </summary>
        public INavigatorNode Parent { get; set; }

        /// <summary>
        /// 根节点由树模型设置, 其他节点取父节点的
        /// </summary>
        internal NavigatorTreeModel InnerModel { get; set; }

        public NavigatorTreeModel Model
        {
            // The node's own InnerModel wins; otherwise the lookup recurses through the ancestors,
            // and it yields null for a subtree that is not attached to a model.
            get { return InnerModel ?? (Parent == null ? null : Parent.Model); }
        }

        public void Expand(bool ignoreChildren = true)
        {
            if (Model != null)
                Model.Expand(this, ignoreChildren);
        }

        public void Collapse(bool ignoreChildren = true)
        {
            if (Model != null)
                Model.Collapse(this, ignoreChildren);
        }

        public INavigatorNode PreviousNode
        {
            get { return Model == null ? null : Model.GetPreviousNode(this); }
        }

        public INavigatorNode NextNode
        {
            get { return Model == null ? null : Model.GetNextNode(this); }
        }

        public INavigatorNode FindNodeByNodeTag(object nodeTag, bool recursion = true)
        {
            // Depth-first and pre-order: each child is tested before its descendants and the first
            // match is returned. Equals(object, object) lets a null tag match a null NodeTag.
            foreach (INavigatorNode node in _nodes)
            {
                if (Equals(node.NodeTag, nodeTag))
                    return node;
                INavigatorNode found = recursion ? node.FindNodeByNodeTag(nodeTag, true) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        private void OnChanged()
        {
            if (Model != null)
                Model.OnNodesChanged(this);
        }

        public override string ToString()
        {
            return DisplayText;
        }

        private class NodeCollection : Collection<INavigatorNode>
        {
            private readonly NavigatorNodeBase _owner;

            public NodeCollection(NavigatorNodeBase owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// Parent is set first so the item can already reach the model through its owner. The
            /// model is told before the item is actually in the list.
            /// </summary>
            protected override void InsertItem(int index, INavigatorNode item)
            {
                item.Parent = _owner;
                if (_owner.Model != null)
                    _owner.Model.OnNodeInserted(_owner, item);
                base.InsertItem(index, item);
            }

            protected override void RemoveItem(int index)
            {
                // The item is read before removal; the model is notified after it leaves the list
                // but while it still has its Parent, and Parent is cleared last.
                INavigatorNode item = this[index];
                base.RemoveItem(index);
                if (_owner.Model != null)
                    _owner.Model.OnNodeRemoved(_owner, item);
                item.Parent = null;
            }

            protected override void SetItem(int index, INavigatorNode item)
            {
                // Replacing goes through remove and then insert, so the model gets both a removal
                // and an insert notification.
                RemoveItem(index);
                InsertItem(index, item);
            }

            protected override void ClearItems()
            {
                // Items are removed one by one from the end, so each child gets OnNodeRemoved and
                // has its Parent cleared, which a bulk clear would skip.
                while (Count > 0)
                    RemoveItem(Count - 1);
            }
        }
    }
}
