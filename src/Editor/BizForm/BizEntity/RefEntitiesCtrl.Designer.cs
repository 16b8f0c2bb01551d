namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class RefEntitiesCtrl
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

        private void InitializeComponent()
        {
            this.tsRefEntities = new System.Windows.Forms.ToolStrip();
            this.grdRefEntities = new DevExpress.XtraGrid.GridControl();
            this.gvRefEntities = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAuthControl = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefEntities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRefEntities)).BeginInit();
            this.SuspendLayout();
            // 
            // tsRefEntities
            // 
            this.tsRefEntities.Location = new System.Drawing.Point(0, 0);
            this.tsRefEntities.Name = "tsRefEntities";
            this.tsRefEntities.Size = new System.Drawing.Size(463, 25);
            this.tsRefEntities.TabIndex = 0;
            this.tsRefEntities.Text = "tsRefEntities";
            // 
            // grdRefEntities
            // 
            this.grdRefEntities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRefEntities.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.grdRefEntities.Location = new System.Drawing.Point(0, 25);
            this.grdRefEntities.MainView = this.gvRefEntities;
            this.grdRefEntities.Margin = new System.Windows.Forms.Padding(2);
            this.grdRefEntities.Name = "grdRefEntities";
            this.grdRefEntities.Size = new System.Drawing.Size(463, 184);
            this.grdRefEntities.TabIndex = 1;
            this.grdRefEntities.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRefEntities});
            // 
            // gvRefEntities
            // 
            this.gvRefEntities.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTitle,
            this.colDim,
            this.colIsAuthControl});
            this.gvRefEntities.GridControl = this.grdRefEntities;
            this.gvRefEntities.Name = "gvRefEntities";
            this.gvRefEntities.OptionsSelection.MultiSelect = true;
            this.gvRefEntities.OptionsView.ShowDetailButtons = false;
            this.gvRefEntities.OptionsView.ShowGroupPanel = false;
            this.gvRefEntities.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 70;
            // 
            // colTitle
            // 
            this.colTitle.Caption = "标题";
            this.colTitle.FieldName = "Alias";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.OptionsFilter.AllowFilter = false;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 1;
            this.colTitle.Width = 70;
            // 
            // colDim
            // 
            this.colDim.Caption = "业务维度";
            this.colDim.FieldName = "BizDimName";
            this.colDim.Name = "colDim";
            this.colDim.OptionsColumn.AllowEdit = false;
            this.colDim.OptionsFilter.AllowFilter = false;
            this.colDim.Visible = true;
            this.colDim.VisibleIndex = 2;
            this.colDim.Width = 90;
            // 
            // colIsAuthControl
            // 
            this.colIsAuthControl.Caption = "可授权";
            this.colIsAuthControl.FieldName = "IsAuthControl";
            this.colIsAuthControl.Name = "colIsAuthControl";
            this.colIsAuthControl.OptionsColumn.AllowEdit = false;
            this.colIsAuthControl.Visible = true;
            this.colIsAuthControl.VisibleIndex = 3;
            // 
            // RefEntitiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdRefEntities);
            this.Controls.Add(this.tsRefEntities);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RefEntitiesCtrl";
            this.Size = new System.Drawing.Size(463, 209);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefEntities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRefEntities)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsRefEntities;
        private DevExpress.XtraGrid.GridControl grdRefEntities;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRefEntities;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colDim;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAuthControl;
    }
}
