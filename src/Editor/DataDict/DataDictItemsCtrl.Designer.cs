namespace VALRELIO.Studio.Controls.Editor.DataDict
{
    partial class DataDictItemsCtrl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdDataDictItems = new DevExpress.XtraGrid.GridControl();
            this.gvDataDictItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsDataDictItems = new System.Windows.Forms.ToolStrip();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.imageList1 = new System.Windows.Forms.ImageList();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataDictItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataDictItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdDataDictItems);
            this.groupBox1.Controls.Add(this.tsDataDictItems);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 248);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字典项";
            // 
            // grdDataDictItems
            // 
            this.grdDataDictItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDataDictItems.Location = new System.Drawing.Point(3, 42);
            this.grdDataDictItems.MainView = this.gvDataDictItems;
            this.grdDataDictItems.Name = "grdDataDictItems";
            this.grdDataDictItems.Size = new System.Drawing.Size(693, 203);
            this.grdDataDictItems.TabIndex = 3;
            this.grdDataDictItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDataDictItems});
            // 
            // gvDataDictItems
            // 
            this.gvDataDictItems.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvDataDictItems.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvDataDictItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolName,
            this.gcolAlias,
            this.gcolDesc});
            this.gvDataDictItems.GridControl = this.grdDataDictItems;
            this.gvDataDictItems.Name = "gvDataDictItems";
            this.gvDataDictItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataDictItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataDictItems.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvDataDictItems.OptionsCustomization.AllowColumnMoving = false;
            this.gvDataDictItems.OptionsCustomization.AllowFilter = false;
            this.gvDataDictItems.OptionsCustomization.AllowGroup = false;
            this.gvDataDictItems.OptionsCustomization.AllowSort = false;
            this.gvDataDictItems.OptionsSelection.MultiSelect = true;
            this.gvDataDictItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvDataDictItems.OptionsView.ShowDetailButtons = false;
            this.gvDataDictItems.OptionsView.ShowGroupPanel = false;
            this.gvDataDictItems.PaintStyleName = "WindowsXP";
            // 
            // gcolName
            // 
            this.gcolName.Caption = "键";
            this.gcolName.FieldName = "Name";
            this.gcolName.Name = "gcolName";
            this.gcolName.Visible = true;
            this.gcolName.VisibleIndex = 0;
            // 
            // gcolAlias
            // 
            this.gcolAlias.Caption = "值";
            this.gcolAlias.FieldName = "Alias";
            this.gcolAlias.Name = "gcolAlias";
            this.gcolAlias.Visible = true;
            this.gcolAlias.VisibleIndex = 1;
            // 
            // gcolDesc
            // 
            this.gcolDesc.Caption = "描述";
            this.gcolDesc.FieldName = "Description";
            this.gcolDesc.Name = "gcolDesc";
            this.gcolDesc.Visible = true;
            this.gcolDesc.VisibleIndex = 2;
            // 
            // tsDataDictItems
            // 
            this.tsDataDictItems.Location = new System.Drawing.Point(3, 17);
            this.tsDataDictItems.Name = "tsDataDictItems";
            this.tsDataDictItems.Size = new System.Drawing.Size(693, 25);
            this.tsDataDictItems.TabIndex = 1;
            this.tsDataDictItems.Text = "toolStrip1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DataDictItemsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DataDictItemsCtrl";
            this.Size = new System.Drawing.Size(699, 248);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataDictItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataDictItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip tsDataDictItems;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.GridControl grdDataDictItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDataDictItems;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolAlias;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDesc;
    }
}
