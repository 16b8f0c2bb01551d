/*
 * Shows a table's indexes in a tree on the left and edits the selected index on the right.
 * ModelToUI rebuilds the tree only when the table object changes. Selecting a node, or adding one,
 * goes through LoadIndex, which rebinds the name and unique controls and hands the index to the
 * column editor. The right panel is hidden whenever no index is loaded. Commands from the tool
 * strip and context menu return through ExecuteCommand.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Table.Commands;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;

namespace VALRELIO.Studio.Controls.Editor.Table
{
    /// <summary>
    /// 表的索引列表: 增删移动索引, 右侧编辑所选索引的名称、唯一性和列(IndexColumnsCtrl)
    /// </summary>
    public partial class IndexesCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Used both as a new index's starting name and as the base name handed to AddNewNode.
        /// </summary>
        private const string BaseName = "IX_INDEX";
        private IIndexInfo _index;

        public IndexesCtrl()
        {
            InitializeComponent();
            tvIndexes.AfterSelect += AfterSelect;
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;
            container.AddCommand(new AddIndexCmd());
            container.AddCommand(new DeleteCmd());
            container.AddCommand(new MoveUpCmd());
            container.AddCommand(new MoveDownCmd());
            tvIndexes.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(toolStrip1);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddIndex:
                    IIndexInfo index = new IndexInfo { Name = BaseName };
                    TreeViewUtils.AddNewNode(((IDataTableInfo)EditorObject).Indexes.ToArray(), tvIndexes, index, BaseName, Context.CurrentCulture);
                    // The new node is found by reference to its model and made current, and
                    // LoadIndex then shows it. If the selection already loaded this index,
                    // LoadIndex returns at once.
                    tvIndexes.CurrentNode = tvIndexes.Nodes.FirstOrDefault(n => n.TargetModel == index);
                    LoadIndex(index);
                    break;
                case StudioCmdID.cmdidDelete:
                    tvIndexes.RemoveSelectedNodes(null, null);
                    // After removal, the panel stays visible only while nodes remain; with zero
                    // nodes it is hidden.
                    pnlIndex.Visible = tvIndexes.Nodes.Length > 0;
                    break;
                case StudioCmdID.cmdidMoveUp:
                    tvIndexes.MoveUpSelectedNodes();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    tvIndexes.MoveDownSelectedNodes();
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddIndex:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // Delete and both moves need a current node; adding is always allowed.
                    return tvIndexes.CurrentNode == null ? CommandState.Disabled : CommandState.Enabled;
            }
            return CommandState.Disabled;
        }

        #endregion

        protected override void ModelToUI(object editorModel)
        {
            TableInfoProvider provider = new TableInfoProvider(TableInfoProvider.INDEX);
            provider.Context = Context;
            tvIndexes.TreeProvider = provider;
            // The previous model is kept so that the tree is rebuilt, the panel hidden and the
            // first node selected only when a different table object arrives. Reloading the same
            // object keeps the current selection.
            object lastModel = EditorObject;
            EditorObject = editorModel;
            if (lastModel != editorModel)
            {
                tvIndexes.InitInput(editorModel, false);
                pnlIndex.Visible = false;
                if (tvIndexes.Nodes.Length > 0)
                    tvIndexes.CurrentNode = tvIndexes.Nodes[0];
            }
            ResetValueChangedHandler(editorModel);
        }

        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // A node without a model, or whose model is not an index, loads null and so hides the
            // panel.
            LoadIndex(args.NodeModel == null ? null : args.NodeModel.TargetModel as IIndexInfo);
        }

        /// <summary>
        /// 右侧显示并编辑所选索引
        /// </summary>
        private void LoadIndex(IIndexInfo index)
        {
            // The early return skips rebinding when the same index is loaded twice, as when Add
            // selects the new node and then calls LoadIndex itself. A null index hides the panel.
            if (index == _index) return;
            _index = index;
            pnlIndex.Visible = _index != null;
            if (_index == null) return;
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", _index, "Name");
            cbUnique.DataBindings.Clear();
            // OnPropertyChanged writes IsUnique to the index as soon as the box is ticked, instead
            // of waiting for validation.
            cbUnique.DataBindings.Add("Checked", _index, "IsUnique").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Read-only mode is passed on before the column editor loads the index.
            indexColumnsCtrl1.IsReadOnlyMode = IsReadOnlyMode;
            LoadMetadata(_index, indexColumnsCtrl1);
        }

        protected override TreeViewCtrl TreeView
        {
            // Exposes the index tree to the base class.
            get { return tvIndexes; }
        }
    }
}
