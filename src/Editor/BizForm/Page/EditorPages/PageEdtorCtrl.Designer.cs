namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class PageEdtorCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEdtorCtrl));
            this.pnlTree = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvNodes = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.cmPage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mItemPageStateSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tItemPageReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSpace1 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemMoveUP = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSpace2 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemImportField = new System.Windows.Forms.ToolStripMenuItem();
            this.tItemAddSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.tItemInsertSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSpace3 = new System.Windows.Forms.ToolStripSeparator();
            this.tItemAddyCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSpace4 = new System.Windows.Forms.ToolStripSeparator();
            this.tItemImportAction = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemImportView = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSpace5 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemImportTemplete = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemWindowViewPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPreView = new System.Windows.Forms.ToolStrip();
            this.tBtnPreview = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pnlPagePartEditor = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlClient = new System.Windows.Forms.Panel();
            this.pageStateSelectCtrl1 = new VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages.PageStateSelectCtrl();
            this.bizPageLayout1 = new VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages.BizPageLayout();
            this.splitter2 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlTree.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmPage.SuspendLayout();
            this.toolStripPreView.SuspendLayout();
            this.pnlEditor.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTree
            // 
            this.pnlTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTree.Controls.Add(this.panel1);
            this.pnlTree.Controls.Add(this.toolStripPreView);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(260, 399);
            this.pnlTree.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvNodes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 372);
            this.panel1.TabIndex = 15;
            // 
            // tvNodes
            // 
            this.tvNodes.ContextMenuStrip = this.cmPage;
            this.tvNodes.CurrentNode = null;
            this.tvNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNodes.DragDropSupport = null;
            this.tvNodes.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvNodes.Location = new System.Drawing.Point(0, 0);
            this.tvNodes.MultiSelect = false;
            this.tvNodes.Name = "tvNodes";
            this.tvNodes.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvNodes.Size = new System.Drawing.Size(258, 372);
            this.tvNodes.TabIndex = 3;
            this.tvNodes.TreeProvider = null;
            this.tvNodes.AfterSelect += new VALRELIO.Studio.Controls.Common.Tree.TreeCtrlEventHandler(this.tvNodes_AfterSelect);
            // 
            // cmPage
            // 
            this.cmPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemPageStateSet,
            this.tItemPageReset,
            this.mItemSpace1,
            this.mItemMoveUP,
            this.mItemMoveDown,
            this.mItemSpace2,
            this.mItemDel,
            this.mItemImportField,
            this.tItemAddSeparator,
            this.tItemInsertSeparator,
            this.mItemSpace3,
            this.tItemAddyCategory,
            this.mItemSpace4,
            this.tItemImportAction,
            this.mItemImportView,
            this.mItemSpace5,
            this.mItemImportTemplete,
            this.mItemWindowViewPreView});
            this.cmPage.Name = "cmGridView";
            this.cmPage.Size = new System.Drawing.Size(158, 342);
            this.cmPage.Opening += new System.ComponentModel.CancelEventHandler(this.cmPage_Opening);
            // 
            // mItemPageStateSet
            // 
            this.mItemPageStateSet.Image = ((System.Drawing.Image)(resources.GetObject("mItemPageStateSet.Image")));
            this.mItemPageStateSet.Name = "mItemPageStateSet";
            this.mItemPageStateSet.Size = new System.Drawing.Size(157, 22);
            this.mItemPageStateSet.Text = "页面状态...";
            this.mItemPageStateSet.Click += new System.EventHandler(this.mItemAddPageState_Click);
            // 
            // tItemPageReset
            // 
            this.tItemPageReset.Image = ((System.Drawing.Image)(resources.GetObject("tItemPageReset.Image")));
            this.tItemPageReset.Name = "tItemPageReset";
            this.tItemPageReset.Size = new System.Drawing.Size(157, 22);
            this.tItemPageReset.Text = "恢复默认";
            this.tItemPageReset.Click += new System.EventHandler(this.tItemPageReset_Click);
            // 
            // mItemSpace1
            // 
            this.mItemSpace1.Name = "mItemSpace1";
            this.mItemSpace1.Size = new System.Drawing.Size(154, 6);
            // 
            // mItemMoveUP
            // 
            this.mItemMoveUP.Image = ((System.Drawing.Image)(resources.GetObject("mItemMoveUP.Image")));
            this.mItemMoveUP.Name = "mItemMoveUP";
            this.mItemMoveUP.Size = new System.Drawing.Size(157, 22);
            this.mItemMoveUP.Text = "上移";
            this.mItemMoveUP.Click += new System.EventHandler(this.mItemMoveUP_Click);
            // 
            // mItemMoveDown
            // 
            this.mItemMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("mItemMoveDown.Image")));
            this.mItemMoveDown.Name = "mItemMoveDown";
            this.mItemMoveDown.Size = new System.Drawing.Size(157, 22);
            this.mItemMoveDown.Text = "下移";
            this.mItemMoveDown.Click += new System.EventHandler(this.mItemMoveDown_Click);
            // 
            // mItemSpace2
            // 
            this.mItemSpace2.Name = "mItemSpace2";
            this.mItemSpace2.Size = new System.Drawing.Size(154, 6);
            // 
            // mItemDel
            // 
            this.mItemDel.Image = ((System.Drawing.Image)(resources.GetObject("mItemDel.Image")));
            this.mItemDel.Name = "mItemDel";
            this.mItemDel.Size = new System.Drawing.Size(157, 22);
            this.mItemDel.Text = "删除";
            this.mItemDel.Click += new System.EventHandler(this.mItemDel_Click);
            // 
            // mItemImportField
            // 
            this.mItemImportField.Image = ((System.Drawing.Image)(resources.GetObject("mItemImportField.Image")));
            this.mItemImportField.Name = "mItemImportField";
            this.mItemImportField.Size = new System.Drawing.Size(157, 22);
            this.mItemImportField.Text = "导入字段...";
            this.mItemImportField.Click += new System.EventHandler(this.mItemImportField_Click);
            // 
            // tItemAddSeparator
            // 
            this.tItemAddSeparator.Image = ((System.Drawing.Image)(resources.GetObject("tItemAddSeparator.Image")));
            this.tItemAddSeparator.Name = "tItemAddSeparator";
            this.tItemAddSeparator.Size = new System.Drawing.Size(157, 22);
            this.tItemAddSeparator.Text = "新增分隔";
            this.tItemAddSeparator.Click += new System.EventHandler(this.tItemAddSeparator_Click);
            // 
            // tItemInsertSeparator
            // 
            this.tItemInsertSeparator.Image = ((System.Drawing.Image)(resources.GetObject("tItemInsertSeparator.Image")));
            this.tItemInsertSeparator.Name = "tItemInsertSeparator";
            this.tItemInsertSeparator.Size = new System.Drawing.Size(157, 22);
            this.tItemInsertSeparator.Text = "插入分隔";
            this.tItemInsertSeparator.Click += new System.EventHandler(this.tItemInsertSeparator_Click);
            // 
            // mItemSpace3
            // 
            this.mItemSpace3.Name = "mItemSpace3";
            this.mItemSpace3.Size = new System.Drawing.Size(154, 6);
            // 
            // tItemAddyCategory
            // 
            this.tItemAddyCategory.Image = ((System.Drawing.Image)(resources.GetObject("tItemAddyCategory.Image")));
            this.tItemAddyCategory.Name = "tItemAddyCategory";
            this.tItemAddyCategory.Size = new System.Drawing.Size(157, 22);
            this.tItemAddyCategory.Text = "添加分组";
            this.tItemAddyCategory.Click += new System.EventHandler(this.tItemAddyCategory_Click);
            // 
            // mItemSpace4
            // 
            this.mItemSpace4.Name = "mItemSpace4";
            this.mItemSpace4.Size = new System.Drawing.Size(154, 6);
            // 
            // tItemImportAction
            // 
            this.tItemImportAction.Image = ((System.Drawing.Image)(resources.GetObject("tItemImportAction.Image")));
            this.tItemImportAction.Name = "tItemImportAction";
            this.tItemImportAction.Size = new System.Drawing.Size(157, 22);
            this.tItemImportAction.Text = "导入系统功能...";
            this.tItemImportAction.Click += new System.EventHandler(this.tItemImportAction_Click);
            // 
            // mItemImportView
            // 
            this.mItemImportView.Image = ((System.Drawing.Image)(resources.GetObject("mItemImportView.Image")));
            this.mItemImportView.Name = "mItemImportView";
            this.mItemImportView.Size = new System.Drawing.Size(157, 22);
            this.mItemImportView.Text = "导入子表";
            this.mItemImportView.DropDownOpening += new System.EventHandler(this.tbtnImportView_DropDownOpening);
            // 
            // mItemSpace5
            // 
            this.mItemSpace5.Name = "mItemSpace5";
            this.mItemSpace5.Size = new System.Drawing.Size(154, 6);
            // 
            // mItemImportTemplete
            // 
            this.mItemImportTemplete.Image = global::VALRELIO.Studio.Controls.Properties.Resources.add2;
            this.mItemImportTemplete.Name = "mItemImportTemplete";
            this.mItemImportTemplete.Size = new System.Drawing.Size(157, 22);
            this.mItemImportTemplete.Text = "导入模板子表...";
            this.mItemImportTemplete.Click += new System.EventHandler(this.mItemImportTemplete_Click);
            // 
            // mItemWindowViewPreView
            // 
            this.mItemWindowViewPreView.Image = global::VALRELIO.Studio.Controls.Properties.Resources.Img_BizForm;
            this.mItemWindowViewPreView.Name = "mItemWindowViewPreView";
            this.mItemWindowViewPreView.Size = new System.Drawing.Size(157, 22);
            this.mItemWindowViewPreView.Text = "预览窗体";
            this.mItemWindowViewPreView.Click += new System.EventHandler(this.mItemWindowViewPreView_Click);
            // 
            // toolStripPreView
            // 
            this.toolStripPreView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtnPreview});
            this.toolStripPreView.Location = new System.Drawing.Point(0, 0);
            this.toolStripPreView.Name = "toolStripPreView";
            this.toolStripPreView.Size = new System.Drawing.Size(258, 25);
            this.toolStripPreView.TabIndex = 16;
            this.toolStripPreView.Text = "toolStrip1";
            // 
            // tBtnPreview
            // 
            this.tBtnPreview.Image = ((System.Drawing.Image)(resources.GetObject("tBtnPreview.Image")));
            this.tBtnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnPreview.Name = "tBtnPreview";
            this.tBtnPreview.Size = new System.Drawing.Size(76, 22);
            this.tBtnPreview.Text = "预览界面";
            this.tBtnPreview.Click += new System.EventHandler(this.btnPrviewNewWin_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(260, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 399);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pnlEditor
            // 
            this.pnlEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEditor.Controls.Add(this.splitter3);
            this.pnlEditor.Controls.Add(this.pnlPagePartEditor);
            this.pnlEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEditor.Location = new System.Drawing.Point(263, 0);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(359, 399);
            this.pnlEditor.TabIndex = 6;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 394);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(357, 3);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // pnlPagePartEditor
            // 
            this.pnlPagePartEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPagePartEditor.Location = new System.Drawing.Point(0, 0);
            this.pnlPagePartEditor.Name = "pnlPagePartEditor";
            this.pnlPagePartEditor.Size = new System.Drawing.Size(357, 397);
            this.pnlPagePartEditor.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Page");
            this.imageList1.Images.SetKeyName(1, "Add");
            this.imageList1.Images.SetKeyName(2, "Button");
            this.imageList1.Images.SetKeyName(3, "Cancel");
            this.imageList1.Images.SetKeyName(4, "Category");
            this.imageList1.Images.SetKeyName(5, "CheckBox");
            this.imageList1.Images.SetKeyName(6, "CheckboxGroup");
            this.imageList1.Images.SetKeyName(7, "Column");
            this.imageList1.Images.SetKeyName(8, "ComboBox");
            this.imageList1.Images.SetKeyName(9, "CustomTriggerField");
            this.imageList1.Images.SetKeyName(10, "DataDictField");
            this.imageList1.Images.SetKeyName(11, "DateField");
            this.imageList1.Images.SetKeyName(12, "Delete");
            this.imageList1.Images.SetKeyName(13, "DisplayField");
            this.imageList1.Images.SetKeyName(14, "Edit");
            this.imageList1.Images.SetKeyName(15, "EntityView");
            this.imageList1.Images.SetKeyName(16, "EnumField");
            this.imageList1.Images.SetKeyName(17, "Exit");
            this.imageList1.Images.SetKeyName(18, "Fill");
            this.imageList1.Images.SetKeyName(19, "GridView");
            this.imageList1.Images.SetKeyName(20, "HtmlEditor");
            this.imageList1.Images.SetKeyName(21, "Locate");
            this.imageList1.Images.SetKeyName(22, "LookupField");
            this.imageList1.Images.SetKeyName(23, "MoveDown");
            this.imageList1.Images.SetKeyName(24, "MoveUp");
            this.imageList1.Images.SetKeyName(25, "MultiLanguageField");
            this.imageList1.Images.SetKeyName(26, "NumberField");
            this.imageList1.Images.SetKeyName(27, "Page");
            this.imageList1.Images.SetKeyName(28, "Print");
            this.imageList1.Images.SetKeyName(29, "PrintPreview");
            this.imageList1.Images.SetKeyName(30, "RadioGroup");
            this.imageList1.Images.SetKeyName(31, "RefField");
            this.imageList1.Images.SetKeyName(32, "Refresh");
            this.imageList1.Images.SetKeyName(33, "Save");
            this.imageList1.Images.SetKeyName(34, "Search");
            this.imageList1.Images.SetKeyName(35, "Select");
            this.imageList1.Images.SetKeyName(36, "Separator");
            this.imageList1.Images.SetKeyName(37, "Spacer");
            this.imageList1.Images.SetKeyName(38, "Splitter");
            this.imageList1.Images.SetKeyName(39, "Submit");
            this.imageList1.Images.SetKeyName(40, "Text");
            this.imageList1.Images.SetKeyName(41, "TextArea");
            this.imageList1.Images.SetKeyName(42, "TextField");
            this.imageList1.Images.SetKeyName(43, "TimeField");
            this.imageList1.Images.SetKeyName(44, "ToolbarCategory");
            this.imageList1.Images.SetKeyName(45, "ToolbarSeparator");
            this.imageList1.Images.SetKeyName(46, "ToolbarTextItem");
            this.imageList1.Images.SetKeyName(47, "TreeView");
            this.imageList1.Images.SetKeyName(48, "ChartView.gif");
            this.imageList1.Images.SetKeyName(49, "CustomView.gif");
            this.imageList1.Images.SetKeyName(50, "GridView");
            this.imageList1.Images.SetKeyName(51, "QueryView");
            this.imageList1.Images.SetKeyName(52, "TabView");
            this.imageList1.Images.SetKeyName(53, "ToolBarView");
            this.imageList1.Images.SetKeyName(54, "TreeGridView");
            this.imageList1.Images.SetKeyName(55, "TreeView");
            this.imageList1.Images.SetKeyName(56, "WindowView");
            this.imageList1.Images.SetKeyName(57, "TabPage");
            // 
            // pnlClient
            // 
            this.pnlClient.AutoScroll = true;
            this.pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClient.Controls.Add(this.pageStateSelectCtrl1);
            this.pnlClient.Controls.Add(this.bizPageLayout1);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(625, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(202, 399);
            this.pnlClient.TabIndex = 9;
            // 
            // pageStateSelectCtrl1
            // 
            this.pageStateSelectCtrl1.AutoSize = true;
            this.pageStateSelectCtrl1.Context = null;
            this.pageStateSelectCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageStateSelectCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageStateSelectCtrl1.IsReadOnlyMode = false;
            this.pageStateSelectCtrl1.Location = new System.Drawing.Point(0, 293);
            this.pageStateSelectCtrl1.Name = "pageStateSelectCtrl1";
            this.pageStateSelectCtrl1.Size = new System.Drawing.Size(200, 104);
            this.pageStateSelectCtrl1.TabIndex = 0;
            // 
            // bizPageLayout1
            // 
            this.bizPageLayout1.Context = null;
            this.bizPageLayout1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bizPageLayout1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.bizPageLayout1.IsReadOnlyMode = false;
            this.bizPageLayout1.Location = new System.Drawing.Point(0, 0);
            this.bizPageLayout1.MnImportDetail = null;
            this.bizPageLayout1.Name = "bizPageLayout1";
            this.bizPageLayout1.Size = new System.Drawing.Size(200, 293);
            this.bizPageLayout1.TabIndex = 2;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(622, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 399);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            // 
            // PageEdtorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlTree);
            this.Name = "PageEdtorCtrl";
            this.Size = new System.Drawing.Size(827, 399);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlTree.ResumeLayout(false);
            this.pnlTree.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.cmPage.ResumeLayout(false);
            this.toolStripPreView.ResumeLayout(false);
            this.toolStripPreView.PerformLayout();
            this.pnlEditor.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTree;

        private System.Windows.Forms.Panel panel1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvNodes;
        private System.Windows.Forms.ToolStrip toolStripPreView;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlEditor;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmPage;
        private System.Windows.Forms.ToolStripMenuItem tItemPageReset;
        private System.Windows.Forms.ToolStripMenuItem tItemAddyCategory;
        private System.Windows.Forms.ToolStripMenuItem tItemImportAction;
        private System.Windows.Forms.ToolStripMenuItem tItemAddSeparator;

        private System.Windows.Forms.ToolStripSeparator mItemSpace2;
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ToolStripSeparator mItemSpace3;
        private System.Windows.Forms.ToolStripMenuItem mItemImportField;
        private System.Windows.Forms.ToolStripMenuItem tItemInsertSeparator;
        private System.Windows.Forms.ToolStripSeparator mItemSpace4;
        private System.Windows.Forms.ToolStripMenuItem mItemImportView;
        private System.Windows.Forms.ToolStripSeparator mItemSpace5;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel pnlPagePartEditor;
        private System.Windows.Forms.ToolStripButton tBtnPreview;
        private BizPageLayout bizPageLayout1;
        private PageStateSelectCtrl pageStateSelectCtrl1;
        private System.Windows.Forms.ToolStripMenuItem mItemImportTemplete;
        private System.Windows.Forms.ToolStripMenuItem mItemWindowViewPreView;
        private System.Windows.Forms.ToolStripMenuItem mItemPageStateSet;
        private System.Windows.Forms.ToolStripSeparator mItemSpace1;
        private System.Windows.Forms.ToolStripMenuItem mItemMoveUP;
        private System.Windows.Forms.ToolStripMenuItem mItemMoveDown;
        private System.Windows.Forms.ToolStripMenuItem mItemDel;
    }
}
