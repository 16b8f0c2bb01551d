/*
 * Edits the columns of a grid view model: a tree on the left lists the columns, and the right
 * panel of the split container shows one of three views for the current column (properties, events
 * or a cell editor). Context-menu and tool-strip commands reach the control through
 * ExecuteCommand, and GetCommandState decides which of them are enabled. The three stored
 * CommandState flags act as the view mode: after ModelToUI, the view on screen is the one whose
 * flag is Disabled, and each tree selection reopens that same view for the new column. ModelToUI
 * has to run before any command that changes columns, because it sets the grid view model those
 * commands edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.Editor.Page.States;
using VALRELIO.Studio.Controls.Editor.Page.Grid.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.Page.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.TreeProvider;

namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    public partial class GridBindingCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        public GridBindingCtrl()
            : base()
        {
            InitializeComponent();

            // Created before any editor is shown, because SetCtrlModelToEditor passes every editor
            // control through this cache.
            _ViewsCtrlCache = new ViewsCtrlCache();

            GridColumnTreeProvider provider = new GridColumnTreeProvider();
            // Node icons come from imageList1, whose one key set in the designer is "Column".
            provider.Images = this.imageList1;
            tvwColumns.TreeProvider = provider;
            
            // On selection, the handler reopens whichever view is currently marked Disabled, for
            // the newly selected column.
            this.tvwColumns.AfterSelect += new TreeCtrlEventHandler(tvwColumns_AfterSelect);

            // Must run after InitializeComponent, because it attaches the menu to tvwColumns and
            // fills tsColumns, and both must already exist.
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            // The container's target is this control, which implements IStudioCommandTarget, so
            // one set of commands serves both the tree's context menu and the tool strip.
            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            cmdContainer.Target = this;

            cmdContainer.AddCommand(new Tree.Commands.AddColumnCmd());
            cmdContainer.AddCommand(new DeleteCmd());
            cmdContainer.AddCommand(new MoveUpCmd());
            cmdContainer.AddCommand(new MoveDownCmd());
            cmdContainer.AddCommand(new AddMultiCmd());

            cmdContainer.AddCommand(new CutCmd());
            cmdContainer.AddCommand(new CopyCmd());
            cmdContainer.AddCommand(new PasteCmd());
            cmdContainer.AddCommand(new UpdatePropertyCmd());
            cmdContainer.AddCommand(new SwichEditorCmd());

            this.tvwColumns.ContextMenuStrip = cmdContainer.BuildContextMenu();
            cmdContainer.BuildToolStrip(tsColumns);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Every command first calls UIUtils.EndCurrentEdit, before the model or the selection
            // changes.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddColumn:
                    AddColumn();
                    break;
                case StudioCmdID.cmdidUpdateProperty:
                    ShowPropertyCtrl();
                    break;
                case StudioCmdID.cmdidUpdateEvent:
                    ShowEventCtrl();
                    break;
                case StudioCmdID.cmdidSwichEditor:
                    ShowEditorCtrl();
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
                case StudioCmdID.cmdidCut:
                    {
                        // Cut deletes only when Copy reports success, so a failed copy leaves the
                        // columns in place.
                        if (Copy())
                            Delete();
                    }
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;
                case StudioCmdID.cmdidAddMulti:
                    {
                        AddColumns();
                    }
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddColumn:
                    return CommandState.Enabled;;
                case StudioCmdID.cmdidUpdateProperty:
                    return PropertyState;
                case StudioCmdID.cmdidSwichEditor:
                    return EditorState;
                case StudioCmdID.cmdidUpdateEvent:
                    return EventState;
                case StudioCmdID.cmdidDelete:
                    return DeleteCmdState;
                case StudioCmdID.cmdidCut:
                    return CutCmdState;
                case StudioCmdID.cmdidCopy:
                // Copy, move up and move down share CommonState, which is enabled whenever the
                // tree has any node, whether or not one is selected.
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                case StudioCmdID.cmdidAddMulti:
                    return CommandState.Enabled;
                // Any command id not listed here is reported as Disabled.
                default:
                    return CommandState.Disabled;
            }
        }

        /// <summary>
        /// The stored flag is returned only while the tree has nodes; with no columns, the getter
        /// reports Disabled whatever was stored, and the same holds for the event and editor flags.
        /// </summary>
        CommandState propertyState = CommandState.Disabled;
        private CommandState PropertyState
        {
            get
            {
                if (tvwColumns.Nodes.Length > 0)
                    return propertyState;
                else
                    return CommandState.Disabled;
            }
            set { propertyState = value; }
        }

        CommandState eventState = CommandState.Disabled;
        private CommandState EventState
        {
            get
            {
                if (tvwColumns.Nodes.Length > 0)
                    return eventState;
                else
                    return CommandState.Disabled;
            }
            set { eventState = value; }
        }

        CommandState editorState = CommandState.Disabled;
        private CommandState EditorState
        {
            get
            {
                if (tvwColumns.Nodes.Length > 0)
                    return editorState;
                else
                    return CommandState.Disabled;
            }
            set { editorState = value; }
        }

        private CommandState DeleteCmdState
        {
            get {
                // Delete is allowed only when there is a current node and its model, cast to
                // IMetadataObject, is not inherited.
                if (tvwColumns.CurrentNode != null && !(tvwColumns.CurrentNode.TargetModel as IMetadataObject).IsInherited)
                    return CommandState.Enabled;
                else
                    return CommandState.Disabled;
            }
        }

        private CommandState CommonState
        {
            get
            {
                if (this.tvwColumns.Nodes.Length > 0)
                    return CommandState.Enabled;
                else
                    return CommandState.Disabled;
            }
        }

        private CommandState CutCmdState
        {
            get {
                if (this.tvwColumns.CurrentNode != null && !(this.tvwColumns.CurrentNode.TargetModel as IMetadataObject).IsInherited)
                    return CommandState.Enabled;
                else
                    return CommandState.Disabled;
            }
        }

        private CommandState PasteCmdState
        {
            get {
                // Paste depends only on the clipboard holding a column array, not on which grid it
                // came from.
                if (ClipboardUtils<IGridColumnInfo[]>.ContainsData())
                    return CommandState.Enabled;
                else
                    return CommandState.Disabled;
            }
        }
        
        private void ShowPropertyCtrl()
        {
            IGridColumnInfo columnInfo = GetCurrentColumnInfo();

            if (columnInfo == null) return;

            // Disabling the property command marks the property view as the current one; the event
            // and editor views stay available to switch to.
            PropertyState = CommandState.Disabled;
            EventState = CommandState.Enabled;
            EditorState = CommandState.Enabled;

            SetCtrlModelToEditor(gridColumnCtrl, columnInfo);
        }

        private void ShowEventCtrl()
        {
            IGridColumnInfo columnInfo = GetCurrentColumnInfo();

            if (columnInfo == null) return;

            PropertyState = CommandState.Enabled;
            EventState = CommandState.Disabled;
            EditorState = CommandState.Enabled;

            // The event list is replaced on each call with a single BeforeRender entry that takes
            // a data parameter.
            EventCtrl.CompEvents = new List<JsModel>
            {
                new JsModel { FnName = "BeforeRender", FnParam = "data" }
            };
            SetCtrlModelToEditor(EventCtrl, columnInfo);
        }

        private void ShowEditorCtrl()
        {
            IGridColumnInfo columnInfo = GetCurrentColumnInfo();

            if (columnInfo == null) return;

            this.PropertyState = CommandState.Enabled;
            this.EventState = CommandState.Enabled;
            this.EditorState = CommandState.Disabled;

            // Command and state columns have no cell editor, so the property view is shown
            // instead, and ShowPropertyCtrl overwrites the three flags just set. For example, for
            // a CommandColumn the result is Property Disabled with Event and Editor Enabled.
            if (noEditorColumnTypes.Contains(columnInfo.ColumnType))
            {
                ShowPropertyCtrl();
                return;
            }

            SetCtrlModelToEditor(EditorCtrl, columnInfo);
        }

        private IGridColumnInfo GetCurrentColumnInfo()
        {
            // Returns null when there is no current node, when its model is null, or when the
            // model is not an IGridColumnInfo; in each case the Show methods return without
            // changing the view.
            if (this.tvwColumns.CurrentNode == null || this.tvwColumns.CurrentNode.TargetModel == null)
                return null;
            return tvwColumns.CurrentNode.TargetModel as IGridColumnInfo;
        }

        private void SetCtrlModelToEditor(StudioModelEditorBaseCtrl mebc,IGridColumnInfo gridColumnInfo)
        {
            // Panel2 is emptied, then the chosen editor and Panel2 are passed to the cache, and
            // finally the editor is docked and loaded with the column.
            this.splitContainer.Panel2.Controls.Clear();
            this._ViewsCtrlCache.AddBaseCtrl<GridColumnCtrl>(mebc, this.splitContainer.Panel2);

            mebc.Dock = DockStyle.Fill;
            mebc.ModelToEditor(gridColumnInfo);
        }

        private EventsCtrl eventCtrl;
        /// <summary>
        /// Built lazily on first use and reused for every later column and model load; EditorCtrl
        /// below works the same way.
        /// </summary>
        private EventsCtrl EventCtrl
        {
            get
            {
                if (eventCtrl == null)
                {
                    eventCtrl = new EventsCtrl();
                }
                return eventCtrl;
            }
        }

        GridColumnEditorCtrl editorCtrl;
        private GridColumnEditorCtrl EditorCtrl
        {
            get
            {
                if (editorCtrl == null)
                {
                    editorCtrl = new GridColumnEditorCtrl();
                }
                return editorCtrl;
            }
        }

        private void AddColumns()
        {
            // Only data-source fields whose Name matches no existing column Path are offered. For
            // example, with fields Id, Name and Age and one column whose Path is Name, the dialog
            // lists Id and Age.
            IDataItem dataItem = this._gridViewInfo.DataSourceObject;
            List<IDataFieldInfo> lValue = new List<IDataFieldInfo>();
            foreach (var item in dataItem.Fields)
            {
                if (!this._gridViewInfo.Columns.Any(c => c.Path == item.Name))
                    lValue.Add(item);
            }

            AddMultiColDialog Dialog = new AddMultiColDialog(lValue);

            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                List<GridViewColumnField> selectedProp = Dialog.GetSelectedCol();
                foreach (GridViewColumnField col in selectedProp)
                {
                    // Selected columns are appended to the model's Columns only when the dialog
                    // returns OK; the tree is not updated directly here.
                    this._gridViewInfo.Columns.Add(col.Column);
                }
            }
        }

        private void AddColumn()
        {
            IGridColumnInfo columnInfo = new GridColumnInfo();
            // The name is made unique among the existing columns using the col_ prefix, and Order
            // is the count plus one, so with 3 columns the new column gets Order 4.
            columnInfo.Name = EditorUtils.GetUniqueName(_gridViewInfo.Columns.ToArray(), "col_");
            columnInfo.Order = this._gridViewInfo.Columns.Count + 1;
            this._gridViewInfo.Columns.Add(columnInfo);
        }

        private void Delete()
        {
            // The page that owns this grid has its state cleared of the selected columns, matched
            // by this grid's name, before the nodes are removed. A selected node whose model is
            // not an IGridColumnInfo is passed along as null.
            PageStateHelper psh = new PageStateHelper(MetadataUtils.GetParent<IPageInfo>(this._gridViewInfo));

            psh.ClearGridViewColumns(this.tvwColumns.SelectedNodes.Select(x => x.TargetModel as IGridColumnInfo).ToArray(),this._gridViewInfo.Name);
            this.tvwColumns.RemoveSelectedNodes(null, null);

            // Once the last column is gone, the editor panel is emptied so it does not keep
            // showing a removed column.
            if (this.tvwColumns.Nodes.Length == 0)
                this.splitContainer.Panel2.Controls.Clear();
        }

        private void MoveUp()
        {
            // The tree moves the selected nodes first, and ComponentOrderHelper.Move then receives
            // the nodes it returns.
            INodeModel[] target = this.tvwColumns.MoveUpSelectedNodes();
            ComponentOrderHelper.Move(target);
        }

        private void MoveDown()
        {
            INodeModel[] target = this.tvwColumns.MoveDownSelectedNodes();
            ComponentOrderHelper.Move(target);
        }

        private bool Copy()
        {
            return TreeViewUtils.CopyToClipboard<IGridColumnInfo>(this.tvwColumns);
        }

        private void Paste()
        {
            IGridColumnInfo[] columns = ClipboardUtils<IGridColumnInfo[]>.GetFromClipboard();

            // Pasted columns are marked as not inherited, which lets DeleteCmdState and
            // CutCmdState enable delete and cut for them in this grid.
            Array.ForEach(columns, c => c.IsInherited=false);

            // The existing columns, the col_ prefix and the context's current culture are passed
            // along with the pasted columns.
            TreeViewUtils.AddNodes(this._gridViewInfo.Columns.ToArray(), this.tvwColumns, columns, "col_", Context.CurrentCulture);
        }

        void tvwColumns_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // The flag that is Disabled names the current view, so moving between columns keeps
            // the same view. Before the first ModelToUI all three flags are Disabled, so the first
            // branch is taken.
            if (PropertyState == CommandState.Disabled)
            {
                ShowPropertyCtrl();
            }
            else if (EventState == CommandState.Disabled)
            {
                ShowEventCtrl();
            }
            else if (EditorState == CommandState.Disabled)
            {
                ShowEditorCtrl();
            }
        }

        IGridViewInfo _gridViewInfo;

        ViewsCtrlCache _ViewsCtrlCache;

        List<GridColumnType> noEditorColumnTypes = new List<GridColumnType>() { GridColumnType.CommandColumn, GridColumnType.StateColumn };

        protected override void ModelToUI(object editorModel)
        {
            // Each load starts again in the property view, whatever view was open before.
            this.PropertyState = CommandState.Disabled;
            this.EventState = CommandState.Enabled;
            this.EditorState = CommandState.Enabled;

            object oldEditorObject = this.EditorObject;
            EditorObject = editorModel;

            // The cast is to the concrete GridViewInfo, so any other implementation of
            // IGridViewInfo throws InvalidCastException here.
            this._gridViewInfo = (GridViewInfo)editorModel;

            // The tree is rebuilt only when a different model object is passed; loading the same
            // object again keeps the existing nodes.
            if (oldEditorObject != editorModel)
            {
                this.tvwColumns.InitInput(editorModel, false);
            }

            if (tvwColumns.Nodes.Length > 0)
            {
                this.tvwColumns.CurrentNode = this.tvwColumns.Nodes[0];
            }
            else
            {
                // With no columns, the right panel is emptied so no editor is left over from the
                // previous model.
                this.splitContainer.Panel2.Controls.Clear();
            }

            ResetValueChangedHandler(editorModel);
        }

        /// <summary>
        /// Gives the base TreeContainerBaseCtrl access to the column tree.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get { return this.tvwColumns; }
        }

    }
}
