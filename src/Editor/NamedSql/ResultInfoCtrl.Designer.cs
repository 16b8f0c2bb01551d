namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    partial class ResultInfoCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbResult;
        private System.Windows.Forms.ToolStrip toolStrip;
        private DevExpress.XtraGrid.GridControl grdResults;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResults;
        private DevExpress.XtraGrid.Columns.GridColumn colPropertyName;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbPropertyName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn colResultDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMultilingual;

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
            this.gbResult = new System.Windows.Forms.GroupBox();
            this.grdResults = new DevExpress.XtraGrid.GridControl();
            this.gvResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPropertyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbPropertyName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbColumnName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colResultDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMultilingual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPropertyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnName)).BeginInit();
            this.SuspendLayout();
            // 
            // gbResult
            // 
            this.gbResult.Controls.Add(this.grdResults);
            this.gbResult.Controls.Add(this.toolStrip);
            this.gbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResult.Location = new System.Drawing.Point(0, 0);
            this.gbResult.Name = "gbResult";
            this.gbResult.Size = new System.Drawing.Size(334, 275);
            this.gbResult.TabIndex = 0;
            this.gbResult.TabStop = false;
            this.gbResult.Text = "结果列表";
            // 
            // grdResults
            // 
            this.grdResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResults.Location = new System.Drawing.Point(3, 42);
            this.grdResults.MainView = this.gvResults;
            this.grdResults.Name = "grdResults";
            this.grdResults.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbPropertyName,
            this.cbColumnName});
            this.grdResults.Size = new System.Drawing.Size(328, 230);
            this.grdResults.TabIndex = 3;
            this.grdResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvResults});
            // 
            // gvResults
            // 
            this.gvResults.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvResults.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPropertyName,
            this.colColumnName,
            this.colResultDataType,
            this.colIsMultilingual});
            this.gvResults.GridControl = this.grdResults;
            this.gvResults.Name = "gvResults";
            this.gvResults.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvResults.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvResults.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvResults.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvResults.OptionsCustomization.AllowColumnMoving = false;
            this.gvResults.OptionsCustomization.AllowFilter = false;
            this.gvResults.OptionsCustomization.AllowGroup = false;
            this.gvResults.OptionsCustomization.AllowSort = false;
            this.gvResults.OptionsMenu.EnableColumnMenu = false;
            this.gvResults.OptionsMenu.EnableFooterMenu = false;
            this.gvResults.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvResults.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvResults.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvResults.OptionsSelection.MultiSelect = true;
            this.gvResults.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvResults.OptionsView.ShowGroupPanel = false;
            this.gvResults.PaintStyleName = "WindowsXP";
            // 
            // colPropertyName
            // 
            this.colPropertyName.Caption = "属性名称";
            this.colPropertyName.ColumnEdit = this.cbPropertyName;
            this.colPropertyName.FieldName = "PropertyName";
            this.colPropertyName.Name = "colPropertyName";
            this.colPropertyName.OptionsColumn.FixedWidth = true;
            this.colPropertyName.Visible = true;
            this.colPropertyName.VisibleIndex = 0;
            this.colPropertyName.Width = 140;
            // 
            // cbPropertyName
            // 
            this.cbPropertyName.AutoHeight = false;
            this.cbPropertyName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPropertyName.Name = "cbPropertyName";
            // 
            // colColumnName
            // 
            this.colColumnName.Caption = "字段名称";
            this.colColumnName.ColumnEdit = this.cbColumnName;
            this.colColumnName.FieldName = "ColumnName";
            this.colColumnName.Name = "colColumnName";
            this.colColumnName.Visible = true;
            this.colColumnName.VisibleIndex = 1;
            this.colColumnName.Width = 140;
            // 
            // cbColumnName
            // 
            this.cbColumnName.AutoHeight = false;
            this.cbColumnName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbColumnName.Name = "cbColumnName";
            // 
            // colResultDataType
            // 
            this.colResultDataType.Caption = "类型";
            this.colResultDataType.FieldName = "ResultDataType";
            this.colResultDataType.Name = "colResultDataType";
            this.colResultDataType.Visible = true;
            this.colResultDataType.VisibleIndex = 2;
            this.colResultDataType.Width = 140;
            // 
            // colIsMultilingual
            // 
            this.colIsMultilingual.Caption = "是否多语言";
            this.colIsMultilingual.Name = "colIsMultilingual";
            // 
            // toolStrip
            // 
            this.toolStrip.Location = new System.Drawing.Point(3, 17);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(328, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // ResultInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbResult);
            this.Name = "ResultInfoCtrl";
            this.Size = new System.Drawing.Size(334, 275);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbResult.ResumeLayout(false);
            this.gbResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPropertyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
