/*
 * Edits the statements of a named SQL definition in a WinForms control: a tree on the left lists
 * the statements, and a StatementInfoCtrl on the right edits whichever statement is selected.
 * ModelToUI receives the INamedSqlInfo, keeps it, and loads it into the tree, and every later add
 * or paste reads its Statements collection. Commands from the toolbar and the context menu are
 * routed through ExecuteCommand. These commands add statements of four kinds, reorder or delete
 * nodes, and copy or paste them through the clipboard as IStatementInfo arrays. Selecting a
 * statement fills the detail editor, and emptying the tree hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Core.Data;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.NamedSql.Commands;
using VALRELIO.Studio.Controls.Properties;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    public class StatementCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Set only by ModelToUI; AddNodes and AddNewNode dereference it, so adding or pasting
        /// before a model is loaded throws NullReferenceException.
        /// </summary>
        private INamedSqlInfo _namedSqlInfo;
        private IContainer components;
        private SplitContainer splitContainer;
        private GroupBox gbStatement;
        private TreeViewCtrl tvStatement;
        private ToolStrip tsResult;
        private ImageList imageList;
        private StatementInfoCtrl statementInfoCtrl;

        public StatementCtrl()
        {
            // Must run first, because everything below uses controls that stay null until
            // InitializeComponent creates them.
            InitializeComponent();
            StatementInfoProvider provider = new StatementInfoProvider();
            // The provider gets the image list loaded from the resource stream before it is
            // attached to the tree.
            provider.Images = imageList;
            tvStatement.TreeProvider = provider;
            tvStatement.AfterSelect += AfterSelect;
            InitStudioCommandContainer();
        }

        /// <summary>
        /// One command set feeds both the tree's context menu and the tsResult toolbar, so both
        /// offer the same ten commands.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cc = new StudioCommandContainer();
            // Target is this control, which supplies ExecuteCommand and GetCommandState for the
            // commands added below.
            cc.Target = this;
            cc.AddCommand(new AddSelectItemCmd());
            cc.AddCommand(new AddInsertItemCmd());
            cc.AddCommand(new AddDeleteItemCmd());
            cc.AddCommand(new AddUpdateItemCmd());
            cc.AddCommand(new CommonCommands.CutCmd());
            cc.AddCommand(new CommonCommands.CopyCmd());
            cc.AddCommand(new CommonCommands.PasteCmd());
            cc.AddCommand(new CommonCommands.DeleteCmd());
            cc.AddCommand(new CommonCommands.MoveUpCmd());
            cc.AddCommand(new CommonCommands.MoveDownCmd());

            tvStatement.ContextMenuStrip = cc.BuildContextMenu();
            cc.BuildToolStrip(tsResult);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Called before every command, including identifiers with no matching case below.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddSelectItem:
                    this.AddSelectItem();
                    break;
                case StudioCmdID.cmdidAddInsertItem:
                    this.AddInsertItem();
                    break;
                case StudioCmdID.cmdidAddDeleteItem:
                    this.AddDeleteItem();
                    break;
                case StudioCmdID.cmdidAddUpdateItem:
                    this.AddUpdateItem();
                    break;
                case StudioCmdID.cmdidCut:
                    // Cut deletes the selected nodes only when the copy reports success, so a
                    // failed copy leaves the tree unchanged.
                    if (this.Copy())
                    {
                        this.Delete();
                    }
                    break;
                case StudioCmdID.cmdidCopy:
                    this.Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    this.Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    this.Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    this.MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    this.MoveDown();
                    break;
            }
        }

        /// <summary>
        /// The add commands are always enabled. Any identifier not listed here is reported as
        /// disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddSelectItem:
                case StudioCmdID.cmdidAddInsertItem:
                case StudioCmdID.cmdidAddUpdateItem:
                case StudioCmdID.cmdidAddDeleteItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return this.CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return this.PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        /// <summary>
        /// Depends only on whether the tree has any nodes, not on the selection. A tree with one
        /// unselected node still enables Cut, Copy, Delete and the move commands.
        /// </summary>
        private CommandState CommonCmdState
        {
            get
            {
                if (tvStatement.Nodes.Length > 0)
                {
                    return CommandState.Enabled;
                }
                else
                {
                    return CommandState.Disabled;
                }
            }
        }

        /// <summary>
        /// Enabled exactly when the clipboard holds data of type IStatementInfo[], which is the
        /// payload Copy writes.
        /// </summary>
        private CommandState PasteCmdState
        {
            get
            {
                if (ClipboardUtils<IStatementInfo[]>.ContainsData() == false)
                {
                    return CommandState.Disabled;
                }
                else
                {
                    return CommandState.Enabled;
                }
            }
        }
        #endregion


        private void AddSelectItem()
        {
            this.CreateStatement(new SelectStatementInfo());
        }

        private void AddInsertItem()
        {
            this.CreateStatement(new InsertStatementInfo());
        }

        private void AddDeleteItem()
        {
            this.CreateStatement(new DeleteStatementInfo());
        }

        private void AddUpdateItem()
        {
            this.CreateStatement(new UpdateStatementInfo());
        }

        private void MoveUp()
        {
            tvStatement.MoveUpSelectedNodes();

        }

        private void MoveDown()
        {
            tvStatement.MoveDownSelectedNodes();
        }

        public bool Copy()
        {
            return TreeViewUtils.CopyToClipboard<IStatementInfo>(this.tvStatement);
        }

        public void Paste()
        {
            // When the clipboard yields null, AddNodes returns without touching the tree.
            IStatementInfo[] children = ClipboardUtils<IStatementInfo[]>.GetFromClipboard();

            this.AddNodes(children );
        }

        private void AddNodes(IStatementInfo[] children)
        {
            if (children == null) return;
            // Receives a snapshot array of the current statements, an empty format string and the
            // context's current culture.
            TreeViewUtils.AddNodes<IStatementInfo>(
                   _namedSqlInfo.Statements.ToArray(),
                   tvStatement, children, string.Empty, Context.CurrentCulture);
        }

        public void Delete()
        {
            // All selected nodes are removed at once because the tree allows multiple selection.
            this.tvStatement.RemoveSelectedNodes(null, null);
			bool isNotEmpty = this.tvStatement.Nodes.Length > 0;

            // The detail editor still holds the last statement passed to ModelToEditor, so it is
            // hidden once no nodes remain.
            if (!isNotEmpty)
            {
                this.statementInfoCtrl.Visible = false;
            }
        }

        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            var statementInfo = args.NodeModel.TargetModel as IStatementInfo;

            // Selections whose model is not an IStatementInfo, or that occur while the parent is
            // hidden, leave the detail editor as it was.
            if ((statementInfo!=null) &&this.Parent.Visible)
            {
                statementInfoCtrl.Visible = true;
                statementInfoCtrl.ModelToEditor(statementInfo);
            }
        }

        private void CreateStatement(IStatementInfo statementInfo )
        {
            // The default name is the last dot-separated part of the runtime type name; for
            // example, "VALRELIO.Runtime.Metadata.Model.NamedSql.SelectStatementInfo" gives
            // "SelectStatementInfo".
            statementInfo.Name = statementInfo.GetType().ToString().Split('.').Last();
            // Update, delete and select statements default their result type to the text of
            // SimpleDataType.Any. An insert gets an empty string, so a new InsertStatementInfo
            // starts with ResultDataType "".
            if (statementInfo is UpdateStatementInfo
                || statementInfo is DeleteStatementInfo
                || statementInfo is SelectStatementInfo)
            {
                statementInfo.ResultDataType =
                    SimpleDataType.Any.ToString();    
            }
            else
            {
                statementInfo.ResultDataType = string.Empty; 
            }
            this.AddNewNode(statementInfo);
        }

        /// <summary>
        /// A null child is ignored. Otherwise the short type name, such as "UpdateStatementInfo",
        /// is passed as the format, with no culture.
        /// </summary>
        private void AddNewNode(IStatementInfo child)
        {
            if (child == null)
            {
                return;
            }

            string strFormat = child.GetType().ToString().Split('.').Last();

            TreeViewUtils.AddNewNode<IStatementInfo>(_namedSqlInfo.Statements.ToArray(),
                tvStatement, child, strFormat, null);
        }

        #region Override
        /// <summary>
        /// The model is stored before the tree is initialised, so that later add and paste calls
        /// find _namedSqlInfo set.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            _namedSqlInfo = (INamedSqlInfo)editorModel;
            EditorObject = editorModel;
            tvStatement.InitInput(editorModel, false);
            ResetValueChangedHandler(editorModel);
        }

        /// <summary>
        /// Exposes the statement tree to the base class.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get
            {
                return tvStatement;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Lays out a split container: the left panel, 160 pixels wide, holds a group box with the
        /// toolbar above the multi-select tree. The right panel holds the detail editor, which
        /// starts hidden until a statement is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatementCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gbStatement = new System.Windows.Forms.GroupBox();
            this.tvStatement = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsResult = new System.Windows.Forms.ToolStrip();
            this.statementInfoCtrl = new StatementInfoCtrl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gbStatement.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.gbStatement);
            this.splitContainer.Panel2.Controls.Add(this.statementInfoCtrl);
            this.splitContainer.Size = new System.Drawing.Size(649, 440);
            this.splitContainer.SplitterDistance = 160;
            this.splitContainer.TabIndex = 0;
            // 
            // gbStatement
            // 
            this.gbStatement.Controls.Add(this.tvStatement);
            this.gbStatement.Controls.Add(this.tsResult);
            this.gbStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStatement.Location = new System.Drawing.Point(0, 0);
            this.gbStatement.Name = "gbStatement";
            this.gbStatement.Size = new System.Drawing.Size(160, 440);
            this.gbStatement.TabIndex = 0;
            this.gbStatement.TabStop = false;
            this.gbStatement.Text = "语句列表";
            // 
            // tvStatement
            // 
            this.tvStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStatement.Location = new System.Drawing.Point(3, 42);
            this.tvStatement.MultiSelect = true;
            this.tvStatement.Name = "tvStatement";
            this.tvStatement.CurrentNode = null;
            this.tvStatement.Size = new System.Drawing.Size(154, 395);
            this.tvStatement.TabIndex = 2;
            // 
            // tsResult
            // 
            this.tsResult.Location = new System.Drawing.Point(3, 17);
            this.tsResult.Name = "tsResult";
            this.tsResult.Size = new System.Drawing.Size(154, 25);
            this.tsResult.TabIndex = 1;
            this.tsResult.Text = "toolStrip1";
            // 
            // statementInfoCtrl
            // 
            this.statementInfoCtrl.Context = null;
            this.statementInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statementInfoCtrl.Location = new System.Drawing.Point(0, 0);
            this.statementInfoCtrl.Name = "statementInfoCtrl";
            this.statementInfoCtrl.Size = new System.Drawing.Size(485, 440);
            this.statementInfoCtrl.TabIndex = 0;
            this.statementInfoCtrl.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Select1");
            this.imageList.Images.SetKeyName(1, "Insert1");
            this.imageList.Images.SetKeyName(2, "Delete1");
            this.imageList.Images.SetKeyName(3, "Update1");
            this.imageList.Images.SetKeyName(4, "Insert");
            this.imageList.Images.SetKeyName(5, "Select");
            this.imageList.Images.SetKeyName(6, "Update");
            this.imageList.Images.SetKeyName(7, "Delete");
            // 
            // StatementCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "StatementCtrl";
            this.Size = new System.Drawing.Size(649, 440);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.gbStatement.ResumeLayout(false);
            this.gbStatement.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
