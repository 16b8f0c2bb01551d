/*
 * Edits the column list of a tree-grid view model. A tree on the left shows one node per entry of
 * the model's Columns list, labelled "Name(Alias)". The right panel shows either the property
 * editor (gridColumnCtrl) or a GridColumnEditorCtrl for the selected column. Toolbar and
 * context-menu commands come from one StudioCommandContainer that targets this control, so clicks
 * return through ExecuteCommand and enablement is asked through GetCommandState. ModelToUI must
 * run before any command: it stores the model AddColumn writes to, fills the tree and selects the
 * first node, after which selection changes and the two switch commands decide which editor
 * appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI.TreeGridView;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.Page.Tree.Commands;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Editor.Page.Commands;
using VALRELIO.Studio.Controls.Editor.Page.Grid;
using VALRELIO.Studio.Controls.Editor.Page.Grid.Commands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public partial class TreeGridColumnBinding : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        #region FiledMembers
        /// <summary>
        /// Set by ModelToUI; AddColumn appends to its Columns list, which the tree also reads
        /// through TreeGridColumnProvider.GetChildren.
        /// </summary>
        private VALRELIO.Runtime.Metadata.Model.UI.TreeGridView.TreeGridViewInfo _treeGridInfo;
        /// <summary>
        /// Created on first read of the GridColumnEditorCtrl property and reused for every later
        /// column.
        /// </summary>
        private GridColumnEditorCtrl _gridColumnEditorCtrl;
        /// <summary>
        /// Places whichever column editor is requested into the right split panel.
        /// </summary>
        private ViewsCtrlCache _ViewsCtrlCache;
        #endregion

        #region Constructor
        public TreeGridColumnBinding()
        {
            InitializeComponent();

            // The provider decides which children and labels the tree shows, so it is set before
            // ModelToUI hands the tree its input.
            TreeGridColumnProvider treeProvider = new TreeGridColumnProvider();
            this.tvwColumns.TreeProvider = treeProvider;
            this.tvwColumns.AfterSelect += new TreeCtrlEventHandler(tvwColumns_AfterSelect);



            // Runs after InitializeComponent because it attaches a context menu to tvwColumns and
            // fills tsColumns, both created there.
            InitStudioCommandContainer();


            _ViewsCtrlCache = new ViewsCtrlCache();
        }
        #endregion


        private void InitStudioCommandContainer()
        {
            StudioCommandContainer executor = new StudioCommandContainer();

            // With this control as target, the commands call back into ExecuteCommand and
            // GetCommandState here.
            executor.Target = this;

            executor.AddCommand(new AddColumnCmd());
            executor.AddCommand(new DeleteCmd());
            executor.AddCommand(new MoveUpCmd());
            executor.AddCommand(new MoveDownCmd());
            executor.AddCommand(new UpdatePropertyCmd());
            executor.AddCommand(new SwichEditorCmd());

            this.tvwColumns.ContextMenuStrip = executor.BuildContextMenu();
            executor.BuildToolStrip(this.tsColumns);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any pending edit in the child editors before a command changes the column
            // list or the selection, so typed values are not lost.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddColumn:
                    AddColumn();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
                case StudioCmdID.cmdidUpdateProperty:
                    UpdateProperty();
                    break;
                case StudioCmdID.cmdidSwichEditor:
                    SwichEditor();
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddColumn:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                    // Follows the last selection or deletion: Disabled for an inherited column or
                    // an empty tree.
                    return this.DeleteState;
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // Enabled whenever the tree has at least one node, whichever node is selected.
                    return CommonCmdState;
                case StudioCmdID.cmdidUpdateProperty:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidSwichEditor:
                    return CommandState.Enabled;
                default:
                    return CommandState.Disabled;
            }
        }

        CommandState _deleteState;
        /// <summary>
        /// Setting Disabled also hides the property editor, so an inherited column or an empty list
        /// shows no editable fields; any other value shows it again.
        /// </summary>
        public CommandState DeleteState
        {
            get
            {
                return this._deleteState;
            }
            set
            {
                this._deleteState = value;
                if (value == CommandState.Disabled)
                {
                    gridColumnCtrl.Visible = false;
                }
                else
                {
                    gridColumnCtrl.Visible = true;
                }
            }
        }

        CommandState _commandState;
        /// <summary>
        /// The getter reads the node count on every call; the value given to the setter does not
        /// change what the getter returns.
        /// </summary>
        private CommandState CommonCmdState
        {
            get
            {
                if (this.tvwColumns.Nodes.Length > 0)
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
            set
            {
                this._commandState = value;
            }
        }

        CommandState _updatePropertyState;
        /// <summary>
        /// Disabled while the tree is empty, otherwise the value last set by the switch commands or
        /// the selection handler.
        /// </summary>
        private CommandState UpdatePropertyState
        {
            get
            {
                if (this.tvwColumns.Nodes.Length > 0)
                {
                    return this._updatePropertyState;
                }
                return CommandState.Disabled;
            }
            set
            {
                this._updatePropertyState = value;
            }
        }

        CommandState _switchEditorState;
        private CommandState SwitchEditorState
        {
            get
            {
                if (this.tvwColumns.Nodes.Length > 0)
                {
                    return this._switchEditorState;
                }
                return CommandState.Disabled;
            }
            set
            {
                this._switchEditorState = value;
            }

        }

        /// <summary>
        /// Shows the GridColumnEditorCtrl for the current column and records that view: switching
        /// off, returning to the property view on. Does nothing when no node or model is selected,
        /// or when the model is not an IGridColumnInfo.
        /// </summary>
        private void SwichEditor()
        {
            if ((this.tvwColumns.CurrentNode == null) || (this.tvwColumns.CurrentNode.TargetModel == null))
            {
                return;
            }

            if (this.tvwColumns.CurrentNode.TargetModel is IGridColumnInfo)
            {
                IGridColumnInfo gridColumnInfo = this.tvwColumns.CurrentNode.TargetModel as IGridColumnInfo;

                ShowGridColumnEditorCtrl(gridColumnInfo);

                UpdatePropertyState = CommandState.Enabled;
                SwitchEditorState = CommandState.Disabled;
            }
        }

        /// <summary>
        /// Reverse of SwichEditor: shows the property editor and turns switching back on, with the
        /// same early exits.
        /// </summary>
        private void UpdateProperty()
        {
            if ((this.tvwColumns.CurrentNode == null) || (this.tvwColumns.CurrentNode.TargetModel == null))
            {
                return;
            }

            if (this.tvwColumns.CurrentNode.TargetModel is IGridColumnInfo)
            {
                IGridColumnInfo gripColumnInfo = this.tvwColumns.CurrentNode.TargetModel as IGridColumnInfo;

                ShowGridColumnCtrl(gripColumnInfo);

                UpdatePropertyState = CommandState.Disabled;
                SwitchEditorState = CommandState.Enabled;
            }
        }

        private void ShowGridColumnCtrl(IGridColumnInfo gridColumnInfo)
        {
            StudioModelEditorBaseCtrl ctrl = this.gridColumnCtrl;

            // Hands the control to the cache with Panel2 so it appears in the right panel in place
            // of the other editor.
            _ViewsCtrlCache.AddBaseCtrl<GridColumnCtrl>(ctrl, this.splitContainer1.Panel2);

            ctrl.Dock = DockStyle.Fill;

            // Loads the selected column's values into the editor.
            ctrl.ModelToEditor(gridColumnInfo);
        }

        private void ShowGridColumnEditorCtrl(IGridColumnInfo gripColumnInfo)
        {
            StudioModelEditorBaseCtrl ctrl = this.GridColumnEditorCtrl;

            _ViewsCtrlCache.AddBaseCtrl<GridColumnEditorCtrl>(ctrl, this.splitContainer1.Panel2);

            ctrl.Dock = DockStyle.Fill;

            ctrl.ModelToEditor(gripColumnInfo);
        }

        /// <summary>
        /// Built only when a user first switches to that editor, then kept for reuse.
        /// </summary>
        private StudioModelEditorBaseCtrl GridColumnEditorCtrl
        {
            get
            {
                if (this._gridColumnEditorCtrl == null)
                {
                    this._gridColumnEditorCtrl = new GridColumnEditorCtrl();
                }
                return this._gridColumnEditorCtrl;
            }
        }
        #region GridColumnCmds

        private void AddColumn()
        {
            // New columns always start as data columns.
            GridColumnInfo columnInfo = new GridColumnInfo();

            columnInfo.ColumnType = GridColumnType.Data;

            // The name is built from the "col_" prefix and the existing columns so it does not
            // clash with them.
            columnInfo.Name = EditorUtils.GetUniqueName(this._treeGridInfo.Columns.ToArray(), "col_");

            _treeGridInfo.Columns.Add(columnInfo);

            // Only the model list is changed above; the move commands are then re-derived from the
            // tree's node count.
            SwitchToolbarState(this.tvwColumns.Nodes.Length != 0);
        }

        private void Delete()
        {
            // Removes the selected nodes through the tree control; Delete and the move commands
            // are then re-derived from what remains, so removing the last column disables them and
            // hides the property editor.
            this.tvwColumns.RemoveSelectedNodes(null,null);
            SwitchToolbarState(this.tvwColumns.Nodes.Length != 0);
            if (this.tvwColumns.Nodes.Length > 0)
            {
                DeleteState = CommandState.Enabled;
            }
            else
            {
                DeleteState = CommandState.Disabled;
            }
        }

        private void MoveUp()
        {
            // Reordering is done by the tree control on whatever nodes are selected.
            this.tvwColumns.MoveUpSelectedNodes();
        }
        private void MoveDown()
        {
            this.tvwColumns.MoveDownSelectedNodes();
        }

        #endregion

        private void tvwColumns_AfterSelect(object sender, TreeCtrlEventArgs args)
        {

            INodeModel nodeModel = this.tvwColumns.CurrentNode;

            if (nodeModel == null)
            {
                return;
            }

            // A null model passes this cast and is caught by the next check.
            GridColumnInfo gridColumnInfo = (GridColumnInfo)nodeModel.TargetModel;

            if (gridColumnInfo == null)
            {
                return;
            }

            // Ignores a node that has no parent or that its parent no longer lists among its
            // children.
            if (nodeModel.Parent == null || !nodeModel.Parent.Children.Contains(nodeModel))
            {
                return;
            }

            // Inherited columns cannot be deleted; disabling Delete also hides the property
            // editor.
            if (gridColumnInfo.IsInherited)
            {
                this.DeleteState = CommandState.Disabled;
            }
            else
            {
                this.DeleteState = CommandState.Enabled;
            }

            if (gridColumnInfo is IGridColumnInfo)
            {
                // When both flags are Disabled, the handler falls back to the property view:
                // switching is enabled, so the property editor is shown below.
                if (this.SwitchEditorState == CommandState.Disabled && this.UpdatePropertyState == CommandState.Disabled)
                {
                    this.SwitchEditorState = CommandState.Enabled;
                    this.UpdatePropertyState = CommandState.Disabled;
                }

                IGridColumnInfo currentGridColumnInfo = gridColumnInfo as IGridColumnInfo;
                // SwitchEditorState Disabled means the user last chose GridColumnEditorCtrl, so
                // that editor stays in use when moving to another column; for example, after
                // SwichEditor, clicking a second column opens it in GridColumnEditorCtrl, not the
                // property editor.
                if (this.SwitchEditorState == CommandState.Disabled)
                {
                    ShowGridColumnEditorCtrl(currentGridColumnInfo);
                }
                else
                {
                    ShowGridColumnCtrl(currentGridColumnInfo);
                }
            }
        }

        #region IEditorService 成员

        protected override void ModelToUI(object editorModel)
        {
            // The previous model is kept so the tree is rebuilt only when a different object
            // arrives (reference comparison); passing the same model again keeps the nodes but
            // still reselects the first one.
            Object oldValue = EditorObject;
            EditorObject = editorModel;
            _treeGridInfo = (VALRELIO.Runtime.Metadata.Model.UI.TreeGridView.TreeGridViewInfo)editorModel;

            if (oldValue != editorModel)
            {
                this.tvwColumns.InitInput(editorModel, false);
            }
            if (this.tvwColumns.Nodes.Length > 0)
            {
                // Selects the first column and enables all column commands; with no columns,
                // Delete is disabled, which also hides the property editor.
                this.tvwColumns.CurrentNode = this.tvwColumns.Nodes[0];
                SwitchToolbarState(true);
                DeleteState = CommandState.Enabled;
            }
            else
            {
                DeleteState = CommandState.Disabled;
                SwitchToolbarState(false);
            }

            ResetValueChangedHandler(editorModel);
        }
        /// <summary>
        /// Maps the flag onto CommonCmdState.
        /// </summary>
        private void SwitchToolbarState(bool enabled)
        {
            if (enabled)
            {
                CommonCmdState = CommandState.Enabled;
            }
            else
            {
                CommonCmdState = CommandState.Disabled;
            }
        }

        #endregion

        /// <summary>
        /// Gives the base class access to the column tree.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get { return tvwColumns; }
        }

        /// <summary>
        /// Supplies the tree's content: a TreeGridViewInfo yields its Columns list and any other
        /// element yields no children, so the tree has one level of column nodes.
        /// </summary>
        class TreeGridColumnProvider : AbstractTreeProvider
        {
            public override string GetImageKey(object element)
            {
                return "";
            }

            /// <summary>
            /// Builds the label as Name followed by Alias in parentheses, e.g. Name "Amount" with
            /// Alias "Total" gives "Amount(Total)"; refProperties names the two properties the
            /// label is built from.
            /// </summary>
            public override string GetLabel(object element, out string[] refProperties)
            {
                refProperties = new string[] { "Name", "Alias" };
                if (element is VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo)
                {
                    VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo gridColumnInfo = (VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo)element;
                    return gridColumnInfo.Name + '(' + gridColumnInfo.Alias + ')';
                }
                return base.GetLabel(element, out refProperties);
            }

            public override IList GetChildren(object parent)
            {
                if (parent is VALRELIO.Runtime.Metadata.Model.UI.TreeGridView.TreeGridViewInfo)
                {
                    return ((VALRELIO.Runtime.Metadata.Model.UI.TreeGridView.TreeGridViewInfo)parent).Columns;
                }
                return null;
            }
        }
    }
}
