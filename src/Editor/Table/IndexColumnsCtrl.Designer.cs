namespace VALRELIO.Studio.Controls.Editor.Table
{
    partial class IndexColumnsCtrl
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grdColumns = new DevExpress.XtraGrid.GridControl();
            this.gvColumns = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameCBEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colSort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbColSort = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colNameCBEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbColSort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.grdColumns);
            this.groupBox3.Controls.Add(this.toolStrip2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(256, 266);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "索引数据列";
            // 
            // grdColumns
            // 
            this.grdColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdColumns.Location = new System.Drawing.Point(3, 42);
            this.grdColumns.MainView = this.gvColumns;
            this.grdColumns.Name = "grdColumns";
            this.grdColumns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colNameCBEdit,
            this.ricmbColSort});
            this.grdColumns.Size = new System.Drawing.Size(250, 221);
            this.grdColumns.TabIndex = 3;
            this.grdColumns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvColumns});
            // 
            // gvColumns
            // 
            this.gvColumns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colSort});
            this.gvColumns.GridControl = this.grdColumns;
            this.gvColumns.Name = "gvColumns";
            this.gvColumns.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvColumns.OptionsSelection.MultiSelect = true;
            this.gvColumns.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvColumns.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvColumns.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "数据列名称";
            this.colName.ColumnEdit = this.colNameCBEdit;
            this.colName.FieldName = "ColumnName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsFilter.AllowAutoFilter = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colNameCBEdit
            // 
            this.colNameCBEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colNameCBEdit.Name = "colNameCBEdit";
            this.colNameCBEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colSort
            // 
            this.colSort.Caption = "排序方式";
            this.colSort.ColumnEdit = this.ricmbColSort;
            this.colSort.FieldName = "IsAsc";
            this.colSort.Name = "colSort";
            this.colSort.Visible = true;
            this.colSort.VisibleIndex = 1;
            // 
            // ricmbColSort
            // 
            this.ricmbColSort.AutoHeight = false;
            this.ricmbColSort.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricmbColSort.Name = "ricmbColSort";
            this.ricmbColSort.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Location = new System.Drawing.Point(3, 17);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(250, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // IndexColumnsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Name = "IndexColumnsCtrl";
            this.Size = new System.Drawing.Size(256, 266);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colNameCBEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbColSort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private DevExpress.XtraGrid.GridControl grdColumns;
        private DevExpress.XtraGrid.Views.Grid.GridView gvColumns;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox colNameCBEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colSort;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricmbColSort;
    }
}
