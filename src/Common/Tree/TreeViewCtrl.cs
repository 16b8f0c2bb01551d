/*
 * Wraps a WinForms tree, either a MultiSelectTreeView or a plain TreeView depending on
 * MultiSelect, and shows a model object graph through NodeModel wrappers stored in each
 * TreeNode.Tag. InitInput builds a hidden root NodeModel from the input object, and its children
 * become the visible top-level nodes. Selection, moving and removal work on INodeModel values and
 * map back to TreeNodes through NodeModel.TreeNode, so every model passed in must be a NodeModel.
 * Native tree events are re-raised as AfterSelect, NodeDoubleClick and UpdateMenuState, and drag
 * and drop is handed to an optional IDragDropSupport. TreeProvider must be set before InitInput
 * receives a non-null input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public class TreeViewCtrl : StudioUserControl
    {
        public event TreeCtrlEventHandler AfterSelect;
        public event TreeNodeMouseClickEventHandler NodeDoubleClick;
        public event EventHandler UpdateMenuState; 
        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// Defaults to true, so the constructor creates a MultiSelectTreeView; changing it through
        /// MultiSelect replaces the whole tree control.
        /// </summary>
        private bool _muiltiSelect = true;
        /// <summary>
        /// Hidden root model; its Children are the top-level nodes, and it is null before InitInput
        /// or after InitInput(null).
        /// </summary>
        private NodeModel _rootNode;
        /// <summary>左键按下处的节点, 即拖动的节点(Mono 的树报 ItemDrag 时给的是拖过阈值那一刻指针下的节点)</summary>
        private TreeNode _pressedNode;

        /// <summary>
        /// Only stored and exposed here through IsSupressSelectNode and the Begin/End methods;
        /// acting on it is left to whoever reads it.
        /// </summary>
        private bool _isSupressSelectNode=false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Composite that gathers the filters added through AddFilter and is exposed as a single
        /// ITreeViewFilter.
        /// </summary>
        private CompositeTreeViewFilter _filter = new CompositeTreeViewFilter();

        public ITreeViewFilter Filter
        {
            get { return _filter; }
        }

        public void AddFilter(ITreeViewFilter filter)
        {
            _filter.AddFilter(filter);
        }

        public void RemoveFilter(ITreeViewFilter filter)
        {
            _filter.RemoveFilter(filter);
        }

        public void ClearFilters()
        {
            _filter.Clear();
        }

        public TreeViewCtrl()
        {
            InitializeComponent();
            CreateTreeView();
        }

        /// <summary>
        /// Clears the control's children and detaches handlers from the old tree before replacing
        /// it, so the old tree stops raising events into this control. The new tree starts empty.
        /// </summary>
        private void CreateTreeView()
        {
            this.SuspendLayout();
            this.Controls.Clear();
            if (treeView1 != null)
            {
                this.RegistEvents(false);
            }
            if (_muiltiSelect)
            {
                this.treeView1 = new MultiSelectTreeView();
            }
            else
            {
                this.treeView1 = new System.Windows.Forms.TreeView();
            }
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ItemHeight = 19;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.treeView1.Size = new System.Drawing.Size(147, 123);
            this.treeView1.TabIndex = 2;            

            this.Controls.Add(this.treeView1);
            this.ResumeLayout(false);
            this.RegistEvents(true);
        }

        /// <summary>
        /// Left button: the node under the pointer is kept for treeView1_ItemDrag; it may be null
        /// when the press lands on empty space.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _pressedNode = treeView1.GetNodeAt(e.Location);
            }
            // In single-select mode a right click also selects the node under the pointer, so a
            // context menu acts on the clicked node rather than the previous selection.
            if (e.Button == MouseButtons.Right)
            {
                if (!_muiltiSelect)
                {
                    TreeNode node = treeView1.GetNodeAt(e.Location);
                    if (node != null)
                    {
                        CurrentNode = (INodeModel)node.Tag;
                    }
                }
            }

            // Raised for left and right presses only, after any selection change above, so
            // handlers see the updated CurrentNode.
            if (UpdateMenuState != null)
            {
                if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left)
                {
                    this.UpdateMenuState(sender, e);
                }
            }
        }

        /// <summary>
        /// Always detaches first, so calling with true twice never subscribes a handler twice, and
        /// calling with false leaves the tree with no handlers from this control. AllowDrop is set
        /// in both cases.
        /// </summary>
        private void RegistEvents(bool add)
        {
            this.treeView1.AfterSelect -= new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseDoubleClick -= new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.ItemDrag -= new ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.DragDrop -= new DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter -= new DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.DragOver -= new DragEventHandler(this.treeView1_DragOver);
            this.treeView1.MouseDown -= new MouseEventHandler(this.treeView1_MouseDown);

            if (add)
            {
                this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
                this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
                this.treeView1.ItemDrag += new ItemDragEventHandler(this.treeView1_ItemDrag);
                this.treeView1.DragDrop += new DragEventHandler(this.treeView1_DragDrop);
                this.treeView1.DragEnter += new DragEventHandler(this.treeView1_DragEnter);
                this.treeView1.DragOver += new DragEventHandler(this.treeView1_DragOver);
                this.treeView1.MouseDown += new MouseEventHandler(this.treeView1_MouseDown);
            }
            this.treeView1.AllowDrop = true; 
        }
        

        private void treeView1_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (NodeDoubleClick != null)
            {
                this.NodeDoubleClick(sender, e);
            }
        }
        
        /// <summary>
        /// Converts the native event into a TreeCtrlEventArgs carrying the model from Tag; a null
        /// e.Node gives a null model rather than an exception.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (AfterSelect != null)
            {
                INodeModel node = null;
                if (e.Node != null)
                {
                    node = (INodeModel)e.Node.Tag;
                }
                TreeCtrlEventArgs ee = new TreeCtrlEventArgs(node, e.Action);
                AfterSelect(sender, ee);
            }
        }

        /// <summary>
        /// Clears the tree and disposes the previous root before building a new one, all inside
        /// BeginUpdate/EndUpdate so the tree does not repaint per node. Passing null leaves the
        /// tree empty.
        /// </summary>
        public void InitInput(object input,bool selectFirstNode=false)
        {
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            if (_rootNode != null)
            {
                _rootNode.Dispose();
            }
            if (input != null)
            {
                // TreeProvider is read here, so it must be assigned before any non-null input is
                // passed.
                treeView1.ImageList = this.TreeProvider.Images;
                _rootNode = new NodeModel(input, treeView1, this,true);
            }
            else
            {
                _rootNode = null;
            }
            treeView1.EndUpdate();

            // Selection and expansion of the first top-level node happen after EndUpdate, and only
            // when the root has at least one child.
            if (selectFirstNode && _rootNode != null && _rootNode.Count>0)
            {
                this.CurrentNode = _rootNode.Children[0];
                _rootNode.Children[0].Expand();
            }
        }

        public object TargetModel
        {
            get
            {
                return _rootNode == null ? null : _rootNode.TargetModel;
            }
        }

        public INodeModel RootNodeModel
        {
            get
            {
                return this._rootNode;
            }
        }
        /// <summary>
        /// 刷新树
        /// </summary>
        public void Refresh()
        {
            // Rebuilds everything by passing the current root's model back through InitInput,
            // which clears and recreates all tree nodes; nothing happens when there is no root.
            if (_rootNode != null)
            {
                this.InitInput(_rootNode.TargetModel);                
            }
        }

        public INodeModel[] Nodes
        {
            get
            {
                // Returns an empty array rather than null when there is no root, so callers can
                // iterate without a null check.
                return _rootNode == null ? new INodeModel[0] : _rootNode.Children;
            }
        }

        public bool IsSupressSelectNode
        {
            get
            {
                return _isSupressSelectNode;
            }
        }

        public void BeginSupressSelectNode()
        {
            _isSupressSelectNode = true;
        }

        public void EndSupressSelectNode()
        {
            _isSupressSelectNode = false;
        }

        public ITreeProvider TreeProvider { get; set; }

        public bool SelectNodeByPath(string fullPath)
        {
            return this.SelectNodeByPath(fullPath, this.Nodes);
        }

        /// <summary>
        /// Depth-first search. An exact FullPath match is expanded and selected. A child whose path
        /// appears anywhere inside fullPath is searched recursively. For example, with fullPath
        /// "abc", child "ab" is entered and its child "abc" is selected. Returns false when no node
        /// matches.
        /// </summary>
        private bool SelectNodeByPath(string fullPath, IList<INodeModel> children)
        {
            foreach (var child in children)
            {
                string childPath = child.FullPath;
                if (childPath == fullPath)
                {
                    child.Expand();
                    this.CurrentNode = child;
                    return true;
                }
                else if (fullPath.IndexOf(childPath) > -1)
                {
                    if (this.SelectNodeByPath(fullPath, child.Children))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sorted by ascending sibling index, so the upper nodes move first. A node without a
        /// previous sibling cannot move and sets the flag. Nodes that follow it contiguously are
        /// skipped so the block at the top keeps its order. Example: siblings A,B,C,D with A,B,D
        /// selected: A sets the flag, B equals A.Next and is skipped, and D moves up, giving
        /// A,B,D,C. At i = 0 the else-if is never reached with the flag set, so nodes[i - 1] is
        /// always valid.
        /// </summary>
        public INodeModel[] MoveUpSelectedNodes()
        {            
            INodeModel[] nodes=this.CopyAndSortSelectedNodes(true);
            bool hasFindOnestShouldTurn = false;
            for (int i = 0; i < nodes.Length; i++)
            {
                if (nodes[i].Prev == null)
                {
                    hasFindOnestShouldTurn = true;
                }
                else if (hasFindOnestShouldTurn && nodes[i] == nodes[i - 1].Next)
                {
                    continue;
                }
                else
                {
                    ((NodeModel)nodes[i]).MoveUp();
                }
            }
            // Reselects the moved nodes so the selection follows them to their new positions.
            this.SelectedNodes = nodes;
            return nodes;
        }

        /// <summary>
        /// Mirror of MoveUpSelectedNodes using descending index and Next/Prev swapped. Example:
        /// siblings A,B,C,D with C,D selected sort as D,C; D has no Next and sets the flag, and C
        /// equals D.Prev and is skipped, so nothing moves.
        /// </summary>
        public INodeModel[] MoveDownSelectedNodes()
        {
            INodeModel[] nodes = this.CopyAndSortSelectedNodes(false);
            bool hasFindOnestShouldTurn = false;
            for (int i = 0; i < nodes.Length; i++)
            {
                if (nodes[i].Next == null)
                {
                    hasFindOnestShouldTurn = true;
                }
                else if (hasFindOnestShouldTurn && nodes[i] == nodes[i - 1].Prev)
                {
                    continue;
                }
                else
                {
                    ((NodeModel)nodes[i]).MoveDown();
                }
            }
            this.SelectedNodes = nodes;
            return nodes;
        }

        /// <summary>
        /// Only changes the parent's ChildrenModelList; parent must be a NodeModel or the cast
        /// throws.
        /// </summary>
        public void Add(INodeModel parent, object model)
        {
            ((NodeModel)parent).ChildrenModelList.Add(model);
        }

        /// <summary>
        /// Same as Add but at a position in the parent's model list; index follows IList.Insert
        /// rules.
        /// </summary>
        public void Insert(int index,INodeModel parent, object model)
        {
            ((NodeModel)parent).ChildrenModelList.Insert(index, model);
        }

        public bool RemoveSelectedNodes(Func<INodeModel, bool> beforeDeleteFunc = null, Action<INodeModel> afterDeleteAction = null)
        {
            // Works on a sorted copy, so removing items does not disturb the selection being
            // iterated.
            INodeModel[] nodes = CopyAndSortSelectedNodes(true);
            return RemoveNodes(beforeDeleteFunc, afterDeleteAction, nodes);
        }

        public bool RemoveNodes(params INodeModel[] nodes)
        {
            return RemoveNodes(null, null, nodes);
        }

        /// <summary>
        /// Removal goes through the parent's model list, not the TreeNode. Nodes without a parent
        /// and nodes whose model is not in the parent's list are skipped. beforeDeleteFunc can veto
        /// each node. The result is false only for an empty array; otherwise it is true even if
        /// nothing was removed.
        /// </summary>
        private bool RemoveNodes(Func<INodeModel, bool> beforeDeleteFunc = null, Action<INodeModel> afterDeleteAction = null, params INodeModel[] nodes)
        {
            if (nodes.Length ==0)
            {
                return false;
            }

            IList childrenList;
            foreach (var node in nodes)
            {
                if (node.Parent != null)
                {
                    childrenList = ((NodeModel)node.Parent).ChildrenModelList;
                    if (childrenList.Contains(node.TargetModel))
                    {
                        if (beforeDeleteFunc == null || beforeDeleteFunc(node))
                        {
                            childrenList.Remove(node.TargetModel);
                            if (afterDeleteAction != null)
                            {
                                afterDeleteAction(node);
                            }
                        }
                    }
                }
            }
            return true;
        }

        public void ExpandAll()
        {
            this.treeView1.ExpandAll();
        }

        /// <summary>
        /// Reads Nodes[0], so the tree must contain at least one top-level node.
        /// </summary>
        public void ExpandToLevel(int level)
        {
            this.treeView1.Nodes[0].Expand();
            TreeNodeCollection childs= this.treeView1.Nodes;
            this.ExpandToLevel(level, childs);
        }

        /// <summary>
        /// level counts how many more layers to open: 0 expands nothing further, 1 expands each
        /// node in the collection, and 2 also expands their children.
        /// </summary>
        private void ExpandToLevel(int level,TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (level > 0)
                {
                    node.Expand();
                    this.ExpandToLevel(level - 1, node.Nodes);
                }
            }
        }

        public void CollapseAll()
        {
            this.treeView1.CollapseAll();
        }

        public void ExpandToNode(INodeModel node)
        {
            if (node != null)
            {
                node.Expand();
            }
        }

        public IDragDropSupport DragDropSupport { get; set; }

        /// <summary>
        /// Uses the node recorded on mouse down instead of e.Item. Ctrl alone (no other modifier)
        /// turns the move into a copy. The drag data is a one-element INodeModel array, and the
        /// drag starts only if CanDrag accepts it.
        /// </summary>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = _pressedNode;
            if (this.DragDropSupport != null && node != null)
            {
                INodeModel dragModel = node.Tag as INodeModel;
                if (dragModel != null)
                {
                    DragDropEffects dragDropEffect = DragDropEffects.Move;
                    if ((ModifierKeys == Keys.Control))
                    {
                        dragDropEffect = DragDropEffects.Copy;
                    }
                    //检测是否可以拖动
                    if (DragDropSupport.CanDrag(new INodeModel[] { dragModel }, dragDropEffect))
                    {
                        this.treeView1.DoDragDrop(new INodeModel[] { dragModel }, dragDropEffect);
                    }
                }
            }
        }

        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            if (this.DragDropSupport != null)
            {
                // Drag coordinates are in screen space, so they are converted to tree client
                // coordinates before hit-testing.
                Point position = this.treeView1.PointToClient(new Point(e.X, e.Y));
                TreeNode node = this.treeView1.GetNodeAt(position);
                if (node != null)
                {
                    NodeModel nodeModel = (NodeModel)node.Tag;
                    // The return value is not used here. The effect shown comes from
                    // DragDropSupport.Effects read afterwards, including when the pointer is over
                    // no node and CanDrop is not called.
                    DragDropSupport.CanDrop(nodeModel, e);
                }
                e.Effect = DragDropSupport.Effects;
            }
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            if (this.DragDropSupport != null)
            {
                e.Effect = DragDropSupport.Effects;
            }
        }

        /// <summary>
        /// A drop outside any node is ignored. Otherwise the target model must pass CanDrop before
        /// Drop runs.
        /// </summary>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            if (this.DragDropSupport == null)
            {
                return;
            }
            Point position  = this.treeView1.PointToClient(new Point(e.X, e.Y));
            TreeNode node = this.treeView1.GetNodeAt(position);
            if (node == null)
            {
                return;
            }
            NodeModel nodeModel = (NodeModel)node.Tag;
            //检测是否可以放下此对象
            if (DragDropSupport.CanDrop(nodeModel, e))
            {               
                DragDropSupport.Drop(nodeModel, e);//放置操作
            }
        }

        /// <summary>
        /// Handles a drop onto the user control itself by starting a new drag from the inner tree
        /// with the same data and effect.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            treeView1.DoDragDrop(drgevent.Data, drgevent.Effect);
        }

        /// <summary>
        /// 是否允许多选
        /// </summary>
        [Description("是否支持多选")]
        [Browsable(true)]
        public bool MultiSelect
        {
            get
            {
                return _muiltiSelect;
            }
            // Only rebuilds when the value changes. The replacement tree is empty, so InitInput
            // must be called again to show content.
            set
            {
                bool old = this._muiltiSelect;
                this._muiltiSelect = value;
                if (old != value)
                {
                    this.CreateTreeView();
                }
            }
        }

        /// <summary>
        /// 获得当前被选中的节点
        /// </summary>
        public INodeModel CurrentNode
        {
            get
            {
                // Looks SelectedNode up on the runtime type of treeView1 rather than calling
                // TreeView.SelectedNode directly, so the lookup sees whatever SelectedNode the
                // concrete tree class exposes. A null Tag-less selection returns null.
                PropertyInfo prop = treeView1.GetType().GetProperty("SelectedNode");
                TreeNode node = prop.GetValue(treeView1, null) as TreeNode;
                if (node != null)
                {
                    return (INodeModel)node.Tag;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // value must be a NodeModel; null clears the selection.
                TreeNode node = value == null ? null : ((NodeModel)value).TreeNode;
                
                if (_muiltiSelect)
                {
                    PropertyInfo prop = treeView1.GetType().GetProperty("SelectedNode");
                    prop.SetValue(treeView1, node, null);
                }
                else
                {
                    this.treeView1.SelectedNode = node;
                }
            }
        }
        /// <summary>
        /// 获得所有被选中的节点
        /// </summary>
        public INodeModel[] SelectedNodes
        {
            get
            {
                // With no current node the result is empty, even in multi-select mode.
                if (this.CurrentNode == null)
                {
                    return new INodeModel[0];
                }
                if (treeView1 is MultiSelectTreeView)
                {
                    TreeNode[] nodes = ((MultiSelectTreeView)treeView1).SelectedNodes;
                    List<INodeModel> res = new List<INodeModel>();
                    foreach (var node in nodes)
                    {
                        res.Add((INodeModel)node.Tag);
                    }
                    return res.ToArray();
                }
                else
                {
                    return new INodeModel[] { this.CurrentNode };
                }
            }
            set
            {
                // A null or empty array clears the selection. In single-select mode only the first
                // element is selected.
                if (value != null && value.Length > 0)
                {
                    if (treeView1 is MultiSelectTreeView)
                    {
                        List<TreeNode> treeNodes = new List<TreeNode>();
                        foreach (var node in value)
                        {
                            NodeModel nodeModel = (NodeModel)node;
                            treeNodes.Add(nodeModel.TreeNode);
                        }
                        ((MultiSelectTreeView)treeView1).SelectedNodes = treeNodes.ToArray();
                    }
                    else
                    {
                        this.CurrentNode = value[0];
                    }
                }
                else
                {
                    this.CurrentNode = null;
                }
            }
        }

        /// <summary>
        /// Moves rather than exchanges: newIndex applies to the list after removal. Example:
        /// [a,b,c] with index 0 and newIndex 2 becomes [b,c] and then [b,c,a].
        /// </summary>
        private void Swap(IList list, int index, int newIndex)
        {
            object t = list[index];
            list.RemoveAt(index);
            list.Insert(newIndex, t);
        }

        /// <summary>
        /// Orders by TreeNode.Index, which is the position among siblings. OrderBy and
        /// OrderByDescending are stable, so equal indexes from different parents keep their
        /// selection order.
        /// </summary>
        private INodeModel[] CopyAndSortSelectedNodes(bool isAscending = true)
        {
            INodeModel[] nodes = new INodeModel[this.SelectedNodes.Length];
            this.SelectedNodes.CopyTo(nodes, 0);
            //根据Index排序
            if (!isAscending)
            {
                //降序
                return nodes.OrderByDescending(n => ((NodeModel)n).TreeNode.Index).ToArray();
            }
            //顺序
            return nodes.OrderBy(n => ((NodeModel)n).TreeNode.Index).ToArray();
        }

        /// <summary>
        /// Starts from the first selected node and climbs to its highest selected ancestor. It then
        /// looks for the nearest unselected sibling after it, then before it, and finally falls
        /// back to that ancestor's parent. Expects a non-empty array of NodeModel values.
        /// </summary>
        private NodeModel FindNearestUnselectedNode(INodeModel[] selectedNodes)
        {
            NodeModel nodeModel = null;
            //find theartest parent
            NodeModel first = (NodeModel)selectedNodes[0];
            NodeModel tmp = first;
            while (tmp.Parent != null)
            {
                tmp = tmp.Parent as NodeModel;
                if (selectedNodes.Contains(tmp))
                {
                    first = tmp;
                }
            }
            
            NodeModel i = first;
            while (i != null)
            {
                // Past the last sibling i becomes null, which is not in the array, so the loop
                // stops with nodeModel still null and the backward search runs.
                i = i.Next as NodeModel;
                if (!selectedNodes.Contains(i))
                {
                    nodeModel = i;
                    break;
                }
            }
            
            if (nodeModel ==null)
            {
                i = first;
                while (i != null)
                {
                    i = i.Prev as NodeModel;
                    if (!selectedNodes.Contains(i))
                    {
                        nodeModel = i;
                        break;
                    }
                }
            }
            if (nodeModel == null && first.Parent != null)
            {
                nodeModel = first.Parent as NodeModel;
            }
                 

            return nodeModel;
        }

        /// <summary>
        /// Disposes only the designer container; the tree control itself is disposed as a child
        /// control by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup for the user control; the tree itself is built separately in
        /// CreateTreeView.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TreeViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TreeViewCtrl";
            this.Size = new System.Drawing.Size(147, 123);
            this.ResumeLayout(false);

        }
    }
}
