namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    partial class StringLengthRuleCtrl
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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tBox_lower = new System.Windows.Forms.TextBox();
            this.comboBox_Lower = new System.Windows.Forms.ComboBox();
            this.tBox_upper = new System.Windows.Forms.TextBox();
            this.comboBox_Upper = new System.Windows.Forms.ComboBox();
            this.cbIsNegated = new System.Windows.Forms.CheckBox();
            this.mLan_Prompt = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lbl_RuleCustomName = new System.Windows.Forms.Label();
            this.tBox_RangeTips = new System.Windows.Forms.TextBox();
            this.lblEntity = new System.Windows.Forms.Label();
            this.cBoxPropertyName = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(430, 213);
            this.groupBox.TabIndex = 47;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "长度设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_lower, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Lower, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_upper, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Upper, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbIsNegated, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tBox_RangeTips, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblEntity, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cBoxPropertyName, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(424, 193);
            this.tableLayoutPanel1.TabIndex = 62;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "长度范围:";
            // 
            // tBox_lower
            // 
            this.tBox_lower.Location = new System.Drawing.Point(83, 31);
            this.tBox_lower.Name = "tBox_lower";
            this.tBox_lower.Size = new System.Drawing.Size(180, 21);
            this.tBox_lower.TabIndex = 47;
            this.tBox_lower.Text = "0";
            // 
            // comboBox_Lower
            // 
            this.comboBox_Lower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Lower.FormattingEnabled = true;
            this.comboBox_Lower.Items.AddRange(new object[] {
            "忽略边界",
            "包含边界",
            "不含边界"});
            this.comboBox_Lower.Location = new System.Drawing.Point(269, 31);
            this.comboBox_Lower.Name = "comboBox_Lower";
            this.comboBox_Lower.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Lower.TabIndex = 50;
            // 
            // tBox_upper
            // 
            this.tBox_upper.Location = new System.Drawing.Point(83, 59);
            this.tBox_upper.Name = "tBox_upper";
            this.tBox_upper.Size = new System.Drawing.Size(180, 21);
            this.tBox_upper.TabIndex = 49;
            this.tBox_upper.Text = "1";
            // 
            // comboBox_Upper
            // 
            this.comboBox_Upper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Upper.FormattingEnabled = true;
            this.comboBox_Upper.Items.AddRange(new object[] {
            "忽略边界",
            "包含边界",
            "不含边界"});
            this.comboBox_Upper.Location = new System.Drawing.Point(269, 59);
            this.comboBox_Upper.Name = "comboBox_Upper";
            this.comboBox_Upper.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Upper.TabIndex = 52;
            // 
            // cbIsNegated
            // 
            this.cbIsNegated.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIsNegated.AutoSize = true;
            this.cbIsNegated.Location = new System.Drawing.Point(83, 90);
            this.cbIsNegated.Name = "cbIsNegated";
            this.cbIsNegated.Size = new System.Drawing.Size(84, 16);
            this.cbIsNegated.TabIndex = 56;
            this.cbIsNegated.Text = "在此区间外";
            this.cbIsNegated.UseVisualStyleBackColor = true;
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mLan_Prompt.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mLan_Prompt, 2);
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new System.Drawing.Point(80, 161);
            this.mLan_Prompt.Margin = new System.Windows.Forms.Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new System.Drawing.Size(314, 24);
            this.mLan_Prompt.TabIndex = 58;
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new System.Drawing.Point(3, 167);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new System.Drawing.Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 57;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // tBox_RangeTips
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_RangeTips, 2);
            this.tBox_RangeTips.Enabled = false;
            this.tBox_RangeTips.Location = new System.Drawing.Point(83, 115);
            this.tBox_RangeTips.Multiline = true;
            this.tBox_RangeTips.Name = "tBox_RangeTips";
            this.tBox_RangeTips.ReadOnly = true;
            this.tBox_RangeTips.Size = new System.Drawing.Size(282, 41);
            this.tBox_RangeTips.TabIndex = 54;
            // 
            // lblEntity
            // 
            this.lblEntity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new System.Drawing.Point(3, 8);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Size = new System.Drawing.Size(59, 12);
            this.lblEntity.TabIndex = 65;
            this.lblEntity.Text = "数据字段:";
            // 
            // cBoxPropertyName
            // 
            this.cBoxPropertyName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.cBoxPropertyName, 2);
            this.cBoxPropertyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPropertyName.FormattingEnabled = true;
            this.cBoxPropertyName.Location = new System.Drawing.Point(83, 4);
            this.cBoxPropertyName.Name = "cBoxPropertyName";
            this.cBoxPropertyName.Size = new System.Drawing.Size(282, 20);
            this.cBoxPropertyName.TabIndex = 66;
            // 
            // StringLengthRuleCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "StringLengthRuleCtrl";
            this.Size = new System.Drawing.Size(430, 213);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox cbIsNegated;
        private System.Windows.Forms.TextBox tBox_RangeTips;
        private System.Windows.Forms.ComboBox comboBox_Upper;
        private System.Windows.Forms.ComboBox comboBox_Lower;
        private System.Windows.Forms.TextBox tBox_upper;
        private System.Windows.Forms.TextBox tBox_lower;
        private System.Windows.Forms.Label label4;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mLan_Prompt;
        private System.Windows.Forms.Label lbl_RuleCustomName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblEntity;
        private System.Windows.Forms.ComboBox cBoxPropertyName;
    }
}
