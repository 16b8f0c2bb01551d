namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    partial class PageParaInfoCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsEnums;
        private DevExpress.XtraGrid.GridControl grdArguments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArguments;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMany;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comBoxInType;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageParaInfoCtrl));
            this.grdArguments = new DevExpress.XtraGrid.GridControl();
            this.gvArguments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comBoxInType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tsEnums = new System.Windows.Forms.ToolStrip();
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
            // tsEnums
            // 
            resources.ApplyResources(this.tsEnums, "tsEnums");
            this.tsEnums.Name = "tsEnums";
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
            // PageParaInfoCtrl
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
    }
}
