using VALRELIO.Studio.Controls.Properties;
namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class PageResourceItemCtrl
    {       /// <summary> 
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
            this.gridCss = new DevExpress.XtraGrid.GridControl();
            this.gvCss = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devCombox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tspCss = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devCombox)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCss
            // 
            this.gridCss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCss.Location = new System.Drawing.Point(0, 25);
            this.gridCss.MainView = this.gvCss;
            this.gridCss.Name = "gridCss";
            this.gridCss.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.devCombox});
            this.gridCss.Size = new System.Drawing.Size(355, 204);
            this.gridCss.TabIndex = 6;
            this.gridCss.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCss});
            // 
            // gvCss
            // 
            this.gvCss.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvCss.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvCss.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.gvCss.GridControl = this.gridCss;
            this.gvCss.Name = "gvCss";
            this.gvCss.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvCss.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvCss.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvCss.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvCss.OptionsCustomization.AllowColumnMoving = false;
            this.gvCss.OptionsCustomization.AllowFilter = false;
            this.gvCss.OptionsCustomization.AllowGroup = false;
            this.gvCss.OptionsCustomization.AllowSort = false;
            this.gvCss.OptionsMenu.EnableColumnMenu = false;
            this.gvCss.OptionsMenu.EnableFooterMenu = false;
            this.gvCss.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvCss.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvCss.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvCss.OptionsSelection.MultiSelect = true;
            this.gvCss.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvCss.OptionsView.ShowDetailButtons = false;
            this.gvCss.OptionsView.ShowGroupPanel = false;
            this.gvCss.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "文件名";
            this.colName.FieldName = "FileName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 251;
            // 
            // devCombox
            // 
            this.devCombox.AutoHeight = false;
            this.devCombox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.devCombox.Name = "devCombox";
            this.devCombox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tspCss
            // 
            this.tspCss.Location = new System.Drawing.Point(0, 0);
            this.tspCss.Name = "tspCss";
            this.tspCss.Size = new System.Drawing.Size(355, 25);
            this.tspCss.TabIndex = 5;
            this.tspCss.Text = "toolStrip1";
            // 
            // PageResourceItemCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridCss);
            this.Controls.Add(this.tspCss);
            this.Name = "PageResourceItemCtrl";
            this.Size = new System.Drawing.Size(355, 229);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devCombox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tspCss;
        private DevExpress.XtraGrid.GridControl gridCss;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCss;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox devCombox;
    }
}
