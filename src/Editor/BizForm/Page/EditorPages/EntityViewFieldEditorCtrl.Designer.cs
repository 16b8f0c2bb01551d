namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class EntityViewFieldEditorCtrl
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
            this.Label1 = new System.Windows.Forms.Label();
            this.txtEntityField = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCtrlType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAllowBlank = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbReadOnly = new System.Windows.Forms.CheckBox();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mlecFieldLabel = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.nudColSpan = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.nudRowSpan = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.inParamsCtrl = new VALRELIO.Studio.Controls.Editor.Page.LookupParamsCtrl();
            this.outParamsCtrl = new VALRELIO.Studio.Controls.Editor.Page.LookupParamsCtrl();
            this.mseLookupPage = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(18, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(47, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "绑定列:";
            // 
            // txtEntityField
            // 
            this.txtEntityField.Location = new System.Drawing.Point(19, 38);
            this.txtEntityField.Name = "txtEntityField";
            this.txtEntityField.ReadOnly = true;
            this.txtEntityField.Size = new System.Drawing.Size(176, 21);
            this.txtEntityField.TabIndex = 1;
            this.txtEntityField.Text = "单据编号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "标签:";
            // 
            // txtCtrlType
            // 
            this.txtCtrlType.Location = new System.Drawing.Point(19, 152);
            this.txtCtrlType.Name = "txtCtrlType";
            this.txtCtrlType.ReadOnly = true;
            this.txtCtrlType.Size = new System.Drawing.Size(176, 21);
            this.txtCtrlType.TabIndex = 36;
            this.txtCtrlType.Text = "文本字段";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "类型:";
            // 
            // cbAllowBlank
            // 
            this.cbAllowBlank.AutoSize = true;
            this.cbAllowBlank.Location = new System.Drawing.Point(19, 315);
            this.cbAllowBlank.Name = "cbAllowBlank";
            this.cbAllowBlank.Size = new System.Drawing.Size(72, 16);
            this.cbAllowBlank.TabIndex = 44;
            this.cbAllowBlank.Text = "允许为空";
            this.cbAllowBlank.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "横向跨格:";
            // 
            // cbReadOnly
            // 
            this.cbReadOnly.AutoSize = true;
            this.cbReadOnly.Location = new System.Drawing.Point(19, 353);
            this.cbReadOnly.Name = "cbReadOnly";
            this.cbReadOnly.Size = new System.Drawing.Size(48, 16);
            this.cbReadOnly.TabIndex = 51;
            this.cbReadOnly.Text = "只读";
            this.cbReadOnly.UseVisualStyleBackColor = true;
            // 
            // cbHidden
            // 
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(19, 392);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(48, 16);
            this.cbHidden.TabIndex = 52;
            this.cbHidden.Text = "隐藏";
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 248);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "纵向跨格:";
            // 
            // mlecFieldLabel
            // 
            this.mlecFieldLabel.BindingField = null;
            this.mlecFieldLabel.Context = null;
            this.mlecFieldLabel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecFieldLabel.IsReadOnlyMode = false;
            this.mlecFieldLabel.Location = new System.Drawing.Point(19, 95);
            this.mlecFieldLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mlecFieldLabel.MultiLine = false;
            this.mlecFieldLabel.Name = "mlecFieldLabel";
            this.mlecFieldLabel.Size = new System.Drawing.Size(176, 28);
            this.mlecFieldLabel.TabIndex = 55;
            // 
            // nudColSpan
            // 
            this.nudColSpan.CountDot = 0;
            this.nudColSpan.EnableValidMinMaxValue = false;
            this.nudColSpan.Location = new System.Drawing.Point(20, 215);
            this.nudColSpan.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudColSpan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudColSpan.Name = "nudColSpan";
            this.nudColSpan.Size = new System.Drawing.Size(175, 21);
            this.nudColSpan.TabIndex = 56;
            this.nudColSpan.Text = "1";
            this.nudColSpan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudRowSpan
            // 
            this.nudRowSpan.CountDot = 0;
            this.nudRowSpan.EnableValidMinMaxValue = false;
            this.nudRowSpan.Location = new System.Drawing.Point(19, 276);
            this.nudRowSpan.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudRowSpan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRowSpan.Name = "nudRowSpan";
            this.nudRowSpan.Size = new System.Drawing.Size(176, 21);
            this.nudRowSpan.TabIndex = 57;
            this.nudRowSpan.Text = "1";
            this.nudRowSpan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // inParamsCtrl
            // 
            this.inParamsCtrl.Context = null;
            this.inParamsCtrl.DataItem = null;
            this.inParamsCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.inParamsCtrl.IsReadOnlyMode = false;
            this.inParamsCtrl.Location = new System.Drawing.Point(19, 553);
            this.inParamsCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.inParamsCtrl.Name = "inParamsCtrl";
            this.inParamsCtrl.PageLookup = null;
            this.inParamsCtrl.ParameterInOut = VALRELIO.Studio.Controls.Editor.Page.ParameterInOut.In;
            this.inParamsCtrl.Size = new System.Drawing.Size(139, 28);
            this.inParamsCtrl.TabIndex = 58;
            // 
            // outParamsCtrl
            // 
            this.outParamsCtrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outParamsCtrl.Context = null;
            this.outParamsCtrl.DataItem = null;
            this.outParamsCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.outParamsCtrl.IsReadOnlyMode = false;
            this.outParamsCtrl.Location = new System.Drawing.Point(20, 501);
            this.outParamsCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outParamsCtrl.Name = "outParamsCtrl";
            this.outParamsCtrl.PageLookup = null;
            this.outParamsCtrl.ParameterInOut = VALRELIO.Studio.Controls.Editor.Page.ParameterInOut.Out;
            this.outParamsCtrl.Size = new System.Drawing.Size(138, 28);
            this.outParamsCtrl.TabIndex = 59;
            // 
            // mseLookupPage
            // 
            this.mseLookupPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mseLookupPage.BindingField = null;
            this.mseLookupPage.BindingObject = null;
            this.mseLookupPage.Context = null;
            this.mseLookupPage.Filter = null;
            this.mseLookupPage.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mseLookupPage.IsReadOnlyMode = false;
            this.mseLookupPage.Location = new System.Drawing.Point(20, 452);
            this.mseLookupPage.Margin = new System.Windows.Forms.Padding(0);
            this.mseLookupPage.MetadataType = null;
            this.mseLookupPage.Name = "mseLookupPage";
            this.mseLookupPage.OnlySelect = false;
            this.mseLookupPage.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.mseLookupPage.Size = new System.Drawing.Size(138, 23);
            this.mseLookupPage.TabIndex = 60;
            // 
            // EntityViewFieldEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inParamsCtrl);
            this.Controls.Add(this.outParamsCtrl);
            this.Controls.Add(this.mseLookupPage);
            this.Controls.Add(this.nudRowSpan);
            this.Controls.Add(this.nudColSpan);
            this.Controls.Add(this.mlecFieldLabel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbHidden);
            this.Controls.Add(this.cbReadOnly);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbAllowBlank);
            this.Controls.Add(this.txtCtrlType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEntityField);
            this.Controls.Add(this.Label1);
            this.Name = "EntityViewFieldEditorCtrl";
            this.Size = new System.Drawing.Size(206, 626);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox txtEntityField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCtrlType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbAllowBlank;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbReadOnly;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.Label label6;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecFieldLabel;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudColSpan;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudRowSpan;
        private VALRELIO.Studio.Controls.Editor.Page.LookupParamsCtrl inParamsCtrl;
        private VALRELIO.Studio.Controls.Editor.Page.LookupParamsCtrl outParamsCtrl;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor mseLookupPage;
    }
}
