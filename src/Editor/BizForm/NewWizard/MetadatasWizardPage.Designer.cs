namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    partial class MetadatasWizardPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadatasWizardPage));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelectMetadata = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSetMaster = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReset = new System.Windows.Forms.ToolStripButton();
            this.grdRefMetadatas = new DevExpress.XtraGrid.GridControl();
            this.gvRefMetadatas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNamespace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObjectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMasterEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExist = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefMetadatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRefMetadatas)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbSelectMetadata,
            this.tsbRemove,
            this.toolStripSeparator2,
            this.tsbSetMaster,
            this.toolStripSeparator3,
            this.tsbReset});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(624, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSelectMetadata
            // 
            this.tsbSelectMetadata.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectMetadata.Image")));
            this.tsbSelectMetadata.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectMetadata.Name = "tsbSelectMetadata";
            this.tsbSelectMetadata.Size = new System.Drawing.Size(112, 22);
            this.tsbSelectMetadata.Text = "选择已有元数据";
            this.tsbSelectMetadata.Click += new System.EventHandler(this.tsbSelectMetadata_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = ((System.Drawing.Image)(resources.GetObject("tsbRemove.Image")));
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(52, 22);
            this.tsbRemove.Text = "移除";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSetMaster
            // 
            this.tsbSetMaster.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetMaster.Image")));
            this.tsbSetMaster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetMaster.Name = "tsbSetMaster";
            this.tsbSetMaster.Size = new System.Drawing.Size(88, 22);
            this.tsbSetMaster.Text = "设为主实体";
            this.tsbSetMaster.Click += new System.EventHandler(this.tsbSetMaster_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbReset
            // 
            this.tsbReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbReset.Image")));
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new System.Drawing.Size(52, 22);
            this.tsbReset.Text = "重置";
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            // 
            // grdRefMetadatas
            // 
            this.grdRefMetadatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRefMetadatas.Location = new System.Drawing.Point(0, 25);
            this.grdRefMetadatas.MainView = this.gvRefMetadatas;
            this.grdRefMetadatas.Name = "grdRefMetadatas";
            this.grdRefMetadatas.Size = new System.Drawing.Size(624, 432);
            this.grdRefMetadatas.TabIndex = 14;
            this.grdRefMetadatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRefMetadatas});
            // 
            // gvRefMetadatas
            // 
            this.gvRefMetadatas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAlias,
            this.colNamespace,
            this.colObjectType,
            this.colIsMasterEntity,
            this.colExist});
            this.gvRefMetadatas.GridControl = this.grdRefMetadatas;
            this.gvRefMetadatas.Name = "gvRefMetadatas";
            this.gvRefMetadatas.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvRefMetadatas.OptionsSelection.MultiSelect = true;
            this.gvRefMetadatas.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvRefMetadatas.OptionsView.ShowDetailButtons = false;
            this.gvRefMetadatas.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvRefMetadatas.OptionsView.ShowGroupPanel = false;
            this.gvRefMetadatas.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            this.gvRefMetadatas.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvRefMetadatas_CustomDrawCell);
            this.gvRefMetadatas.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvRefMetadatas_ShowingEditor);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 150;
            // 
            // colAlias
            // 
            this.colAlias.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlias.Caption = "标题";
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.OptionsFilter.AllowFilter = false;
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 1;
            this.colAlias.Width = 100;
            // 
            // colNamespace
            // 
            this.colNamespace.AppearanceHeader.Options.UseTextOptions = true;
            this.colNamespace.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNamespace.Caption = "命名空间";
            this.colNamespace.FieldName = "Namespace";
            this.colNamespace.Name = "colNamespace";
            this.colNamespace.OptionsFilter.AllowFilter = false;
            this.colNamespace.Visible = true;
            this.colNamespace.VisibleIndex = 2;
            this.colNamespace.Width = 150;
            // 
            // colObjectType
            // 
            this.colObjectType.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
            this.colObjectType.AppearanceCell.Options.UseBackColor = true;
            this.colObjectType.AppearanceCell.Options.UseTextOptions = true;
            this.colObjectType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colObjectType.AppearanceHeader.Options.UseTextOptions = true;
            this.colObjectType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colObjectType.Caption = "类型";
            this.colObjectType.FieldName = "ObjectType";
            this.colObjectType.Name = "colObjectType";
            this.colObjectType.OptionsColumn.AllowEdit = false;
            this.colObjectType.OptionsColumn.FixedWidth = true;
            this.colObjectType.OptionsFilter.AllowFilter = false;
            this.colObjectType.Visible = true;
            this.colObjectType.VisibleIndex = 3;
            this.colObjectType.Width = 80;
            // 
            // colIsMasterEntity
            // 
            this.colIsMasterEntity.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
            this.colIsMasterEntity.AppearanceCell.Options.UseBackColor = true;
            this.colIsMasterEntity.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsMasterEntity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsMasterEntity.Caption = "主实体";
            this.colIsMasterEntity.FieldName = "IsMasterEntity";
            this.colIsMasterEntity.Name = "colIsMasterEntity";
            this.colIsMasterEntity.OptionsColumn.AllowEdit = false;
            this.colIsMasterEntity.OptionsColumn.FixedWidth = true;
            this.colIsMasterEntity.OptionsFilter.AllowFilter = false;
            this.colIsMasterEntity.Visible = true;
            this.colIsMasterEntity.VisibleIndex = 4;
            this.colIsMasterEntity.Width = 70;
            // 
            // colExist
            // 
            this.colExist.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
            this.colExist.AppearanceCell.Options.UseBackColor = true;
            this.colExist.AppearanceHeader.Options.UseTextOptions = true;
            this.colExist.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExist.Caption = "已存在";
            this.colExist.FieldName = "Exist";
            this.colExist.Name = "colExist";
            this.colExist.OptionsColumn.AllowEdit = false;
            this.colExist.OptionsColumn.FixedWidth = true;
            this.colExist.OptionsFilter.AllowFilter = false;
            this.colExist.Visible = true;
            this.colExist.VisibleIndex = 5;
            this.colExist.Width = 70;
            // 
            // MetadatasWizardPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdRefMetadatas);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MetadatasWizardPage";
            this.Size = new System.Drawing.Size(624, 457);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefMetadatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRefMetadatas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbSelectMetadata;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbSetMaster;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbReset;
        private DevExpress.XtraGrid.GridControl grdRefMetadatas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRefMetadatas;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colNamespace;
        private DevExpress.XtraGrid.Columns.GridColumn colObjectType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMasterEntity;
        private DevExpress.XtraGrid.Columns.GridColumn colExist;
    }
}
