/*
 * A tree control for navigator nodes. InitTreeData installs a view filter and model from a
 * tree-model builder, then builds a context menu from an action builder. Menu actions nest under
 * each other by ParentAction id, are grouped by Group, ordered by Priority inside a group and
 * split by separators. Each selection change re-asks every action for its visible and enabled
 * state. Four flags gate opening an editor, renaming, drag moves and check boxes, and each handler
 * reads its flag when the event fires. The control is the selection source handed to each action
 * through ChangeSelection, exposing the Tags of the selected nodes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.IStudio.Actions;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    /// <summary>
    /// 模块控件.
    /// </summary>
    public class ModuleCtrl : StudioUserControl, IStructSelection
    {
        /// <summary>
        /// Read by the double-click handler; when false, double-clicking a node opens nothing.
        /// </summary>
        private bool _moduleEditorEnabled;

        /// <summary>
        /// 是否支持双击打开编辑器，或者右键打开编辑器.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否支持双击打开编辑器，或者右键打开编辑器.")]
        public bool ModuleEditorEnabled
        {
            get
            {
                return _moduleEditorEnabled;
            }

            set
            {
                _moduleEditorEnabled = value;
            }
        }

        /// <summary>
        /// Read by ntxt_IsEditEnabledValueNeeded each time the tree asks whether a node's text may
        /// be edited.
        /// </summary>
        private bool _renameEnabled;

        /// <summary>
        /// 是否支持重命名,比如按F2能够对节点进行重命名.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否支持重命名,比如按F2能够对节点进行重命名.")]
        public bool RenameEnabled
        {
            get
            {
                return _renameEnabled;
            }

            set
            {
                _renameEnabled = value;
            }
        }

        /// <summary>
        /// Read by treeViewAdv1_DropNodeValidating on every drag; when false, every drop target is
        /// rejected.
        /// </summary>
        private bool _moveEnabled = false;

        /// <summary>
        /// 是否支持节点移动，比如拖拽移动.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否支持节点移动，比如拖拽移动.")]
        public bool MoveEnabled
        {
            get
            {
                return _moveEnabled;
            }

            set
            {
                _moveEnabled = value;
            }
        }

        /// <summary>
        /// Controls both whether check boxes are drawn and whether GetCheckedNodes returns
        /// anything.
        /// </summary>
        private bool _nodeCheckBoxEnabled = false;

        /// <summary>
        /// 是否支持节点前出现选择框.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否支持节点前出现选择框.")]
        public bool NodeCheckBoxEnabled
        {
            get
            {
                return _nodeCheckBoxEnabled;
            }

            set
            {
                _nodeCheckBoxEnabled = value;
            }
        }

        /// <summary>
        /// 模块控件.
        /// </summary>
        public ModuleCtrl()
        {
            InitializeComponent();
            // These callbacks let visibility and editability be decided per node when the tree
            // asks, rather than fixed at design time.
            ncheckbox.IsVisibleValueNeeded += ncheckbox_IsVisibleValueNeeded;
            nstateImage.IsVisibleValueNeeded += nstateImage_IsVisibleValueNeeded;
            ntxt.IsEditEnabledValueNeeded += ntxt_IsEditEnabledValueNeeded;
        }

        /// <summary>
        /// Returned by nstateImage_IsVisibleValueNeeded to show or hide the state-icon column;
        /// false unless assigned.
        /// </summary>
        bool _needExtState;

        /// <summary>
        /// The filter is set before the model is built, and the menu is built last, so its first
        /// visibility pass sees the control with its model in place.
        /// </summary>
        public void InitTreeData(IModuleCtrlTreeModelBuilder treeModelBuilder, IModuleCtrlActionBuilder actionBuilder)
        {
            treeViewAdv1.ViewFilter = treeModelBuilder.ViewFilter;
            treeViewAdv1.Model = treeModelBuilder.BuildTreeModel(treeViewAdv1);
            BuildContextMenu(actionBuilder);
        }

        private void treeViewAdv1_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (_moduleEditorEnabled)
            {
                IStudioEditorService editorService = StudioServiceManager.GetService<IStudioEditorService>();
                if (editorService != null)
                {
                    // A node whose Tag is not an INavigatorNode is passed on as null.
                    editorService.OpenEditor(e.Node.Tag as INavigatorNode);
                }
            }
        }

        private void treeViewAdv1_DropNodeValidating(object sender, DropNodeValidatingEventArgs e)
        {
            if (!_moveEnabled)
            {
                // Clearing the target node leaves the drag with no place to drop, so no move
                // happens.
                e.Node = null;
            }
        }

        private void ncheckbox_IsVisibleValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            // The same answer is given for every node, so check boxes are shown on all nodes or on
            // none.
            e.Value = NodeCheckBoxEnabled;
        }

        private void nstateImage_IsVisibleValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            e.Value = _needExtState;
        }

        private void treeViewAdv1_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change re-runs the visibility and enabled pass over the whole menu,
            // since actions judge their state from the current selection.
            UpdateMenuState();
        }

        private void ntxt_IsEditEnabledValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            // With the rename option off no node can be renamed; with no node, or with no status
            // service registered, e.Value keeps its default.
            if (e.Node == null)
            {
                return;
            }
            if (!RenameEnabled)
            {
                e.Value = false;
                return;
            }

            INavigatorActionStatusService actionStatusService = StudioServiceManager.GetService<INavigatorActionStatusService>();
            if (actionStatusService != null)
            {
                // If the Tag is not an INavigatorNode, null is passed to CanRename.
                INavigatorNode navNode = e.Node.Tag as INavigatorNode;
                e.Value = actionStatusService.CanRename(navNode);
            }
        }

        /// <summary>
        /// Gets the checked nodes.
        /// </summary>
        /// <returns></returns>
        public INavigatorNode[] GetCheckedNodes()
        {
            // With check boxes off, nothing is returned, even if nodes have Checked set.
            if (!NodeCheckBoxEnabled)
            {
                return new INavigatorNode[0];
            }
            // Only a NavigatorTreeModel exposes the Root used for the walk; any other model yields
            // an empty result.
            NavigatorTreeModel model = treeViewAdv1.Model as NavigatorTreeModel;
            if (model == null)
            {
                return new INavigatorNode[0];
            }
            List<INavigatorNode> nodes = new List<INavigatorNode>();
            CollectCheckedNodes(nodes, model.Root);
            return nodes.ToArray();
        }

        /// <summary>
        /// Depth-first and parent before children, the root included. Example: root checked, child
        /// A unchecked, A's child B checked gives [root, B].
        /// </summary>
        private void CollectCheckedNodes(List<INavigatorNode> collector, INavigatorNode node)
        {
            if (node.Checked)
            {
                collector.Add(node);
            }
            foreach (INavigatorNode childNode in node.Nodes)
            {
                CollectCheckedNodes(collector, childNode);
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private NodeCheckBox ncheckbox;
        private NodeStateIcon nstateImage;
        private NodeIcon nimage;
        private NodeTextBox ntxt;
        private ExpandingIcon nexpimage;
        private ContextMenuStrip cxtMenuStrip;
        internal TreeViewAdv treeViewAdv1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeViewAdv1 = new Aga.Controls.Tree.TreeViewAdv();
            this.cxtMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ncheckbox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nstateImage = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nimage = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.ntxt = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nexpimage = new Aga.Controls.Tree.NodeControls.ExpandingIcon();
            this.SuspendLayout();
            // 
            // treeViewAdv1
            // 
            this.treeViewAdv1.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAdv1.ContextMenuStrip = this.cxtMenuStrip;
            this.treeViewAdv1.DefaultToolTipProvider = null;
            this.treeViewAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAdv1.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewAdv1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewAdv1.Location = new System.Drawing.Point(0, 0);
            this.treeViewAdv1.Model = null;
            this.treeViewAdv1.Name = "treeViewAdv1";
            this.treeViewAdv1.NodeControls.Add(this.ncheckbox);
            this.treeViewAdv1.NodeControls.Add(this.nstateImage);
            this.treeViewAdv1.NodeControls.Add(this.nimage);
            this.treeViewAdv1.NodeControls.Add(this.ntxt);
            this.treeViewAdv1.NodeControls.Add(this.nexpimage);
            this.treeViewAdv1.RowHeight = 20;
            this.treeViewAdv1.SelectedNode = null;
            this.treeViewAdv1.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.treeViewAdv1.ShowLines = false;
            this.treeViewAdv1.Size = new System.Drawing.Size(156, 239);
            this.treeViewAdv1.TabIndex = 0;
            this.treeViewAdv1.Text = "treeViewAdv1";
            this.treeViewAdv1.TopEdgeSensivity = 1F;
            this.treeViewAdv1.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.treeViewAdv1_NodeMouseDoubleClick);
            this.treeViewAdv1.SelectionChanged += new System.EventHandler(this.treeViewAdv1_SelectionChanged);
            this.treeViewAdv1.DropNodeValidating += new System.EventHandler<Aga.Controls.Tree.DropNodeValidatingEventArgs>(this.treeViewAdv1_DropNodeValidating);
            // 
            // cxtMenuStrip
            // 
            this.cxtMenuStrip.Name = "cxtMenuStrip";
            this.cxtMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // ncheckbox
            // 
            this.ncheckbox.DataPropertyName = "CheckState";
            this.ncheckbox.EditEnabled = true;
            this.ncheckbox.LeftMargin = 0;
            this.ncheckbox.ParentColumn = null;
            //
            //nstateImage
            //
            this.nstateImage.LeftMargin = 1;
            this.nstateImage.ParentColumn = null;
            this.nstateImage.ScaleMode = Aga.Controls.Tree.ImageScaleMode.ScaleDown;
            this.nstateImage.VirtualMode = true;
            // 
            // nimage
            // 
            this.nimage.DataPropertyName = "Image";
            this.nimage.LeftMargin = 1;
            this.nimage.ParentColumn = null;
            this.nimage.ScaleMode = Aga.Controls.Tree.ImageScaleMode.ScaleDown;
            // 
            // ntxt
            // 
            this.ntxt.DataPropertyName = "DisplayText";
            this.ntxt.EditEnabled = true;
            this.ntxt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ntxt.IncrementalSearchEnabled = true;
            this.ntxt.LeftMargin = 3;
            this.ntxt.ParentColumn = null;
            // 
            // nexpimage
            // 
            this.nexpimage.LeftMargin = 0;
            this.nexpimage.ParentColumn = null;
            // 
            // ModuleCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewAdv1);
            this.Name = "ModuleCtrl";
            this.Size = new System.Drawing.Size(156, 239);
            this.ResumeLayout(false);

        }

        #endregion

        #region 构造菜单
        /// <summary>
        /// Top-level items are the actions with no ParentAction. The full list is still passed
        /// along so submenus can find their children.
        /// </summary>
        private void BuildContextMenu(IModuleCtrlActionBuilder actionBuilder)
        {
            IStudioUIAction[] actions = actionBuilder.BuildActions();
            ToolStripItemCollection itemCollection = cxtMenuStrip.Items;
            IList<IStudioUIAction> pActions = GetActions(actions, null);
            FillMenu(pActions, actions, itemCollection);
            UpdateMenuState();
        }

        /// <summary>
        /// Clears the target collection, then adds the given actions group by group. Each action
        /// may recurse into its own item's drop-down with the actions whose ParentAction equals its
        /// Id.
        /// </summary>
        private void FillMenu(IList<IStudioUIAction> toAddActions, IList<IStudioUIAction> allActions, ToolStripItemCollection itemCollection)
        {
            itemCollection.Clear();
            // Sorting before grouping makes the groups come out in Group order, since grouping
            // keeps the order in which keys first appear.
            IEnumerable<IGrouping<string, IStudioUIAction>> groupActions = from action in toAddActions
                                                                           orderby action.Group
                                                                           group action by action.Group;
            Action<IStudioUIAction> fillAction = null;
            foreach (IGrouping<string, IStudioUIAction> actions in groupActions)
            {
                IStudioUIAction[] studioActions = (from action in actions orderby action.Priority select action).ToArray();
                if (fillAction == null)
                {
                    // The delegate is created once per FillMenu call and captures this call's
                    // itemCollection, so nested calls each fill their own level.
                    fillAction = delegate(IStudioUIAction action)
                    {
                        // Each action gets this control as its selection source before its text,
                        // image and state are read.
                        action.ChangeSelection(this);
                        ToolStripMenuItem item = new ToolStripMenuItem(action.Text, action.TargetImage);
                        // Item names come from action ids; child actions are later matched against
                        // the same Id.
                        item.Name = action.Id.ToString();
                        item.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                        item.TextImageRelation = TextImageRelation.ImageBeforeText;
                        item.Tag = action;
                        if (action.ShortcutKey != null)
                        {
                            item.ShortcutKeys = action.ShortcutKey.Value;
                            item.ShowShortcutKeys = true;
                        }
                        itemCollection.Add(item);
                        var childActions = GetActions(allActions, action.Id);
                        item.Click += (sender, e) =>
                            {
                                // The state is checked again at click time, so an item shown
                                // before the selection changed does nothing unless its action is
                                // still visible and enabled.
                                if (action.IsVisible && (action.IsEnabled))
                                {
                                    action.Run();
                                }
                            };
                        if (childActions.Count > 0)
                        {
                            FillMenu(childActions, allActions, item.DropDownItems);
                        }
                    };
                }
                Array.ForEach(studioActions, fillAction);
                // A separator follows each group but the last. Example: groups "A", "B", "C" give
                // A items, separator, B items, separator, C items.
                if (actions.Key != groupActions.Last().Key)
                {
                    itemCollection.Add(new System.Windows.Forms.ToolStripSeparator()); 
                }
            }
        }

        /// <summary>
        /// Returns, in input order, the actions whose ParentAction equals parentId. Null and empty
        /// count as the same root: parentId null matches ParentAction "".
        /// </summary>
        private IList<IStudioUIAction> GetActions(IList<IStudioUIAction> list, string parentId)
        {
            var pActions = new List<IStudioUIAction>();
            foreach (IStudioUIAction action in list)
            {
                if (parentId == action.ParentAction || (string.IsNullOrEmpty(parentId) && string.IsNullOrEmpty(action.ParentAction)))
                {
                    pActions.Add(action);
                }
            }
            return pActions;
        }
        #endregion

        private void UpdateMenuState()
        {
            // The top-level call may hide the whole context menu when nothing in it is visible.
            UpdateMenuItemState(cxtMenuStrip.Items, true);
        }

        /// <summary>
        /// Sets each item's visibility and returns true once any item is visible. A separator is
        /// shown only if a visible item came after the previous separator. Example: [A shown, sep1,
        /// B hidden, sep2, C shown] gives sep1 shown and sep2 hidden. A separator at the end with
        /// nothing visible after it is hidden afterwards. itemVisible stays true only while no
        /// visible item has been found.
        /// </summary>
        private bool UpdateMenuItemState(ToolStripItemCollection items, bool isMenuStrip)
        {
            bool hasSeperator = false;
            bool itemVisible = true;
            ToolStripSeparator lastSeperator = null;
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripSeparator)
                {
                    lastSeperator = (ToolStripSeparator)item;
                    item.Visible = hasSeperator;
                    hasSeperator = false;
                    continue;
                }
                ToolStripItem controlMenuItem = item;
                var action = controlMenuItem.Tag as IStudioUIAction;
                // An item with a submenu is shown and enabled only when one of its children is
                // shown; its own action's state is not consulted.
                if (item is ToolStripDropDownItem && ((ToolStripDropDownItem)item).DropDownItems.Count > 0)
                {
                    bool isVisible = UpdateMenuItemState(((ToolStripDropDownItem)item).DropDownItems, false);
                    controlMenuItem.Visible = isVisible;
                    controlMenuItem.Enabled = isVisible;
                    if (isVisible)
                    {
                        hasSeperator = true;
                    }
                }
                else if (action != null)
                {
                    bool isVisible = action.IsVisible;
                    controlMenuItem.Visible = isVisible;
                    // Enabled is set apart from Visible, so a shown but disabled item still counts
                    // toward keeping the separators around it.
                    controlMenuItem.Enabled = action.IsEnabled;
                    if (isVisible)
                    {
                        hasSeperator = true;
                    }                    
                }

                if (hasSeperator)
                {
                    itemVisible = false;
                }
            }

            // Only the final separator needs this pass, as every earlier one was settled when
            // reached.
            if (lastSeperator != null && (!hasSeperator))
            {
                lastSeperator.Visible = false;
            }

            if (itemVisible)
            {                
                // Only the top-level strip is hidden here; for a submenu the result goes back to
                // the parent item instead.
                if (isMenuStrip)//ContextMenu
                {
                    cxtMenuStrip.Hide();
                }
            }
            return !itemVisible;
        }

        #region IStructSelection 成员

        /// <summary>
        /// Returns an object array of the selected nodes' Tags in the tree's selection order.
        /// </summary>
        public IList SelectedObjects
        {
            get
            {
                // Once the tree is disposed, an empty array is returned rather than reading its
                // selection.
                if (!treeViewAdv1.IsDisposed)
                {
                    System.Collections.ObjectModel.ReadOnlyCollection<TreeNodeAdv> nodes = treeViewAdv1.SelectedNodes;
                    ArrayList arrList = new ArrayList(nodes.Count);
                    foreach (TreeNodeAdv node in nodes)
                    {
                        arrList.Add(node.Tag);
                    }
                    return arrList.ToArray();
                }
                return new object[0];
            }
        }

        public int SelectedCount
        {
            get
            {
                // Builds the full Tag array on each read just to count it.
                return SelectedObjects.Count;
            }
        }

        #endregion
    }
}
