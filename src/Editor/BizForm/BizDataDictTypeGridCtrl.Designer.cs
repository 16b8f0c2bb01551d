namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizDataDictTypeGridCtrl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BizDataDictTypeGridCtrl));
            this.grpBoxMetadata = new System.Windows.Forms.GroupBox();
            this.grdRefMetadatas = new DevExpress.XtraGrid.GridControl();
            this.gvRefMetadatas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNamespace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObjectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStripMetadatas = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.grpBoxMetadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefMetadatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRefMetadatas)).BeginInit();
            this.toolStripMetadatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxMetadata
            // 
            this.grpBoxMetadata.Controls.Add(this.grdRefMetadatas);
            this.grpBoxMetadata.Controls.Add(this.toolStripMetadatas);
            this.grpBoxMetadata.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxMetadata.Location = new System.Drawing.Point(0, 0);
            this.grpBoxMetadata.Name = "grpBoxMetadata";
            this.grpBoxMetadata.Size = new System.Drawing.Size(773, 155);
            this.grpBoxMetadata.TabIndex = 14;
            this.grpBoxMetadata.TabStop = false;
            this.grpBoxMetadata.Text = "数据字典信息";
            // 
            // grdRefMetadatas
            // 
            this.grdRefMetadatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRefMetadatas.Location = new System.Drawing.Point(3, 42);
            this.grdRefMetadatas.MainView = this.gvRefMetadatas;
            this.grdRefMetadatas.Name = "grdRefMetadatas";
            this.grdRefMetadatas.Size = new System.Drawing.Size(767, 110);
            this.grdRefMetadatas.TabIndex = 4;
            this.grdRefMetadatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRefMetadatas});
            // 
            // gvRefMetadatas
            // 
            this.gvRefMetadatas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTitle,
            this.colNamespace,
            this.colObjectType});
            this.gvRefMetadatas.GridControl = this.grdRefMetadatas;
            this.gvRefMetadatas.Name = "gvRefMetadatas";
            this.gvRefMetadatas.OptionsView.ShowDetailButtons = false;
            this.gvRefMetadatas.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvRefMetadatas.OptionsView.ShowGroupPanel = false;
            this.gvRefMetadatas.PaintStyleName = "WindowsXP";
            this.gvRefMetadatas.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 111;
            // 
            // colTitle
            // 
            this.colTitle.AppearanceHeader.Options.UseTextOptions = true;
            this.colTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTitle.Caption = "标题";
            this.colTitle.FieldName = "Alias";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.OptionsFilter.AllowFilter = false;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 1;
            this.colTitle.Width = 111;
            // 
            // colNamespace
            // 
            this.colNamespace.AppearanceHeader.Options.UseTextOptions = true;
            this.colNamespace.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNamespace.Caption = "命名空间";
            this.colNamespace.FieldName = "Namespace";
            this.colNamespace.Name = "colNamespace";
            this.colNamespace.OptionsColumn.AllowEdit = false;
            this.colNamespace.OptionsFilter.AllowFilter = false;
            this.colNamespace.Visible = true;
            this.colNamespace.VisibleIndex = 2;
            this.colNamespace.Width = 111;
            // 
            // colObjectType
            // 
            this.colObjectType.AppearanceCell.Options.UseTextOptions = true;
            this.colObjectType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colObjectType.AppearanceHeader.Options.UseTextOptions = true;
            this.colObjectType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colObjectType.Caption = "描述";
            this.colObjectType.FieldName = "ObjectType";
            this.colObjectType.Name = "colObjectType";
            this.colObjectType.OptionsColumn.AllowEdit = false;
            this.colObjectType.OptionsFilter.AllowFilter = false;
            this.colObjectType.Visible = true;
            this.colObjectType.VisibleIndex = 3;
            this.colObjectType.Width = 111;
            // 
            // toolStripMetadatas
            // 
            this.toolStripMetadatas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3});
            this.toolStripMetadatas.Location = new System.Drawing.Point(3, 17);
            this.toolStripMetadatas.Name = "toolStripMetadatas";
            this.toolStripMetadatas.Size = new System.Drawing.Size(767, 25);
            this.toolStripMetadatas.TabIndex = 3;
            this.toolStripMetadatas.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton3.Text = "编辑";
            // 
            // BizDataDictTypeGridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxMetadata);
            this.Name = "BizDataDictTypeGridCtrl";
            this.Size = new System.Drawing.Size(773, 150);
            this.grpBoxMetadata.ResumeLayout(false);
            this.grpBoxMetadata.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefMetadatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRefMetadatas)).EndInit();
            this.toolStripMetadatas.ResumeLayout(false);
            this.toolStripMetadatas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colNamespace;
        private DevExpress.XtraGrid.Columns.GridColumn colObjectType;
        private System.Windows.Forms.GroupBox grpBoxMetadata;
        private DevExpress.XtraGrid.GridControl grdRefMetadatas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRefMetadatas;
        private System.Windows.Forms.ToolStrip toolStripMetadatas;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
    }
}
