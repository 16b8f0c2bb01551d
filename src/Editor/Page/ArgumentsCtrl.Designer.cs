namespace VALRELIO.Studio.Controls.Editor.Page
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
            this.grdArguments = new DevExpress.XtraGrid.GridControl();
            this.gvArguments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsEnums = new System.Windows.Forms.ToolStrip();
            this.comBoxInType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxInType)).BeginInit();
            this.SuspendLayout();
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
            this.colValue,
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
            // comBoxInType
            // 
            this.comBoxInType.AutoHeight = false;
            this.comBoxInType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comBoxInType.Name = "comBoxInType";
            this.comBoxInType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            this.colDataType.FieldName = "Type";
            this.colDataType.Name = "colDataType";
            this.colDataType.ColumnEdit = this.comBoxInType;
            // 
            // colIsMany
            // 
            resources.ApplyResources(this.colIsMany, "colIsMany");
            this.colIsMany.FieldName = "IsCollection";
            this.colIsMany.Name = "colIsMany";
            this.colIsMany.OptionsColumn.FixedWidth = true;
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colAlias");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.FixedWidth = true;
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
            this.Controls.Add(this.grdArguments);
            this.Controls.Add(this.tsEnums);
            this.Name = "ArgumentsCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxInType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdArguments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArguments;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private System.Windows.Forms.ToolStrip tsEnums;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMany;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comBoxInType;
    }
}
