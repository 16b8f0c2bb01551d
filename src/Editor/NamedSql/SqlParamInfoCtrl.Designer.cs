namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    partial class SqlParamInfoCtrl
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
            this.gbSqlParam = new System.Windows.Forms.GroupBox();
            this.grdSqlParam = new DevExpress.XtraGrid.GridControl();
            this.gvSqlParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSqlParamDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbDirection = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colParammeterAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParameterDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsSqlParam = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbSqlParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSqlParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSqlParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDirection)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSqlParam
            // 
            this.gbSqlParam.Controls.Add(this.grdSqlParam);
            this.gbSqlParam.Controls.Add(this.tsSqlParam);
            this.gbSqlParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSqlParam.Location = new System.Drawing.Point(0, 0);
            this.gbSqlParam.Name = "gbSqlParam";
            this.gbSqlParam.Size = new System.Drawing.Size(388, 282);
            this.gbSqlParam.TabIndex = 0;
            this.gbSqlParam.TabStop = false;
            this.gbSqlParam.Text = "参数列表";
            // 
            // grdSqlParam
            // 
            this.grdSqlParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSqlParam.Location = new System.Drawing.Point(3, 42);
            this.grdSqlParam.MainView = this.gvSqlParam;
            this.grdSqlParam.Name = "grdSqlParam";
            this.grdSqlParam.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbDirection});
            this.grdSqlParam.Size = new System.Drawing.Size(382, 237);
            this.grdSqlParam.TabIndex = 4;
            this.grdSqlParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSqlParam});
            // 
            // gvSqlParam
            // 
            this.gvSqlParam.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvSqlParam.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvSqlParam.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colSqlParamDataType,
            this.colDirection,
            this.colParammeterAlias,
            this.colParameterDescription});
            this.gvSqlParam.GridControl = this.grdSqlParam;
            this.gvSqlParam.Name = "gvSqlParam";
            this.gvSqlParam.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvSqlParam.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvSqlParam.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvSqlParam.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvSqlParam.OptionsCustomization.AllowColumnMoving = false;
            this.gvSqlParam.OptionsCustomization.AllowFilter = false;
            this.gvSqlParam.OptionsCustomization.AllowGroup = false;
            this.gvSqlParam.OptionsCustomization.AllowSort = false;
            this.gvSqlParam.OptionsMenu.EnableColumnMenu = false;
            this.gvSqlParam.OptionsMenu.EnableFooterMenu = false;
            this.gvSqlParam.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvSqlParam.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvSqlParam.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvSqlParam.OptionsSelection.MultiSelect = true;
            this.gvSqlParam.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSqlParam.OptionsView.ShowDetailButtons = false;
            this.gvSqlParam.OptionsView.ShowGroupPanel = false;
            this.gvSqlParam.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colSqlParamDataType
            // 
            this.colSqlParamDataType.Caption = "类型";
            this.colSqlParamDataType.FieldName = "ParamDataType";
            this.colSqlParamDataType.Name = "colSqlParamDataType";
            this.colSqlParamDataType.Visible = true;
            this.colSqlParamDataType.VisibleIndex = 1;
            this.colSqlParamDataType.Width = 68;
            // 
            // colDirection
            // 
            this.colDirection.Caption = "方向";
            this.colDirection.ColumnEdit = this.cbDirection;
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            this.colDirection.Visible = true;
            this.colDirection.VisibleIndex = 2;
            this.colDirection.Width = 40;
            // 
            // cbDirection
            // 
            this.cbDirection.AutoHeight = false;
            this.cbDirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDirection.DropDownRows = 3;
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colParammeterAlias
            // 
            this.colParammeterAlias.Caption = "别名";
            this.colParammeterAlias.FieldName = "Alias";
            this.colParammeterAlias.Name = "colParammeterAlias";
            this.colParammeterAlias.Visible = true;
            this.colParammeterAlias.VisibleIndex = 3;
            this.colParammeterAlias.Width = 79;
            // 
            // colParameterDescription
            // 
            this.colParameterDescription.Caption = "描述";
            this.colParameterDescription.FieldName = "Description";
            this.colParameterDescription.Name = "colParameterDescription";
            this.colParameterDescription.Visible = true;
            this.colParameterDescription.VisibleIndex = 4;
            this.colParameterDescription.Width = 81;
            // 
            // tsSqlParam
            // 
            this.tsSqlParam.Location = new System.Drawing.Point(3, 17);
            this.tsSqlParam.Name = "tsSqlParam";
            this.tsSqlParam.Size = new System.Drawing.Size(382, 25);
            this.tsSqlParam.TabIndex = 2;
            this.tsSqlParam.Text = "toolStrip1";
            // 
            // SqlParamInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSqlParam);
            this.Name = "SqlParamInfoCtrl";
            this.Size = new System.Drawing.Size(388, 282);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbSqlParam.ResumeLayout(false);
            this.gbSqlParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSqlParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSqlParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDirection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbSqlParam;
        private System.Windows.Forms.ToolStrip tsSqlParam;
        private DevExpress.XtraGrid.GridControl grdSqlParam;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSqlParam;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSqlParamDataType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbDirection;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        private DevExpress.XtraGrid.Columns.GridColumn colParammeterAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colParameterDescription;
    }
}
