namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    partial class DataDictPreviewCtrl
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
            this.grdDataDictItems = new DevExpress.XtraGrid.GridControl();
            this.gvDataDictItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataDictItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataDictItems)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDataDictItems
            // 
            this.grdDataDictItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDataDictItems.Location = new System.Drawing.Point(0, 0);
            this.grdDataDictItems.MainView = this.gvDataDictItems;
            this.grdDataDictItems.Name = "grdDataDictItems";
            this.grdDataDictItems.Size = new System.Drawing.Size(420, 260);
            this.grdDataDictItems.TabIndex = 4;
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
            this.gvDataDictItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvDataDictItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvDataDictItems.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvDataDictItems.OptionsCustomization.AllowColumnMoving = false;
            this.gvDataDictItems.OptionsCustomization.AllowFilter = false;
            this.gvDataDictItems.OptionsCustomization.AllowGroup = false;
            this.gvDataDictItems.OptionsCustomization.AllowSort = false;
            this.gvDataDictItems.OptionsSelection.MultiSelect = true;
            this.gvDataDictItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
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
            // DataDictPreviewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdDataDictItems);
            this.Name = "DataDictPreviewCtrl";
            this.Size = new System.Drawing.Size(420, 260);
            ((System.ComponentModel.ISupportInitialize)(this.grdDataDictItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataDictItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdDataDictItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDataDictItems;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolAlias;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDesc;
    }
}
