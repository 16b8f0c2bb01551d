namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class HyperLinkEditorDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HyperLinkEditorDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbInParams = new System.Windows.Forms.GroupBox();
            this.gdParam = new DevExpress.XtraGrid.GridControl();
            this.gvParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsInParams = new System.Windows.Forms.ToolStrip();
            this.tsBtnAddInParam = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelInParam = new System.Windows.Forms.ToolStripButton();
            this.msePage = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.plPageSize = new System.Windows.Forms.Panel();
            this.txtPageWidth = new System.Windows.Forms.NumericUpDown();
            this.txtPageHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboTarget = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUrlAddress = new System.Windows.Forms.TextBox();
            this.raBtnUrlAddress = new System.Windows.Forms.RadioButton();
            this.rabtnPageModel = new System.Windows.Forms.RadioButton();
            this.gbInParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbType)).BeginInit();
            this.tsInParams.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.plPageSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(451, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(370, 421);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbInParams
            // 
            this.gbInParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInParams.Controls.Add(this.gdParam);
            this.gbInParams.Controls.Add(this.tsInParams);
            this.gbInParams.Location = new System.Drawing.Point(5, 128);
            this.gbInParams.Name = "gbInParams";
            this.gbInParams.Size = new System.Drawing.Size(524, 276);
            this.gbInParams.TabIndex = 8;
            this.gbInParams.TabStop = false;
            this.gbInParams.Text = "输入参数";
            // 
            // gdParam
            // 
            this.gdParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdParam.Location = new System.Drawing.Point(3, 42);
            this.gdParam.MainView = this.gvParam;
            this.gdParam.Name = "gdParam";
            this.gdParam.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricmbType});
            this.gdParam.Size = new System.Drawing.Size(518, 231);
            this.gdParam.TabIndex = 3;
            this.gdParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParam});
            // 
            // gvParam
            // 
            this.gvParam.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colType,
            this.colValue});
            this.gvParam.GridControl = this.gdParam;
            this.gvParam.Name = "gvParam";
            this.gvParam.OptionsFilter.AllowFilterEditor = false;
            this.gvParam.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvParam.OptionsView.ShowGroupPanel = false;
            this.gvParam.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "参数名";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colType
            // 
            this.colType.AppearanceCell.Options.UseTextOptions = true;
            this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colType.Caption = "参数类型";
            this.colType.ColumnEdit = this.ricmbType;
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colType.OptionsFilter.AllowFilter = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            // 
            // ricmbType
            // 
            this.ricmbType.AutoHeight = false;
            this.ricmbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricmbType.Name = "ricmbType";
            this.ricmbType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colValue
            // 
            this.colValue.Caption = "参数值";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 2;
            // 
            // tsInParams
            // 
            this.tsInParams.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddInParam,
            this.tsBtnDelInParam});
            this.tsInParams.Location = new System.Drawing.Point(3, 17);
            this.tsInParams.Name = "tsInParams";
            this.tsInParams.Size = new System.Drawing.Size(518, 25);
            this.tsInParams.TabIndex = 2;
            this.tsInParams.Text = "toolStrip2";
            // 
            // tsBtnAddInParam
            // 
            this.tsBtnAddInParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAddInParam.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAddInParam.Image")));
            this.tsBtnAddInParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAddInParam.Name = "tsBtnAddInParam";
            this.tsBtnAddInParam.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAddInParam.Text = "toolStripButton2";
            this.tsBtnAddInParam.ToolTipText = "添加输入参数";
            this.tsBtnAddInParam.Click += new System.EventHandler(this.tsBtnAddInParam_Click);
            // 
            // tsBtnDelInParam
            // 
            this.tsBtnDelInParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDelInParam.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDelInParam.Image")));
            this.tsBtnDelInParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDelInParam.Name = "tsBtnDelInParam";
            this.tsBtnDelInParam.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDelInParam.Text = "toolStripButton3";
            this.tsBtnDelInParam.ToolTipText = "删除所选参数";
            this.tsBtnDelInParam.Click += new System.EventHandler(this.tsBtnDelInParam_Click);
            // 
            // msePage
            // 
            this.msePage.BindingField = null;
            this.msePage.BindingObject = null;
            this.msePage.Context = null;
            this.msePage.Filter = null;
            this.msePage.IsReadOnlyMode = false;
            this.msePage.Location = new System.Drawing.Point(106, 17);
            this.msePage.Margin = new System.Windows.Forms.Padding(0);
            this.msePage.MetadataType = null;
            this.msePage.Name = "msePage";
            this.msePage.OnlySelect = false;
            this.msePage.Size = new System.Drawing.Size(415, 28);
            this.msePage.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plPageSize);
            this.groupBox1.Controls.Add(this.comboTarget);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtUrlAddress);
            this.groupBox1.Controls.Add(this.raBtnUrlAddress);
            this.groupBox1.Controls.Add(this.rabtnPageModel);
            this.groupBox1.Controls.Add(this.msePage);
            this.groupBox1.Location = new System.Drawing.Point(5, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 114);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "页面来源";
            // 
            // plPageSize
            // 
            this.plPageSize.Controls.Add(this.txtPageWidth);
            this.plPageSize.Controls.Add(this.txtPageHeight);
            this.plPageSize.Controls.Add(this.label3);
            this.plPageSize.Controls.Add(this.label2);
            this.plPageSize.Location = new System.Drawing.Point(218, 76);
            this.plPageSize.Name = "plPageSize";
            this.plPageSize.Size = new System.Drawing.Size(300, 26);
            this.plPageSize.TabIndex = 15;
            // 
            // txtPageWidth
            // 
            this.txtPageWidth.Location = new System.Drawing.Point(217, 2);
            this.txtPageWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.txtPageWidth.Name = "txtPageWidth";
            this.txtPageWidth.Size = new System.Drawing.Size(60, 21);
            this.txtPageWidth.TabIndex = 3;
            // 
            // txtPageHeight
            // 
            this.txtPageHeight.Location = new System.Drawing.Point(68, 2);
            this.txtPageHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtPageHeight.Name = "txtPageHeight";
            this.txtPageHeight.Size = new System.Drawing.Size(60, 21);
            this.txtPageHeight.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(152, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "窗口宽度:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "窗口高度:";
            // 
            // comboTarget
            // 
            this.comboTarget.FormattingEnabled = true;
            this.comboTarget.Location = new System.Drawing.Point(106, 79);
            this.comboTarget.Name = "comboTarget";
            this.comboTarget.Size = new System.Drawing.Size(106, 20);
            this.comboTarget.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "打开方式";
            // 
            // txtUrlAddress
            // 
            this.txtUrlAddress.Location = new System.Drawing.Point(106, 49);
            this.txtUrlAddress.Name = "txtUrlAddress";
            this.txtUrlAddress.Size = new System.Drawing.Size(389, 21);
            this.txtUrlAddress.TabIndex = 12;
            // 
            // raBtnUrlAddress
            // 
            this.raBtnUrlAddress.AutoSize = true;
            this.raBtnUrlAddress.Location = new System.Drawing.Point(22, 53);
            this.raBtnUrlAddress.Name = "raBtnUrlAddress";
            this.raBtnUrlAddress.Size = new System.Drawing.Size(65, 16);
            this.raBtnUrlAddress.TabIndex = 11;
            this.raBtnUrlAddress.Text = "URL地址";
            this.raBtnUrlAddress.UseVisualStyleBackColor = true;
            this.raBtnUrlAddress.CheckedChanged += new System.EventHandler(this.rabtnPageModel_CheckedChanged);
            // 
            // rabtnPageModel
            // 
            this.rabtnPageModel.AutoSize = true;
            this.rabtnPageModel.Checked = true;
            this.rabtnPageModel.Location = new System.Drawing.Point(22, 24);
            this.rabtnPageModel.Name = "rabtnPageModel";
            this.rabtnPageModel.Size = new System.Drawing.Size(71, 16);
            this.rabtnPageModel.TabIndex = 10;
            this.rabtnPageModel.TabStop = true;
            this.rabtnPageModel.Text = "页面模型";
            this.rabtnPageModel.UseVisualStyleBackColor = true;
            this.rabtnPageModel.CheckedChanged += new System.EventHandler(this.rabtnPageModel_CheckedChanged);
            // 
            // HyperLinkEditorDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 452);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbInParams);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HyperLinkEditorDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "链接页面";
            this.gbInParams.ResumeLayout(false);
            this.gbInParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbType)).EndInit();
            this.tsInParams.ResumeLayout(false);
            this.tsInParams.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plPageSize.ResumeLayout(false);
            this.plPageSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox gbInParams;
        private System.Windows.Forms.ToolStrip tsInParams;
        private System.Windows.Forms.ToolStripButton tsBtnAddInParam;
        private System.Windows.Forms.ToolStripButton tsBtnDelInParam;
        private DevExpress.XtraGrid.GridControl gdParam;
        private DevExpress.XtraGrid.Views.Grid.GridView gvParam;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricmbType;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor msePage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.BindingList<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo> list = new System.ComponentModel.BindingList<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo>();
        private System.Collections.Generic.List<string> targetItems = new System.Collections.Generic.List<string>(new[] { string.Empty });
        private System.Windows.Forms.RadioButton raBtnUrlAddress;
        private System.Windows.Forms.RadioButton rabtnPageModel;
        private System.Windows.Forms.TextBox txtUrlAddress;
        private System.Windows.Forms.ComboBox comboTarget;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel plPageSize;
        private System.Windows.Forms.NumericUpDown txtPageWidth;
        private System.Windows.Forms.NumericUpDown txtPageHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

    }
}
