/*
 * Shows the result maps of one named SQL definition in a tree on the left and the selected map's
 * properties in a ResultMapInfoCtrl on the right. ModelToUI stores the INamedSqlInfo and loads it
 * into the tree, whose ResultMapProvider and image list are wired in the constructor. Toolbar
 * buttons and context-menu items come from one StudioCommandContainer that has this control as its
 * target. GetCommandState decides which commands are enabled, and ExecuteCommand dispatches to the
 * add, cut, copy, paste, delete and move methods. Deletion is refused when any selected map is
 * referenced by a select statement in the same definition. The detail panel is shown when a map is
 * selected and hidden once the tree has no nodes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.NamedSql.Commands;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;

namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    /// <summary>
    /// 结果映射处理界面
    /// </summary>
    public class ResultMapCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        #region 字段变量
        /// <summary>
        /// Passed to TreeViewUtils as the base name when adding or pasting maps, and also used as
        /// the key of the first image in imageList.
        /// </summary>
        private const string BaseName = "ResultMap";//默认基名
        /// <summary>
        /// Set by ModelToUI. AddResultMapItem, Paste and the reference check read its ResultMaps
        /// and Statements without a null check, so ModelToUI must run before any command.
        /// </summary>
        private INamedSqlInfo _namedSqlInfo = null;
        #endregion

        #region 控件声明
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox gbResultMap;
        private System.Windows.Forms.ToolStrip tsResult;
        private System.Windows.Forms.ImageList imageList;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvResultMap;
        private ResultMapInfoCtrl resultMapInfoCtrl;
        #endregion

        #region Init
        /// <summary>
        /// 结果映射处理界面.
        /// </summary>
        public ResultMapCtrl()
        {
            InitializeComponent();
            ResultMapProvider treeProvider = new ResultMapProvider();
            tvResultMap.TreeProvider = treeProvider;
            // The provider gets the image list that InitializeComponent filled from resources, so
            // node icons come from it.
            treeProvider.Images = this.imageList;
            // Selecting a node loads that node's model into the detail panel; see AfterSelect.
            tvResultMap.AfterSelect += new VALRELIO.Studio.Controls.Common.Tree.TreeCtrlEventHandler(AfterSelect);

            // Must follow InitializeComponent, because the container fills tsResult and sets the
            // tree's context menu, and both need to exist first.
            InitStudioCommandContainer();
        }

        /// <summary>
        /// 命令初始化
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            // This control is the container's IStudioCommandTarget, the interface that carries
            // ExecuteCommand and GetCommandState.
            cmdContainer.Target = this;

            cmdContainer.AddCommand(new AddResultMapItemCmd());
            cmdContainer.AddCommand(new Common.Commands.CommonCommands.CutCmd());
            cmdContainer.AddCommand(new Common.Commands.CommonCommands.CopyCmd());
            cmdContainer.AddCommand(new Common.Commands.CommonCommands.PasteCmd());
            cmdContainer.AddCommand(new Common.Commands.CommonCommands.DeleteCmd());

            cmdContainer.AddCommand(new Common.Commands.CommonCommands.MoveUpCmd());
            cmdContainer.AddCommand(new Common.Commands.CommonCommands.MoveDownCmd());

            tvResultMap.ContextMenuStrip = cmdContainer.BuildContextMenu();
            cmdContainer.BuildToolStrip(this.tsResult);
        }
        #endregion

        #region IStudioCommandTarget 成员
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId">命令ID</param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs before every command, whatever its id, so each command acts only after the
            // current edit in this control has ended.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddResultMapItem:
                    AddResultMapItem();
                    break;
                case StudioCmdID.cmdidCut:
                    // Cut is a copy followed by a delete. Delete runs only when the copy returned
                    // true. If Delete then refuses a referenced map, that map stays in the tree
                    // and is also on the clipboard.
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
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取命令状态
        /// </summary>
        /// <param name="commandId">命令ID</param>
        /// <returns>命令状态</returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddResultMapItem:
                    // Adding is always enabled, even when the tree is empty.
                    return CommandState.Enabled;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // These five commands share one state, which depends only on whether the tree
                    // has any nodes, not on what is selected.
                    return this.CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }
        #endregion

        #region 属性(命令状态属性)
        /// <summary>
        /// 复制、剪切、删除、升级、降级命令状态属性
        /// </summary>
        private CommandState CommonCmdState
        {
            get
            {
                // The getter has a side effect: each state query also shows or hides the detail
                // panel, depending on whether any node exists.
                if (this.tvResultMap.Nodes.Length > 0)
                {
                    this.resultMapInfoCtrl.Visible = true;
                    return CommandState.Enabled;
                }
                else
                {
                    this.resultMapInfoCtrl.Visible = false;
                    return CommandState.Disabled;
                }
            }
        }

        /// <summary>
        /// 粘贴命令状态属性
        /// </summary>
        private CommandState PasteCmdState
        {
            get
            {
                // Paste is enabled only when the clipboard holds data of type IResultMapInfo[].
                if (!ClipboardUtils<IResultMapInfo[]>.ContainsData())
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

        #region 命令相关方法
        /// <summary>
        /// 新建ResultMapItem
        /// </summary>
        private void AddResultMapItem()
        {
            // A new map starts with BaseName and a CLR_OBJECT complex data type. The helper
            // receives a snapshot array of the current maps together with BaseName and the current
            // culture.
            IResultMapInfo resultmaps = new ResultMapInfo();
            resultmaps.Name = BaseName;
            resultmaps.ComplexDataType = new DataType(BasicDataType.CLR_OBJECT);
            TreeViewUtils.AddNewNode(_namedSqlInfo.ResultMaps.ToArray(), this.tvResultMap, resultmaps, BaseName, Context.CurrentCulture);
        }

        /// <summary>
        /// 升级
        /// </summary>
        private void MoveUp()
        {
            this.tvResultMap.MoveUpSelectedNodes();
        }

        /// <summary>
        /// 降级
        /// </summary>
        private void MoveDown()
        {
            this.tvResultMap.MoveDownSelectedNodes();
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns>是否复制成功</returns>
        public bool Copy()
        {
            return TreeViewUtils.CopyToClipboard<IResultMapInfo>(this.tvResultMap);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public void Paste()
        {
            IResultMapInfo[] ResultMapList = ClipboardUtils<IResultMapInfo[]>.GetFromClipboard();
            // Both a null result and an empty array from the clipboard are ignored.
            if (ResultMapList != null && 0 < ResultMapList.Count())
            {
// Pasted maps go through the same helper as new ones, with a snapshot of the current maps,
// BaseName and the current culture.
TreeViewUtils.AddNodes<IResultMapInfo>(_namedSqlInfo.ResultMaps.ToArray(), this.tvResultMap, ResultMapList, BaseName, Context.CurrentCulture);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            // Removal is all or nothing: if any selected map is referenced, no selected node is
            // removed.
            if (!ResultIsMapped(tvResultMap))
            {
                tvResultMap.RemoveSelectedNodes(null, null);
                // Once the last node has been removed, the detail panel is hidden, because nothing
                // is left to edit.
                bool left = (tvResultMap.Nodes.Length> 0);
                if (!left)
                {
                    this.resultMapInfoCtrl.Visible = false;
                }
            }
        }

        /// <summary>
        /// 结果集是否被映射
        /// </summary>
        /// <param name="treeViewCtrl">树控件</param>
        /// <returns>是否被映射</returns>
        private bool ResultIsMapped(Common.Tree.TreeViewCtrl treeViewCtrl)
        {
            //迭代已选择的所有结果集，判断是否被映射
            bool isMapped = false;
            // The loop stops at the first referenced map. For example, if maps A and B are
            // selected and only A is referenced, the result is true after A is checked, and only
            // one prompt appears. With nothing selected, the loop does not run and the result is
            // false.
            INodeModel[] selectedModels = treeViewCtrl.SelectedNodes.ToArray();
            foreach (var selectedModel in selectedModels)
            {
                string resultMapName = selectedModel.Name;
                isMapped = this.ResultIsMappedByName(resultMapName);
                if (isMapped)
                {
                    break;
                }
            }
            return isMapped;
        }

        /// <summary>
        /// 结果集是否被映射
        /// </summary>
        /// <param name="name">结果映射名称</param>
        /// <returns>是否被映射</returns>
        private bool ResultIsMappedByName(string name)
        {
            bool isMapped = false;
            // Only SelectStatementInfo statements are checked, and their ResultMap must equal the
            // name exactly, case included. The prompt names only the first statement found that
            // references the map.
            foreach (IStatementInfo statement in this._namedSqlInfo.Statements)
            {
                if (statement is SelectStatementInfo)
                {
                    SelectStatementInfo selectStatement = statement as SelectStatementInfo;
                    if (!string.IsNullOrEmpty(selectStatement.ResultMap) &&
                        selectStatement.ResultMap.Equals(name))
                    {
                        UIUtils.ShowPrompt(string.Format("名称为 \"{0}\" 的结果映射已经被查询语句 \"{1}\" 所引用，无法进行删除操作。", name, selectStatement.Name));
                        isMapped = true;
                        break;
                    }
                }
            }
            return isMapped;
        }
        #endregion

        #region 树控件事件
        /// <summary>
        /// 树节点选择改变后发生
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="args">事件参数</param>
        private void AfterSelect(object sender, Common.Tree.TreeCtrlEventArgs args)
        {
            // A null target model leaves the detail panel as it is.
            IResultMapInfo resultmap = (IResultMapInfo)args.NodeModel.TargetModel;
            if (resultmap != null)
            {
                this.resultMapInfoCtrl.Visible = true;
                this.resultMapInfoCtrl.ModelToEditor(resultmap);
            }
        }
        #endregion

        #region 继承方法和属性
        protected override void ModelToUI(object editorModel)
        {
            // The model is stored before the tree loads it, so command methods can use it. The
            // cast throws InvalidCastException for a non-null model of any other type.
            _namedSqlInfo = (INamedSqlInfo)editorModel;
            EditorObject = editorModel;
            tvResultMap.InitInput(editorModel, false);
            ResetValueChangedHandler(editorModel);
        }

        /// <summary>
        /// 树控件
        /// </summary>
        protected override Common.Tree.TreeViewCtrl TreeView
        {
            // Gives the base TreeContainerBaseCtrl access to this control's tree.
            get { return this.tvResultMap; }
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
        #endregion

        #region 界面布局
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultMapCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gbResultMap = new System.Windows.Forms.GroupBox();
            this.tvResultMap = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsResult = new System.Windows.Forms.ToolStrip();
            this.resultMapInfoCtrl = new ResultMapInfoCtrl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gbResultMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gbResultMap);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.resultMapInfoCtrl);
            this.splitContainer.Size = new System.Drawing.Size(672, 501);
            this.splitContainer.SplitterDistance = 160;
            this.splitContainer.TabIndex = 0;
            // 
            // gbResultMap
            // 
            this.gbResultMap.Controls.Add(this.tvResultMap);
            this.gbResultMap.Controls.Add(this.tsResult);
            this.gbResultMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResultMap.Location = new System.Drawing.Point(0, 0);
            this.gbResultMap.Name = "gbResultMap";
            this.gbResultMap.Size = new System.Drawing.Size(160, 501);
            this.gbResultMap.TabIndex = 0;
            this.gbResultMap.TabStop = false;
            this.gbResultMap.Text = "结果映射列表";
            // 
            // tvResultMap
            // 
            this.tvResultMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvResultMap.Location = new System.Drawing.Point(3, 42);
            this.tvResultMap.MultiSelect = true;
            this.tvResultMap.Name = "tvResultMap";
            this.tvResultMap.CurrentNode = null;
            this.tvResultMap.Size = new System.Drawing.Size(154, 456);
            this.tvResultMap.TabIndex = 1;
            // 
            // tsResult
            // 
            this.tsResult.Location = new System.Drawing.Point(3, 17);
            this.tsResult.Name = "tsResult";
            this.tsResult.Size = new System.Drawing.Size(154, 25);
            this.tsResult.TabIndex = 0;
            this.tsResult.Text = "toolStrip1";
            // 
            // resultMapInfoCtrl
            // 
            this.resultMapInfoCtrl.Context = null;
            this.resultMapInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultMapInfoCtrl.Location = new System.Drawing.Point(0, 0);
            this.resultMapInfoCtrl.Name = "resultMapInfoCtrl";
            this.resultMapInfoCtrl.Size = new System.Drawing.Size(508, 501);
            this.resultMapInfoCtrl.TabIndex = 0;
            this.resultMapInfoCtrl.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, BaseName);
            // 
            // ResultMapCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ResultMapCtrl";
            this.Size = new System.Drawing.Size(672, 501);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.gbResultMap.ResumeLayout(false);
            this.gbResultMap.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
