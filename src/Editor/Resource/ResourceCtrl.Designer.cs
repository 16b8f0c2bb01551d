namespace VALRELIO.Studio.Controls.Editor.Resource
{
    partial class ResourceCtrl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdResourceItems = new DevExpress.XtraGrid.GridControl();
            this.gvResourceItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsResourceItems = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResourceItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResourceItems)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdResourceItems);
            this.groupBox1.Controls.Add(this.tsResourceItems);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 248);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "资源项";
            // 
            // grdResourceItems
            // 
            this.grdResourceItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResourceItems.Location = new System.Drawing.Point(3, 42);
            this.grdResourceItems.MainView = this.gvResourceItems;
            this.grdResourceItems.Name = "grdResourceItems";
            this.grdResourceItems.Size = new System.Drawing.Size(693, 203);
            this.grdResourceItems.TabIndex = 3;
            this.grdResourceItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvResourceItems});
            // 
            // gvResourceItems
            // 
            this.gvResourceItems.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvResourceItems.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvResourceItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolName,
            this.gcolValue,
            this.gcolDesc});
            this.gvResourceItems.GridControl = this.grdResourceItems;
            this.gvResourceItems.Name = "gvResourceItems";
            this.gvResourceItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvResourceItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvResourceItems.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvResourceItems.OptionsCustomization.AllowColumnMoving = false;
            this.gvResourceItems.OptionsCustomization.AllowFilter = false;
            this.gvResourceItems.OptionsCustomization.AllowGroup = false;
            this.gvResourceItems.OptionsCustomization.AllowSort = false;
            this.gvResourceItems.OptionsSelection.MultiSelect = true;
            this.gvResourceItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvResourceItems.OptionsView.ShowDetailButtons = false;
            this.gvResourceItems.OptionsView.ShowGroupPanel = false;
            this.gvResourceItems.PaintStyleName = "WindowsXP";
            // 
            // gcolName
            // 
            this.gcolName.Caption = "名称";
            this.gcolName.FieldName = "Name";
            this.gcolName.Name = "gcolName";
            this.gcolName.Visible = true;
            this.gcolName.VisibleIndex = 0;
            this.gcolValue.Caption = "值";
            this.gcolValue.FieldName = "Value";
            this.gcolValue.Name = "gcolValue";
            this.gcolValue.Visible = true;
            this.gcolValue.VisibleIndex = 1;
            this.gcolDesc.Caption = "描述";
            this.gcolDesc.FieldName = "Description";
            this.gcolDesc.Name = "gcolDesc";
            this.gcolDesc.Visible = true;
            this.gcolDesc.VisibleIndex = 2;
            // 
            // tsResourceItems
            // 
            this.tsResourceItems.Location = new System.Drawing.Point(3, 17);
            this.tsResourceItems.Name = "tsResourceItems";
            this.tsResourceItems.Size = new System.Drawing.Size(693, 25);
            this.tsResourceItems.TabIndex = 1;
            this.tsResourceItems.Text = "toolStrip1";
            // 
            // ResourceCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ResourceCtrl";
            this.Size = new System.Drawing.Size(699, 248);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResourceItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResourceItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip tsResourceItems;
        private DevExpress.XtraGrid.GridControl grdResourceItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResourceItems;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDesc;
    }
}
