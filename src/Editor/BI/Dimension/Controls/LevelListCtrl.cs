/*
 * Shows one dimension's levels in a tree and lets the user add and delete levels through Add and
 * Delete commands on the tree's context menu and the toolbar. ModelToUI takes the edited
 * dimension, installs a tree provider and binds the tree. Selecting a level records it and raises
 * LevelTreeNodeChanged. CreateLevel deep-clones a matching level from a date-dimension template
 * and makes its names unique. DeleteLevel removes selected levels but keeps those bound to a
 * referenced date type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Columns;
using VALRELIO.Runtime.Metadata.Engine;
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.BI.Metadata.Model.DWMapping;
using VALRELIO.Studio.Controls.Common.Commands;


namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// Accepts every node model that is not a level, and a level only when its Visible flag is set.
    /// </summary>
    class BILevelsTreeFilter : ITreeViewFilter
    {
        public bool Accept(object parentNodeModel, object currentNodeModel)
        {
            if (currentNodeModel is ILevelInfo)
            {
                ILevelInfo levelInfo = currentNodeModel as ILevelInfo;
                return levelInfo.Visible;
            }
            return true;
        }
    }

    /// <summary>
    /// Level列表控件类
    /// </summary>
    public class LevelListCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Set by ModelToUI. CreateLevel and GetCommandState read it.
        /// </summary>
        private IDimInfo dimInfo = null;

        /// <summary>
        /// Drives the Delete state. tvLevels_AfterSelect updates it only when a different level is
        /// selected, and DeleteLevel clears it when no current node is left.
        /// </summary>
        private ILevelInfo _LastSelectedLevelInfo = null;

        /// <summary>
        /// Runs from the constructor after InitializeComponent, so it checks the designer's toolbar
        /// state. If the toolbar is disabled or hidden, neither the context menu nor the toolbar
        /// gets any commands.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            if (!this.toolStrip1.Enabled)
                return;
            if (!this.toolStrip1.Visible)
                return;

            var container = new StudioCommandContainer();
            container.Target = this;
            container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.AddCmd());
            container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
            
            this.tvLevels.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(this.toolStrip1);
        }

        /// <summary>
        /// Returns early if the last selected level has a referenced type. When no current node
        /// remains after removal, it clears the selection and raises the event with null so
        /// listeners drop the removed level.
        /// </summary>
        private void DeleteLevel()
        {
            if (IsReferencedType(_LastSelectedLevelInfo as IDateLevelInfo))
                return;

            INodeModel currentNode = this.tvLevels.CurrentNode;
            if (currentNode == null)
                return;
            // A template-bound level in a multi-selection is kept too.
            this.tvLevels.RemoveSelectedNodes(n => !IsReferencedType(n.TargetModel as IDateLevelInfo), null);
            if (this.tvLevels.CurrentNode == null)
            {
                _LastSelectedLevelInfo = null;
                OnLevelTreeNodeChanged(this, null);
            }
        }

        /// <summary>
        /// If the dialog is cancelled, nothing changes. If the template dimension is missing, this
        /// throws. Otherwise the first template level whose ReferencedType matches the choice is
        /// cloned, renamed and appended to the edited dimension.
        /// </summary>
        private void CreateLevel()
        {
            // 弹出选择注册客户类型的对话框
            ReferencedDateLevelType selectedType;

            using (SelectReferenceLevelTypeDialog dlg = new SelectReferenceLevelTypeDialog())
            {
                dlg.StartPosition = FormStartPosition.CenterScreen; // 必须放在ShowDialog的前面，否则会出现奇怪错误
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                selectedType = dlg.RefferencedType;
            }

            // 找到注册客户(日期)维模板 
            IDimInfo dimTemplate = base.Context.Engine.TryGetObject<IDimInfo>("VALRELIO.Runtime.Metadata.DateDimRegisterLevelTemplate");
            if (dimTemplate == null)
            {
                throw new Exception("日期维模板不存在！");
            }

            // 从模板找到对应的模板
            IDateLevelInfo newRegLevelInfo = (dimTemplate.LevelInfos.FirstOrDefault(l => (l as IDateLevelInfo).ReferencedType == selectedType) as IDateLevelInfo).DeepClone();
            if (newRegLevelInfo == null)
            {
                UIUtils.ShowError("创建注册粒度失败！");
                return;
            }

            // 修正名称，DWKEYName， DWValueName
            newRegLevelInfo.Name = EditorUtils.GetUniqueName(dimInfo.LevelInfos.ToArray(), newRegLevelInfo.Name);
            newRegLevelInfo.DwKey = BIHelper.GetUniqueDWKEYName(dimInfo.LevelInfos.ToArray(), newRegLevelInfo.DwKey);
            newRegLevelInfo.DwValue = BIHelper.GetUniqueDWVALUEName(dimInfo.LevelInfos.ToArray(), newRegLevelInfo.DwValue);

            // 添加到注册客户维中
            dimInfo.LevelInfos.Add(newRegLevelInfo);
        }

        #region IStudioCommandTarget Members

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Ends any pending edit in this control before the level list is changed.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    CreateLevel();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteLevel();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Add is disabled for Organism dimensions. Delete is disabled while the last selected
        /// level has a referenced type. Any other command stays Disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            CommandState state = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    state = dimInfo.DimType == DimType.Organism ? CommandState.Disabled : CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                    state = IsReferencedType(_LastSelectedLevelInfo as IDateLevelInfo) ? CommandState.Disabled : CommandState.Enabled;
                    break;
                default:
                    break;
            }
            return state;
        }

        /// <summary>
        /// True only for a non-null level whose ReferencedType is not None. A level that is not a
        /// date level arrives here as null from the as-cast, so it counts as not referenced.
        /// </summary>
        private bool IsReferencedType(IDateLevelInfo level)
        {
            return (level != null) && (level.ReferencedType != ReferencedDateLevelType.None);
        }

        #endregion

        public LevelListCtrl()
            : base()
        {
            InitializeComponent();

            InitStudioCommandContainer();
        }

        /// <summary>
        /// Ignores null args and nodes that are not levels. Selecting the same level again raises
        /// no event.
        /// </summary>
        private void tvLevels_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            if (args == null)
                return;
            ILevelInfo levelInfo = args.NodeModel.TargetModel as ILevelInfo;
            if (levelInfo == null)
                return;

            if (levelInfo != _LastSelectedLevelInfo)
            {
                _LastSelectedLevelInfo = levelInfo;
                OnLevelTreeNodeChanged(sender, levelInfo);
            }
        }

        /// <summary>
        /// A model that is not a dimension returns after the base call and leaves the previous
        /// binding in place. The handler is removed before it is added so repeated calls attach it
        /// only once. Filters are cleared and the provider and images are set before InitInput
        /// binds the tree.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            dimInfo = editorModel as IDimInfo;
            if (dimInfo == null)
                return;

            tvLevels.AfterSelect -= new TreeCtrlEventHandler(tvLevels_AfterSelect);
            tvLevels.AfterSelect += new TreeCtrlEventHandler(tvLevels_AfterSelect);

            tvLevels.ClearFilters();

            tvLevels.TreeProvider = new BILevelsTreeProvider(dimInfo);
            tvLevels.TreeProvider.Images = imageList1;

            tvLevels.InitInput(dimInfo, true);
            tvLevels.ExpandAll();
        }

        protected override TreeViewCtrl TreeView
        {
            get { return tvLevels; }
        }

        public event LevelTreeNodeChangedEventHandler LevelTreeNodeChanged;

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it forwards the sender and level
        /// unchanged, including a null level.
        /// </summary>
        private void OnLevelTreeNodeChanged(object sender, ILevelInfo levelInfo)
        {
            if (LevelTreeNodeChanged != null)
                LevelTreeNodeChanged(sender, levelInfo);
        }

        private void CreateDateLevel()
        {

        }

        private void CreateEntityLevel()
        {

        }

        /// <summary>
        /// Disposes the designer components container before the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelListCtrl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvLevels = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvLevels);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 427);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "粒度列表";
            // 
            // tvLevels
            // 
            this.tvLevels.CurrentNode = null;
            this.tvLevels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLevels.DragDropSupport = null;
            this.tvLevels.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvLevels.Location = new System.Drawing.Point(3, 42);
            this.tvLevels.MultiSelect = true;
            this.tvLevels.Name = "tvLevels";
            this.tvLevels.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvLevels.Size = new System.Drawing.Size(215, 382);
            this.tvLevels.TabIndex = 6;
            this.tvLevels.TreeProvider = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(215, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "level");
            // 
            // LevelListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "LevelListCtrl";
            this.Size = new System.Drawing.Size(221, 427);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private GroupBox groupBox1;
        private ToolStrip toolStrip1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvLevels;
        private ImageList imageList1;

    }
}
