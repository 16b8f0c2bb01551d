namespace VALRELIO.Studio.Controls.Editor.Enumeration
{
    partial class EnumCtrl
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
            this.grdEnumItems = new DevExpress.XtraGrid.GridControl();
            this.gvEnumItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsEnumItems = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEnumItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnumItems)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdEnumItems);
            this.groupBox1.Controls.Add(this.tsEnumItems);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 248);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "枚举项";
            // 
            // grdEnumItems
            // 
            this.grdEnumItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEnumItems.Location = new System.Drawing.Point(3, 42);
            this.grdEnumItems.MainView = this.gvEnumItems;
            this.grdEnumItems.Name = "grdEnumItems";
            this.grdEnumItems.Size = new System.Drawing.Size(693, 203);
            this.grdEnumItems.TabIndex = 3;
            this.grdEnumItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEnumItems});
            // 
            // gvEnumItems
            // 
            this.gvEnumItems.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvEnumItems.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvEnumItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolName,
            this.gcolValue,
            this.gcolAlias,
            this.gcolDesc});
            this.gvEnumItems.GridControl = this.grdEnumItems;
            this.gvEnumItems.Name = "gvEnumItems";
            this.gvEnumItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvEnumItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvEnumItems.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvEnumItems.OptionsCustomization.AllowColumnMoving = false;
            this.gvEnumItems.OptionsCustomization.AllowFilter = false;
            this.gvEnumItems.OptionsCustomization.AllowGroup = false;
            this.gvEnumItems.OptionsCustomization.AllowSort = false;
            this.gvEnumItems.OptionsSelection.MultiSelect = true;
            this.gvEnumItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvEnumItems.OptionsView.ShowDetailButtons = false;
            this.gvEnumItems.OptionsView.ShowGroupPanel = false;
            this.gvEnumItems.PaintStyleName = "WindowsXP";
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
            this.gcolAlias.Caption = "别名";
            this.gcolAlias.FieldName = "Alias";
            this.gcolAlias.Name = "gcolAlias";
            this.gcolAlias.Visible = true;
            this.gcolAlias.VisibleIndex = 2;
            this.gcolDesc.Caption = "描述";
            this.gcolDesc.FieldName = "Description";
            this.gcolDesc.Name = "gcolDesc";
            this.gcolDesc.Visible = true;
            this.gcolDesc.VisibleIndex = 3;
            // 
            // tsEnumItems
            // 
            this.tsEnumItems.Location = new System.Drawing.Point(3, 17);
            this.tsEnumItems.Name = "tsEnumItems";
            this.tsEnumItems.Size = new System.Drawing.Size(693, 25);
            this.tsEnumItems.TabIndex = 1;
            this.tsEnumItems.Text = "toolStrip1";
            // 
            // EnumCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "EnumCtrl";
            this.Size = new System.Drawing.Size(699, 248);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEnumItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnumItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip tsEnumItems;
        private DevExpress.XtraGrid.GridControl grdEnumItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEnumItems;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcolAlias;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDesc;
    }
}
