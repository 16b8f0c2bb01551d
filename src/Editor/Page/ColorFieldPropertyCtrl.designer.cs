namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class ColorFieldPropertyCtrl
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
            this.fieldLabelPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.FieldLabelPropertyCtrl();
            this.lblReadOnly = new System.Windows.Forms.Label();
            this.cbEditable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.fieldLabelPropertyCtrl1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblReadOnly, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cbEditable, 1, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(431, 210);
            this.tableLayoutPanel.TabIndex = 2;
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
            // lblReadOnly
            // 
            this.lblReadOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReadOnly.AutoSize = true;
            this.lblReadOnly.Location = new System.Drawing.Point(3, 176);
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.Size = new System.Drawing.Size(59, 12);
            this.lblReadOnly.TabIndex = 16;
            this.lblReadOnly.Text = "允许编辑:";
            // 
            // cbEditable
            // 
            this.cbEditable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEditable.AutoSize = true;
            this.cbEditable.Location = new System.Drawing.Point(83, 175);
            this.cbEditable.Name = "cbEditable";
            this.cbEditable.Size = new System.Drawing.Size(15, 14);
            this.cbEditable.TabIndex = 17;
            this.cbEditable.UseVisualStyleBackColor = true;
            // 
            // ColorFieldPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ColorFieldPropertyCtrl";
            this.Size = new System.Drawing.Size(431, 210);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private FieldLabelPropertyCtrl fieldLabelPropertyCtrl1;
        private System.Windows.Forms.Label lblReadOnly;
        private System.Windows.Forms.CheckBox cbEditable;
    }
}
