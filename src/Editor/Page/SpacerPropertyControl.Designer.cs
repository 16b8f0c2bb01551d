using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common.FormControl;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class SpacerPropertyControl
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
            this.lblLabelWidth = new System.Windows.Forms.Label();
            this.tbWidth = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblLabelWidth, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tbWidth, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(389, 41);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblLabelWidth
            // 
            this.lblLabelWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLabelWidth.AutoSize = true;
            this.lblLabelWidth.Location = new System.Drawing.Point(3, 8);
            this.lblLabelWidth.Name = "lblLabelWidth";
            this.lblLabelWidth.Size = new System.Drawing.Size(59, 12);
            this.lblLabelWidth.TabIndex = 34;
            this.lblLabelWidth.Text = "空白宽度:";
            // 
            // tbWidth
            // 
            this.tbWidth.CountDot = 0;
            this.tbWidth.EnableValidMinMaxValue = false;
            this.tbWidth.Location = new System.Drawing.Point(83, 3);
            this.tbWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tbWidth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(210, 21);
            this.tbWidth.TabIndex = 35;
            this.tbWidth.Text = "0";
            this.tbWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // SpacerPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "SpacerPropertyControl";
            this.Size = new System.Drawing.Size(389, 41);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tableLayoutPanel;
        private NumberTextBox tbWidth;
        private System.Windows.Forms.Label lblLabelWidth;
    }
}
