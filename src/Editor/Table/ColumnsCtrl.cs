/*
 * Edits the column list of a data table: a tree of columns on the left and, on the right, an
 * editor panel that swaps between a primary-key column editor and a normal column editor, plus
 * description and extended-data panels for the selected column. Add, cut, copy, paste, delete and
 * move commands are registered in one command container that builds both the tree's context menu
 * and the toolbar, and each routes back through ExecuteCommand and GetCommandState. ModelToUI
 * binds the tree to the table model and selects its first column; every selection then runs
 * AfterSelect, which loads that column into the matching editor. Cut, copy and delete are disabled
 * whenever a primary-key column is among the selected nodes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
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
using VALRELIO.Studio.Metadata;
using VALRELIO.Studio.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Table
{
    public partial class ColumnsCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        // 2008/12/19 添加。
        // 新对象的Name属性会以此为基础命名
        private const string BaseName = "F_COLUMN";

        /// <summary>
        /// The two column editors are created lazily by the NorColCtrl and PrimaryColCtrl getters
        /// and then reused; _currentCtrl remembers which one is hosted in scEditArea.Panel1, so
        /// moving between columns of the same kind does not rebuild the panel.
        /// </summary>
        private NorColumnCtrl _norColCtrl;
        private PrimaryColumnCtrl _primeryColCtrl;
        private StudioModelEditorBaseCtrl _currentCtrl;

        /// <summary>
        /// The getter creates an editor on first access; assigning null makes the next get create a
        /// fresh one.
        /// </summary>
        public NorColumnCtrl NorColCtrl
        {
            get
            {
                if (_norColCtrl == null)
                {
                    _norColCtrl = new NorColumnCtrl();
                }
                return _norColCtrl;
            }
            set
            {
                _norColCtrl = value;
            }
        }

        public PrimaryColumnCtrl PrimaryColCtrl
        {
            get
            {
                if (_primeryColCtrl == null)
                {
                    _primeryColCtrl = new PrimaryColumnCtrl();
                }
                return _primeryColCtrl;
            }
            set
            {
                _primeryColCtrl = value;
            }
        }

        #region 构造函数

        public ColumnsCtrl()
        {
            InitializeComponent();
            Disposed += ColumnsCtrl_Disposed;
            // Subscribed after InitializeComponent because tvColumns only exists once the designer
            // code has run.
            tvColumns.AfterSelect += AfterSelect;
            // Must follow InitializeComponent, since it attaches a context menu to tvColumns and
            // fills toolStrip1.
            InitStudioCommandContainer();
        }

        #endregion

        #region StudioCommandContainer

        private void InitStudioCommandContainer()
        {
            // With Target set to this control, both the context menu and the toolbar buttons call
            // ExecuteCommand and ask GetCommandState on this control.
            var commandContainer = new StudioCommandContainer();
            commandContainer.Target = this;
            commandContainer.AddCommand(new AddColumnItemCmd());
            commandContainer.AddCommand(new CutCmd());
            commandContainer.AddCommand(new CopyCmd());
            commandContainer.AddCommand(new PasteCmd());
            commandContainer.AddCommand(new DeleteCmd());
            commandContainer.AddCommand(new MoveUpCmd());
            commandContainer.AddCommand(new MoveDownCmd());

            tvColumns.ContextMenuStrip = commandContainer.BuildContextMenu();
            commandContainer.BuildToolStrip(toolStrip1);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any pending in-place edit first, so copy, move or delete sees the edited
            // value rather than the old one.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddColumnItem:
                    AddColumn();
                    break;
                case StudioCmdID.cmdidCut:
                    // Cut is copy followed by delete, and the delete runs only when Copy returns
                    // true, so a failed copy leaves the columns in place.
                    if (Copy())
                    {
                        Delete();
                    }
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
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
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddColumnItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // Moving needs only a current node; unlike cut, copy and delete, it is allowed
                    // on primary-key columns.
                    return CommonCmdState;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                    return EditCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        private CommandState CommonCmdState
        {
            get
            {
                if (tvColumns.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        private CommandState EditCmdState
        {
            get
            {
                if (tvColumns.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }
                // A mixed selection counts as protected: selecting two normal columns and the key
                // column disables all three of cut, copy and delete.
                if (ContainsPrimaryKey(tvColumns))
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        private bool ContainsPrimaryKey(TreeViewCtrl treeViewCtrl)
        {
            bool ret = false;
            // Checks every selected node and stops at the first primary-key column found.
            foreach (var nodeModel in treeViewCtrl.SelectedNodes.ToArray())
            {
                var columnInfo = nodeModel.TargetModel as IDataColumnInfo;
                if (TableInfoProvider.IsPrimaryColumn(columnInfo))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        private CommandState PasteCmdState
        {
            get
            {
                // Paste is enabled only when the clipboard holds data of type IDataColumnInfo[],
                // the same type Paste reads back.
                if (!ClipboardUtils<IDataColumnInfo[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        private void AddColumn()
        {
            // A new column starts with Name set to BaseName; the table's existing columns and
            // BaseName are passed on to TreeViewUtils.AddNewNode together with it.
            AddNewNode(new DataColumnInfo { Name = BaseName });
        }

        // 2007/6/26 添加
        private void AddNewNode(IDataColumnInfo child)
        {
            if (child == null)
            {
                return;
            }

            var dataTableInfo = (IDataTableInfo)EditorObject;
            TreeViewUtils.AddNewNode(dataTableInfo.Columns.ToArray(), tvColumns, child, BaseName, Context.CurrentCulture);
            // Marks the new column's creator as user-defined after it has been added to the tree.
            child.ExtData.SetValue("Creator", "UserDefine");
        }

        /// <summary>
        /// Returns without removing anything when the current node is a primary-key column;
        /// otherwise every selected node is removed, not just the current one.
        /// </summary>
        public void Delete()
        {
            // 如果选中节点包含主键列 则直接返回
            if (TableInfoProvider.IsPrimaryColumn((tvColumns.CurrentNode.TargetModel as IDataColumnInfo)))
            {
                return;
            }
            TreeViewCtrl treeView = tvColumns;
            treeView.RemoveSelectedNodes(null, null);
        }

        private void MoveUp()
        {
            TreeViewCtrl treeView = tvColumns;
            treeView.MoveUpSelectedNodes();
        }

        private void MoveDown()
        {
            TreeViewCtrl treeView = tvColumns;
            treeView.MoveDownSelectedNodes();
        }

        public bool Copy()
        {
            return TreeViewUtils.CopyToClipboard<IDataColumnInfo>(tvColumns);
        }

        // 2010/8/9 增加此函数.
        public void Paste()
        {
            var children = ClipboardUtils<IDataColumnInfo[]>.GetFromClipboard();
            
            // AddNodes returns on null, so pasting when the clipboard yields nothing changes no
            // columns.
            AddNodes(children);
        }

        // 2007/6/26 添加
        private void AddNodes(IDataColumnInfo[] children)
        {
            if (children == null)
            {
                return;
            }

            IDataTableInfo dataTableInfo = (IDataTableInfo) EditorObject;
            // The pasted columns are added alongside the table's current columns, with BaseName
            // and the current culture passed on to TreeViewUtils.AddNodes.
            TreeViewUtils.AddNodes(dataTableInfo.Columns.ToArray(), tvColumns, children, BaseName, Context.CurrentCulture);
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            // Validation runs only when enabled and only for properties whose full path, object
            // path plus property name, appears in ModelPathMapping; results go to the context's
            // message container.
            if (ValidateEnabled)
            {
                var metadataObject = (IMetadataObject)sender;
                string propertyPath = MetadataPath.Combine(((IOwnerAware)metadataObject).ObjectPath, e.PropertyName);
                if (ModelPathMapping.ContainsKey(propertyPath))
                {
                    ValidateUtils.Validate(metadataObject, e.PropertyName, Context.MessageContainer, this);
                }
            }
        }

        private void ColumnsCtrl_Disposed(object sender, EventArgs e)
        {
            // Going through the properties means an editor that was never shown is created here
            // only to be disposed.
            NorColCtrl.Dispose();
            PrimaryColCtrl.Dispose();
        }

        protected override void ModelToUI(object editorModel)
        {
            // A new tree provider is built on every call and given imageListTable, so nodes draw
            // with the column and primary-key icons.
            var tableInfoProvider = new TableInfoProvider(1);
            tableInfoProvider.Context = Context;
            tableInfoProvider.Images = imageListTable;
            tvColumns.TreeProvider = tableInfoProvider;

            // 2008/12/19 添加
            var lastModel = EditorObject as IMetadataObject;

            // 2008/6/24 修改
            // 处理TableCtrl的ColumnsCtrl重复树节点的BUG
            EditorObject = editorModel;
            // lastModel was read before EditorObject was overwritten; comparing the two
            // re-initializes the tree only when a different table arrives, so binding the same
            // model again neither duplicates nodes nor resets the selection.
            if (lastModel != editorModel)
            {
                tvColumns.InitInput(editorModel, false);
            }

            // 2007/6/27
            // 前面此处有BUG，必须在此处进行修改之后，才能触发划线编辑修改后的属性值有效
            if (editorModel != lastModel)
            {
                var treeNodes = tvColumns.Nodes;
                // Making the first node current raises AfterSelect, which loads the first column
                // into its editor; a table with no columns skips this and leaves the edit area as
                // it was.
                if (treeNodes.Length > 0)
                {
                    var firstNode = treeNodes[0];
                    tvColumns.CurrentNode = firstNode;
                    firstNode.Expand();
                }
            }
            // Metadata Changed Event
            ResetValueChangedHandler(editorModel);
        }

        /// <summary>
        /// 表上的指定列被选中时触发
        /// </summary>
        // 2008/12/17 修改。将树选择更换成切换页面。
        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // Clearing _currentCtrl on an empty selection makes the next selection re-add its
            // editor to the panel even when it is the same kind as before.
            if (args.NodeModel == null)
            {
                _currentCtrl = null;
                return;
            }

            var selectedColumn = (IDataColumnInfo)args.NodeModel.TargetModel;
            var tableInfo = (IDataTableInfo)EditorObject;

            StudioModelEditorBaseCtrl newCtrl = null;
            if (TableInfoProvider.IsPrimaryColumn(selectedColumn))
            {
                newCtrl = PrimaryColCtrl;
            }
            else
            {
                newCtrl = NorColCtrl;
            }

            // The panel is rebuilt only when the editor kind changes; going from one normal column
            // to another just reloads NorColCtrl with the new column's data.
            if (_currentCtrl != newCtrl)
            {
                scEditArea.Panel1.Controls.Clear();
                scEditArea.Panel1.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
                _currentCtrl = newCtrl;
            }
            // Copied on every selection so the hosted editor always follows this control's current
            // read-only mode.
            newCtrl.IsReadOnlyMode = IsReadOnlyMode;
            LoadMetadata(selectedColumn, newCtrl);
            // The description and extended-data panels always show the same column as the main
            // editor.
            descriptionCtrl1.ModelToEditor(selectedColumn);
            extDataCtrl1.ModelToEditor(selectedColumn);
        }

        /// <summary>
        /// Hands tvColumns to the TreeContainerBaseCtrl base class as the tree it works with.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get
            {
                return tvColumns;
            }
        }

        #endregion
    }
}
