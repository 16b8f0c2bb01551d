using VALRELIO.Studio.Controls;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    partial class StringLengthRuleCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox cBox_OutofRange;
        private System.Windows.Forms.TextBox tBox_RangeTips;
        private System.Windows.Forms.ComboBox comboBox_Upper;
        private System.Windows.Forms.ComboBox comboBox_Lower;
        private System.Windows.Forms.TextBox tBox_upper;
        private System.Windows.Forms.TextBox tBox_lower;
        private System.Windows.Forms.Label label4;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mLan_Prompt;
        private System.Windows.Forms.Label lbl_RuleCustomName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tBox_lower = new System.Windows.Forms.TextBox();
            this.comboBox_Lower = new System.Windows.Forms.ComboBox();
            this.tBox_upper = new System.Windows.Forms.TextBox();
            this.comboBox_Upper = new System.Windows.Forms.ComboBox();
            this.cBox_OutofRange = new System.Windows.Forms.CheckBox();
            this.lbl_RuleCustomName = new System.Windows.Forms.Label();
            this.mLan_Prompt = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.tBox_RangeTips = new System.Windows.Forms.TextBox();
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
            this.groupBox.Size = new System.Drawing.Size(410, 228);
            this.groupBox.TabIndex = 47;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "字符串长度设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_lower, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Lower, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_upper, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Upper, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.cBox_OutofRange, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tBox_RangeTips, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 208);
            this.tableLayoutPanel1.TabIndex = 62;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "长度范围:";
            // 
            // tBox_lower
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_lower, 2);
            this.tBox_lower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_lower.Location = new System.Drawing.Point(96, 11);
            this.tBox_lower.Name = "tBox_lower";
            this.tBox_lower.Size = new System.Drawing.Size(178, 21);
            this.tBox_lower.TabIndex = 47;
            this.tBox_lower.Text = "0";
            this.tBox_lower.TextChanged += new System.EventHandler(this.tBox_lower_TextChanged);
            // 
            // comboBox_Lower
            // 
            this.comboBox_Lower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Lower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Lower.FormattingEnabled = true;
            this.comboBox_Lower.Items.AddRange(new object[] {
            "包含边界",
            "不含边界",
            "忽略边界"});
            this.comboBox_Lower.Location = new System.Drawing.Point(295, 11);
            this.comboBox_Lower.Name = "comboBox_Lower";
            this.comboBox_Lower.Size = new System.Drawing.Size(86, 20);
            this.comboBox_Lower.TabIndex = 50;
            this.comboBox_Lower.SelectedIndexChanged += new System.EventHandler(this.comboBox_Lower_SelectedIndexChanged);
            // 
            // tBox_upper
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_upper, 2);
            this.tBox_upper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_upper.Location = new System.Drawing.Point(96, 45);
            this.tBox_upper.Name = "tBox_upper";
            this.tBox_upper.Size = new System.Drawing.Size(178, 21);
            this.tBox_upper.TabIndex = 49;
            this.tBox_upper.Text = "1";
            this.tBox_upper.TextChanged += new System.EventHandler(this.tBox_upper_TextChanged);
            // 
            // comboBox_Upper
            // 
            this.comboBox_Upper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Upper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Upper.FormattingEnabled = true;
            this.comboBox_Upper.Items.AddRange(new object[] {
            "包含边界",
            "不含边界",
            "忽略边界"});
            this.comboBox_Upper.Location = new System.Drawing.Point(295, 45);
            this.comboBox_Upper.Name = "comboBox_Upper";
            this.comboBox_Upper.Size = new System.Drawing.Size(86, 20);
            this.comboBox_Upper.TabIndex = 52;
            this.comboBox_Upper.SelectedIndexChanged += new System.EventHandler(this.comboBox_Upper_SelectedIndexChanged);
            // 
            // cBox_OutofRange
            // 
            this.cBox_OutofRange.AutoSize = true;
            this.cBox_OutofRange.Location = new System.Drawing.Point(96, 79);
            this.cBox_OutofRange.Name = "cBox_OutofRange";
            this.cBox_OutofRange.Size = new System.Drawing.Size(84, 16);
            this.cBox_OutofRange.TabIndex = 56;
            this.cBox_OutofRange.Text = "在此区间外";
            this.cBox_OutofRange.UseVisualStyleBackColor = true;
            this.cBox_OutofRange.Click += new System.EventHandler(this.cBox_OutofRange_Click);
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new System.Drawing.Point(18, 173);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new System.Drawing.Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 57;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mLan_Prompt, 4);
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLan_Prompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new System.Drawing.Point(93, 162);
            this.mLan_Prompt.Margin = new System.Windows.Forms.Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new System.Drawing.Size(291, 34);
            this.mLan_Prompt.TabIndex = 58;
            // 
            // tBox_RangeTips
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_RangeTips, 5);
            this.tBox_RangeTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_RangeTips.Enabled = false;
            this.tBox_RangeTips.Location = new System.Drawing.Point(18, 105);
            this.tBox_RangeTips.Multiline = true;
            this.tBox_RangeTips.Name = "tBox_RangeTips";
            this.tBox_RangeTips.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.tBox_RangeTips, 2);
            this.tBox_RangeTips.Size = new System.Drawing.Size(363, 54);
            this.tBox_RangeTips.TabIndex = 54;
            // 
            // StringLengthRuleCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "StringLengthRuleCtrl";
            this.Size = new System.Drawing.Size(410, 228);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
