namespace VALRELIO.Studio.Controls.Editor.Packages
{
    partial class PackageItemsCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageItemsCtrl));
            this.gboxPackages = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbShowInModuleTree = new System.Windows.Forms.ToolStripButton();
            this.packageList = new DevExpress.XtraTreeList.TreeList();
            this.treelcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treelcVisible = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treelcAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treelcFullName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.extDataCtrl = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gboxPackages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.packageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxPackages
            // 
            this.gboxPackages.Controls.Add(this.splitContainer1);
            this.gboxPackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboxPackages.Location = new System.Drawing.Point(0, 0);
            this.gboxPackages.Name = "gboxPackages";
            this.gboxPackages.Size = new System.Drawing.Size(667, 405);
            this.gboxPackages.TabIndex = 5;
            this.gboxPackages.TabStop = false;
            this.gboxPackages.Text = "包信息维护";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip);
            this.splitContainer1.Panel1.Controls.Add(this.packageList);
            this.splitContainer1.Panel1MinSize = 300;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.extDataCtrl);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(661, 385);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 6;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowInModuleTree});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(450, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsbShowInModuleTree
            // 
            this.tsbShowInModuleTree.Image = ((System.Drawing.Image)(resources.GetObject("tsbShowInModuleTree.Image")));
            this.tsbShowInModuleTree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowInModuleTree.Name = "tsbShowInModuleTree";
            this.tsbShowInModuleTree.Size = new System.Drawing.Size(88, 22);
            this.tsbShowInModuleTree.Text = "预览模块树";
            this.tsbShowInModuleTree.Click += new System.EventHandler(this.tsbShowInModuleTree_Click);
            // 
            // packageList
            // 
            this.packageList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.packageList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treelcName,
            this.treelcVisible,
            this.treelcAlias,
            this.treelcFullName});
            this.packageList.KeyFieldName = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddView;
            this.packageList.Location = new System.Drawing.Point(0, 28);
            this.packageList.Name = "packageList";
            this.packageList.OptionsLayout.AddNewColumns = false;
            this.packageList.OptionsSelection.InvertSelection = true;
            this.packageList.ParentFieldName = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddView;
            this.packageList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.packageList.Size = new System.Drawing.Size(450, 357);
            this.packageList.TabIndex = 2;
            this.packageList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.packageList_FocusedNodeChanged);
            // 
            // treelcName
            // 
            this.treelcName.Caption = "名称";
            this.treelcName.FieldName = "Name";
            this.treelcName.Name = "treelcName";
            this.treelcName.OptionsColumn.AllowEdit = false;
            this.treelcName.OptionsColumn.ReadOnly = true;
            this.treelcName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treelcName.Visible = true;
            this.treelcName.VisibleIndex = 0;
            this.treelcName.Width = 104;
            // 
            // treelcVisible
            // 
            this.treelcVisible.Caption = "显示在模块树";
            this.treelcVisible.ColumnEdit = this.repositoryItemCheckEdit1;
            this.treelcVisible.FieldName = "ShowInModuleTree";
            this.treelcVisible.Name = "treelcVisible";
            this.treelcVisible.Visible = true;
            this.treelcVisible.VisibleIndex = 1;
            this.treelcVisible.Width = 101;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // treelcAlias
            // 
            this.treelcAlias.Caption = "别名";
            this.treelcAlias.FieldName = "Alias";
            this.treelcAlias.Name = "treelcAlias";
            this.treelcAlias.Visible = true;
            this.treelcAlias.VisibleIndex = 2;
            this.treelcAlias.Width = 117;
            // 
            // treelcFullName
            // 
            this.treelcFullName.Caption = "全名称";
            this.treelcFullName.FieldName = "FullName";
            this.treelcFullName.Name = "treelcFullName";
            this.treelcFullName.OptionsColumn.AllowEdit = false;
            this.treelcFullName.OptionsColumn.ReadOnly = true;
            this.treelcFullName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treelcFullName.Visible = true;
            this.treelcFullName.VisibleIndex = 3;
            this.treelcFullName.Width = 137;
            // 
            // extDataCtrl
            // 
            this.extDataCtrl.Context = null;
            this.extDataCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.extDataCtrl.IsReadOnlyMode = false;
            this.extDataCtrl.Location = new System.Drawing.Point(0, 0);
            this.extDataCtrl.Name = "extDataCtrl";
            this.extDataCtrl.Size = new System.Drawing.Size(210, 385);
            this.extDataCtrl.TabIndex = 0;
            // 
            // PackageItemsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboxPackages);
            this.Name = "PackageItemsCtrl";
            this.Size = new System.Drawing.Size(667, 405);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gboxPackages.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.packageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gboxPackages;
        private DevExpress.XtraTreeList.TreeList packageList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treelcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treelcAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treelcFullName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Common.ExtDataCtrl extDataCtrl;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbShowInModuleTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treelcVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
