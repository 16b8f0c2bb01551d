namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class LookupFieldPropertyCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblI18n;
        private System.Windows.Forms.CheckBox chkI18n;
        private System.Windows.Forms.Label lblRefPage;
        private System.Windows.Forms.Label lblInParams;
        private LookupParamsCtrl inParamsCtrl;
        private LookupParamsCtrl outParamsCtrl;
        private System.Windows.Forms.Label lblOutParams;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor mseLookupPage;
        private System.Windows.Forms.Label lblPkField;
        private System.Windows.Forms.Label lblDisplayField;
        private System.Windows.Forms.ComboBox combDisplayField;
        private System.Windows.Forms.ComboBox cBoxPkField;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbEditable;
        private System.Windows.Forms.Panel pParams;
        private System.Windows.Forms.Panel pFieldsBind;
        private FieldLabelPropertyCtrl fieldLabelPropertyCtrl1;
        private InputFieldPropertyCtrl inputFieldPropertyCtrl1;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox txtDialogHeight;
        private System.Windows.Forms.Label lblLabelWidth;
        private System.Windows.Forms.Label label1;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox txtDialogWidth;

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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblI18n = new System.Windows.Forms.Label();
            this.chkI18n = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbEditable = new System.Windows.Forms.CheckBox();
            this.pParams = new System.Windows.Forms.Panel();
            this.lblInParams = new System.Windows.Forms.Label();
            this.inParamsCtrl = new VALRELIO.Studio.Controls.Editor.Page.LookupParamsCtrl();
            this.lblOutParams = new System.Windows.Forms.Label();
            this.outParamsCtrl = new VALRELIO.Studio.Controls.Editor.Page.LookupParamsCtrl();
            this.pFieldsBind = new System.Windows.Forms.Panel();
            this.lblDisplayField = new System.Windows.Forms.Label();
            this.combDisplayField = new System.Windows.Forms.ComboBox();
            this.lblPkField = new System.Windows.Forms.Label();
            this.cBoxPkField = new System.Windows.Forms.ComboBox();
            this.lblRefPage = new System.Windows.Forms.Label();
            this.mseLookupPage = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.fieldLabelPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.FieldLabelPropertyCtrl();
            this.inputFieldPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.InputFieldPropertyCtrl();
            this.lblLabelWidth = new System.Windows.Forms.Label();
            this.txtDialogHeight = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDialogWidth = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.pParams.SuspendLayout();
            this.pFieldsBind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDialogHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDialogWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblI18n, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.chkI18n, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.label3, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.cbEditable, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.pParams, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.pFieldsBind, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.lblRefPage, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.mseLookupPage, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.fieldLabelPropertyCtrl1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.inputFieldPropertyCtrl1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtDialogHeight, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.lblLabelWidth, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.txtDialogWidth, 1, 8);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 10;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(425, 542);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblI18n
            // 
            this.lblI18n.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblI18n.AutoSize = true;
            this.lblI18n.Location = new System.Drawing.Point(3, 430);
            this.lblI18n.Name = "lblI18n";
            this.lblI18n.Size = new System.Drawing.Size(71, 12);
            this.lblI18n.TabIndex = 6;
            this.lblI18n.Text = "支持多语言:";
            // 
            // chkI18n
            // 
            this.chkI18n.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkI18n.AutoSize = true;
            this.chkI18n.Location = new System.Drawing.Point(83, 429);
            this.chkI18n.Name = "chkI18n";
            this.chkI18n.Size = new System.Drawing.Size(15, 14);
            this.chkI18n.TabIndex = 7;
            this.chkI18n.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 459);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "允许编辑:";
            // 
            // cbEditable
            // 
            this.cbEditable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEditable.AutoSize = true;
            this.cbEditable.Location = new System.Drawing.Point(83, 458);
            this.cbEditable.Name = "cbEditable";
            this.cbEditable.Size = new System.Drawing.Size(15, 14);
            this.cbEditable.TabIndex = 32;
            this.cbEditable.UseVisualStyleBackColor = true;
            // 
            // pParams
            // 
            this.tableLayoutPanel.SetColumnSpan(this.pParams, 2);
            this.pParams.Controls.Add(this.lblInParams);
            this.pParams.Controls.Add(this.inParamsCtrl);
            this.pParams.Controls.Add(this.lblOutParams);
            this.pParams.Controls.Add(this.outParamsCtrl);
            this.pParams.Location = new System.Drawing.Point(0, 308);
            this.pParams.Margin = new System.Windows.Forms.Padding(0);
            this.pParams.Name = "pParams";
            this.pParams.Size = new System.Drawing.Size(389, 56);
            this.pParams.TabIndex = 33;
            // 
            // lblInParams
            // 
            this.lblInParams.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInParams.AutoSize = true;
            this.lblInParams.Location = new System.Drawing.Point(3, 34);
            this.lblInParams.Name = "lblInParams";
            this.lblInParams.Size = new System.Drawing.Size(71, 12);
            this.lblInParams.TabIndex = 10;
            this.lblInParams.Text = "返回值绑定:";
            // 
            // inParamsCtrl
            // 
            this.inParamsCtrl.Context = null;
            this.inParamsCtrl.DataItem = null;
            this.inParamsCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.inParamsCtrl.IsReadOnlyMode = false;
            this.inParamsCtrl.Location = new System.Drawing.Point(80, 28);
            this.inParamsCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.inParamsCtrl.Name = "inParamsCtrl";
            this.inParamsCtrl.PageLookup = null;
            this.inParamsCtrl.ParameterInOut = VALRELIO.Studio.Controls.Editor.Page.ParameterInOut.In;
            this.inParamsCtrl.Size = new System.Drawing.Size(244, 28);
            this.inParamsCtrl.TabIndex = 11;
            // 
            // lblOutParams
            // 
            this.lblOutParams.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOutParams.AutoSize = true;
            this.lblOutParams.Location = new System.Drawing.Point(3, 9);
            this.lblOutParams.Name = "lblOutParams";
            this.lblOutParams.Size = new System.Drawing.Size(71, 12);
            this.lblOutParams.TabIndex = 12;
            this.lblOutParams.Text = "参数值绑定:";
            // 
            // outParamsCtrl
            // 
            this.outParamsCtrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outParamsCtrl.Context = null;
            this.outParamsCtrl.DataItem = null;
            this.outParamsCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.outParamsCtrl.IsReadOnlyMode = false;
            this.outParamsCtrl.Location = new System.Drawing.Point(80, 2);
            this.outParamsCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outParamsCtrl.Name = "outParamsCtrl";
            this.outParamsCtrl.PageLookup = null;
            this.outParamsCtrl.ParameterInOut = VALRELIO.Studio.Controls.Editor.Page.ParameterInOut.In;
            this.outParamsCtrl.Size = new System.Drawing.Size(244, 28);
            this.outParamsCtrl.TabIndex = 13;
            // 
            // pFieldsBind
            // 
            this.tableLayoutPanel.SetColumnSpan(this.pFieldsBind, 2);
            this.pFieldsBind.Controls.Add(this.lblDisplayField);
            this.pFieldsBind.Controls.Add(this.combDisplayField);
            this.pFieldsBind.Controls.Add(this.lblPkField);
            this.pFieldsBind.Controls.Add(this.cBoxPkField);
            this.pFieldsBind.Location = new System.Drawing.Point(0, 364);
            this.pFieldsBind.Margin = new System.Windows.Forms.Padding(0);
            this.pFieldsBind.Name = "pFieldsBind";
            this.pFieldsBind.Size = new System.Drawing.Size(389, 56);
            this.pFieldsBind.TabIndex = 34;
            // 
            // lblDisplayField
            // 
            this.lblDisplayField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisplayField.AutoSize = true;
            this.lblDisplayField.Location = new System.Drawing.Point(3, 36);
            this.lblDisplayField.Name = "lblDisplayField";
            this.lblDisplayField.Size = new System.Drawing.Size(59, 12);
            this.lblDisplayField.TabIndex = 16;
            this.lblDisplayField.Text = "显示字段:";
            // 
            // combDisplayField
            // 
            this.combDisplayField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combDisplayField.FormattingEnabled = true;
            this.combDisplayField.Location = new System.Drawing.Point(83, 32);
            this.combDisplayField.Name = "combDisplayField";
            this.combDisplayField.Size = new System.Drawing.Size(210, 20);
            this.combDisplayField.TabIndex = 18;
            // 
            // lblPkField
            // 
            this.lblPkField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPkField.AutoSize = true;
            this.lblPkField.Location = new System.Drawing.Point(3, 12);
            this.lblPkField.Name = "lblPkField";
            this.lblPkField.Size = new System.Drawing.Size(59, 12);
            this.lblPkField.TabIndex = 15;
            this.lblPkField.Text = "编码字段:";
            // 
            // cBoxPkField
            // 
            this.cBoxPkField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPkField.FormattingEnabled = true;
            this.cBoxPkField.Location = new System.Drawing.Point(83, 6);
            this.cBoxPkField.Name = "cBoxPkField";
            this.cBoxPkField.Size = new System.Drawing.Size(210, 20);
            this.cBoxPkField.TabIndex = 30;
            // 
            // lblRefPage
            // 
            this.lblRefPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefPage.AutoSize = true;
            this.lblRefPage.Location = new System.Drawing.Point(3, 288);
            this.lblRefPage.Name = "lblRefPage";
            this.lblRefPage.Size = new System.Drawing.Size(59, 12);
            this.lblRefPage.TabIndex = 8;
            this.lblRefPage.Text = "参照页面:";
            // 
            // mseLookupPage
            // 
            this.mseLookupPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mseLookupPage.BindingField = null;
            this.mseLookupPage.BindingObject = null;
            this.mseLookupPage.Context = null;
            this.mseLookupPage.DefaultFilterString = null;
            this.mseLookupPage.Filter = null;
            this.mseLookupPage.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mseLookupPage.IsReadOnlyMode = false;
            this.mseLookupPage.Location = new System.Drawing.Point(80, 282);
            this.mseLookupPage.Margin = new System.Windows.Forms.Padding(0);
            this.mseLookupPage.MetadataType = null;
            this.mseLookupPage.Name = "mseLookupPage";
            this.mseLookupPage.OnlySelect = false;
            this.mseLookupPage.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.mseLookupPage.Size = new System.Drawing.Size(240, 23);
            this.mseLookupPage.TabIndex = 14;
            // 
            // fieldLabelPropertyCtrl1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.fieldLabelPropertyCtrl1, 2);
            this.fieldLabelPropertyCtrl1.Context = null;
            this.fieldLabelPropertyCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.fieldLabelPropertyCtrl1.IsReadOnlyMode = false;
            this.fieldLabelPropertyCtrl1.Location = new System.Drawing.Point(0, 0);
            this.fieldLabelPropertyCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.fieldLabelPropertyCtrl1.Name = "fieldLabelPropertyCtrl1";
            this.fieldLabelPropertyCtrl1.Size = new System.Drawing.Size(389, 168);
            this.fieldLabelPropertyCtrl1.TabIndex = 35;
            // 
            // inputFieldPropertyCtrl1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.inputFieldPropertyCtrl1, 2);
            this.inputFieldPropertyCtrl1.Context = null;
            this.inputFieldPropertyCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.inputFieldPropertyCtrl1.IsReadOnlyMode = false;
            this.inputFieldPropertyCtrl1.Location = new System.Drawing.Point(0, 168);
            this.inputFieldPropertyCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.inputFieldPropertyCtrl1.Name = "inputFieldPropertyCtrl1";
            this.inputFieldPropertyCtrl1.Size = new System.Drawing.Size(389, 112);
            this.inputFieldPropertyCtrl1.TabIndex = 36;
            // 
            // lblLabelWidth
            // 
            this.lblLabelWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLabelWidth.AutoSize = true;
            this.lblLabelWidth.Location = new System.Drawing.Point(3, 487);
            this.lblLabelWidth.Name = "lblLabelWidth";
            this.lblLabelWidth.Size = new System.Drawing.Size(59, 12);
            this.lblLabelWidth.TabIndex = 37;
            this.lblLabelWidth.Text = "弹窗高度:";
            // 
            // txtDialogHeight
            // 
            this.txtDialogHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDialogHeight.CountDot = 0;
            this.txtDialogHeight.EnableValidMinMaxValue = false;
            this.txtDialogHeight.Location = new System.Drawing.Point(83, 482);
            this.txtDialogHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtDialogHeight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDialogHeight.Name = "txtDialogHeight";
            this.txtDialogHeight.Size = new System.Drawing.Size(210, 21);
            this.txtDialogHeight.TabIndex = 38;
            this.txtDialogHeight.Text = "0";
            this.txtDialogHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 515);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "弹窗宽度:";
            // 
            // txtDialogWidth
            // 
            this.txtDialogWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDialogWidth.CountDot = 0;
            this.txtDialogWidth.EnableValidMinMaxValue = false;
            this.txtDialogWidth.Location = new System.Drawing.Point(83, 510);
            this.txtDialogWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtDialogWidth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDialogWidth.Name = "txtDialogWidth";
            this.txtDialogWidth.Size = new System.Drawing.Size(210, 21);
            this.txtDialogWidth.TabIndex = 38;
            this.txtDialogWidth.Text = "0";
            this.txtDialogWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // LookupFieldPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "LookupFieldPropertyCtrl";
            this.Size = new System.Drawing.Size(425, 542);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.pParams.ResumeLayout(false);
            this.pParams.PerformLayout();
            this.pFieldsBind.ResumeLayout(false);
            this.pFieldsBind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDialogHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDialogWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
