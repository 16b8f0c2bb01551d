namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.UniqueRule
{
    partial class UniqueRulePromtCtrl
    {
        /// <summary>
        /// 设计器必需的变量。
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_RuleCustomName = new System.Windows.Forms.Label();
            this.mLan_Prompt = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(377, 46);
            this.tableLayoutPanel1.TabIndex = 63;
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new System.Drawing.Point(18, 17);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new System.Drawing.Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 59;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mLan_Prompt, 3);
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLan_Prompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new System.Drawing.Point(90, 8);
            this.mLan_Prompt.Margin = new System.Windows.Forms.Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new System.Drawing.Size(267, 30);
            this.mLan_Prompt.TabIndex = 60;
            // 
            // UniqueRulePromtCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UniqueRulePromtCtrl";
            this.Size = new System.Drawing.Size(383, 66);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mLan_Prompt;
        private System.Windows.Forms.Label lbl_RuleCustomName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    }
}
