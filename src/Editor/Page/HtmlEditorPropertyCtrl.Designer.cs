namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class HtmlEditorPropertyCtrl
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.inputFieldPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.InputFieldPropertyCtrl();
            this.fieldLabelPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.FieldLabelPropertyCtrl();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudHeight = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.cbEnableSourceEdit = new System.Windows.Forms.CheckBox();
            this.lblReadOnly = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.inputFieldPropertyCtrl1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.fieldLabelPropertyCtrl1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblHeight, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.nudHeight, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.cbEnableSourceEdit, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblReadOnly, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(404, 346);
            this.tableLayoutPanel.TabIndex = 2;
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
            this.inputFieldPropertyCtrl1.TabIndex = 1;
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
            this.fieldLabelPropertyCtrl1.TabIndex = 2;
            // 
            // lblHeight
            // 
            this.lblHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(3, 288);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(35, 12);
            this.lblHeight.TabIndex = 29;
            this.lblHeight.Text = "高度:";
            // 
            // nudHeight
            // 
            this.nudHeight.CountDot = 0;
            this.nudHeight.EnableValidMinMaxValue = false;
            this.nudHeight.Location = new System.Drawing.Point(83, 283);
            this.nudHeight.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(210, 21);
            this.nudHeight.TabIndex = 30;
            this.nudHeight.Text = "0";
            this.nudHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbEnableSourceEdit
            // 
            this.cbEnableSourceEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEnableSourceEdit.AutoSize = true;
            this.cbEnableSourceEdit.Location = new System.Drawing.Point(83, 315);
            this.cbEnableSourceEdit.Name = "cbEnableSourceEdit";
            this.cbEnableSourceEdit.Size = new System.Drawing.Size(15, 14);
            this.cbEnableSourceEdit.TabIndex = 32;
            this.cbEnableSourceEdit.UseVisualStyleBackColor = true;
            // 
            // lblReadOnly
            // 
            this.lblReadOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReadOnly.AutoSize = true;
            this.lblReadOnly.Location = new System.Drawing.Point(3, 316);
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.Size = new System.Drawing.Size(59, 12);
            this.lblReadOnly.TabIndex = 31;
            this.lblReadOnly.Text = "源码编辑:";
            // 
            // HtmlEditorPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "HtmlEditorPropertyCtrl";
            this.Size = new System.Drawing.Size(404, 346);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private InputFieldPropertyCtrl inputFieldPropertyCtrl1;
        private VALRELIO.Studio.Controls.Editor.Page.FieldLabelPropertyCtrl fieldLabelPropertyCtrl1;
        private System.Windows.Forms.Label lblHeight;
        private Common.FormControl.NumberTextBox nudHeight;
        private System.Windows.Forms.CheckBox cbEnableSourceEdit;
        private System.Windows.Forms.Label lblReadOnly;
    }
}
