namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    partial class EnumPreviewCtrl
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
            this.grdEnumItems = new DevExpress.XtraGrid.GridControl();
            this.gvEnumItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdEnumItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnumItems)).BeginInit();
            this.SuspendLayout();
            // 
            // grdEnumItems
            // 
            this.grdEnumItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEnumItems.Location = new System.Drawing.Point(0, 0);
            this.grdEnumItems.MainView = this.gvEnumItems;
            this.grdEnumItems.Name = "grdEnumItems";
            this.grdEnumItems.Size = new System.Drawing.Size(420, 260);
            this.grdEnumItems.TabIndex = 2;
            this.grdEnumItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEnumItems});
            // 
            // gvEnumItems
            // 
            this.gvEnumItems.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvEnumItems.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvEnumItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue,
            this.colAlias,
            this.colDescription});
            this.gvEnumItems.GridControl = this.grdEnumItems;
            this.gvEnumItems.Name = "gvEnumItems";
            this.gvEnumItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvEnumItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvEnumItems.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvEnumItems.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvEnumItems.OptionsCustomization.AllowColumnMoving = false;
            this.gvEnumItems.OptionsCustomization.AllowFilter = false;
            this.gvEnumItems.OptionsCustomization.AllowGroup = false;
            this.gvEnumItems.OptionsCustomization.AllowSort = false;
            this.gvEnumItems.OptionsMenu.EnableColumnMenu = false;
            this.gvEnumItems.OptionsMenu.EnableFooterMenu = false;
            this.gvEnumItems.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvEnumItems.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvEnumItems.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvEnumItems.OptionsSelection.MultiSelect = true;
            this.gvEnumItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvEnumItems.OptionsView.ShowDetailButtons = false;
            this.gvEnumItems.OptionsView.ShowGroupPanel = false;
            this.gvEnumItems.PaintStyleName = "WindowsXP";

            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.Caption = "值";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // colAlias
            // 
            this.colAlias.Caption = "别名";
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 2;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "描述";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // 
            // EnumPreviewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdEnumItems);
            this.Name = "EnumPreviewCtrl";
            this.Size = new System.Drawing.Size(420, 260);
            ((System.ComponentModel.ISupportInitialize)(this.grdEnumItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnumItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdEnumItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEnumItems;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    }
}
