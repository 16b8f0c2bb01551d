namespace VALRELIO.Studio.Controls.Common
{
    partial class ExtDataCoreCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.grdExtData = new DevExpress.XtraGrid.GridControl();
            this.gvExtData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(292, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // grdExtData
            // 
            this.grdExtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExtData.Location = new System.Drawing.Point(0, 25);
            this.grdExtData.MainView = this.gvExtData;
            this.grdExtData.Name = "grdExtData";
            this.grdExtData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.grdExtData.Size = new System.Drawing.Size(292, 242);
            this.grdExtData.TabIndex = 3;
            this.grdExtData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExtData});
            // 
            // gvExtData
            // 
            this.gvExtData.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvExtData.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvExtData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue});
            this.gvExtData.GridControl = this.grdExtData;
            this.gvExtData.Name = "gvExtData";
            this.gvExtData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvExtData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvExtData.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvExtData.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvExtData.OptionsCustomization.AllowColumnMoving = false;
            this.gvExtData.OptionsCustomization.AllowFilter = false;
            this.gvExtData.OptionsCustomization.AllowGroup = false;
            this.gvExtData.OptionsCustomization.AllowSort = false;
            this.gvExtData.OptionsMenu.EnableColumnMenu = false;
            this.gvExtData.OptionsMenu.EnableFooterMenu = false;
            this.gvExtData.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvExtData.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvExtData.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvExtData.OptionsSelection.MultiSelect = true;
            this.gvExtData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvExtData.OptionsView.RowAutoHeight = true;
            this.gvExtData.OptionsView.ShowDetailButtons = false;
            this.gvExtData.OptionsView.ShowGroupPanel = false;
            this.gvExtData.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "键";
            this.colName.FieldName = "Key";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Caption = "值";
            this.colValue.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // ExtDataCoreCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdExtData);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ExtDataForDialogCtrl";
            this.Size = new System.Drawing.Size(292, 267);
            ((System.ComponentModel.ISupportInitialize)(this.grdExtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private DevExpress.XtraGrid.GridControl grdExtData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExtData;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    }
}
