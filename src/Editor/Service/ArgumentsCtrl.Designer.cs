namespace VALRELIO.Studio.Controls.Editor.Service
{
    partial class ArgumentsCtrl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArgumentsCtrl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdArguments = new DevExpress.XtraGrid.GridControl();
            this.gvArguments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsEnums = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArguments)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdArguments);
            this.groupBox1.Controls.Add(this.tsEnums);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // grdArguments
            // 
            resources.ApplyResources(this.grdArguments, "grdArguments");
            this.grdArguments.MainView = this.gvArguments;
            this.grdArguments.Name = "grdArguments";
            this.grdArguments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArguments});
            // 
            // gvArguments
            // 
            this.gvArguments.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvArguments.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvArguments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colDataType,
            this.colIsMany,
            this.colAlias,
            this.colDescription});
            this.gvArguments.GridControl = this.grdArguments;
            this.gvArguments.Name = "gvArguments";
            this.gvArguments.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvArguments.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvArguments.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvArguments.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvArguments.OptionsCustomization.AllowColumnMoving = false;
            this.gvArguments.OptionsCustomization.AllowFilter = false;
            this.gvArguments.OptionsCustomization.AllowGroup = false;
            this.gvArguments.OptionsCustomization.AllowSort = false;
            this.gvArguments.OptionsMenu.EnableColumnMenu = false;
            this.gvArguments.OptionsMenu.EnableFooterMenu = false;
            this.gvArguments.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvArguments.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvArguments.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvArguments.OptionsSelection.MultiSelect = true;
            this.gvArguments.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvArguments.OptionsView.ShowDetailButtons = false;
            this.gvArguments.OptionsView.ShowGroupPanel = false;
            this.gvArguments.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            // 
            // colDataType
            // 
            resources.ApplyResources(this.colDataType, "colDataType");
            this.colDataType.FieldName = "DataType";
            this.colDataType.Name = "colDataType";
            // 
            // colIsMany
            // 
            resources.ApplyResources(this.colIsMany, "colIsMany");
            this.colIsMany.FieldName = "DataType.IsCollection";
            this.colIsMany.Name = "colIsMany";
            this.colIsMany.OptionsColumn.FixedWidth = true;
            // 
            // colAlias
            // 
            resources.ApplyResources(this.colAlias, "colAlias");
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.OptionsColumn.FixedWidth = true;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // tsEnums
            // 
            resources.ApplyResources(this.tsEnums, "tsEnums");
            this.tsEnums.Name = "tsEnums";
            // 
            // ArgumentsCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ArgumentsCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArguments)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grdArguments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArguments;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private System.Windows.Forms.ToolStrip tsEnums;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMany;
    }
}
