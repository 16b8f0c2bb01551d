namespace VALRELIO.Studio.Controls.Editor.Page.Grid.Column
{
    partial class ProgressColumnPropertyCtrl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPrecision = new System.Windows.Forms.Label();
            this.tbDecimalPrecision = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.cbMultiColor = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbIsPercentage = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDecimalPrecision)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.cbIsPercentage, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPrecision, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbDecimalPrecision, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbMultiColor, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(331, 140);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "动态颜色:";
            // 
            // lblPrecision
            // 
            this.lblPrecision.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPrecision.AutoSize = true;
            this.lblPrecision.Location = new System.Drawing.Point(3, 64);
            this.lblPrecision.Name = "lblPrecision";
            this.lblPrecision.Size = new System.Drawing.Size(59, 12);
            this.lblPrecision.TabIndex = 12;
            this.lblPrecision.Text = "精　　度:";
            // 
            // tbDecimalPrecision
            // 
            this.tbDecimalPrecision.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbDecimalPrecision.CountDot = 0;
            this.tbDecimalPrecision.EnableValidMinMaxValue = false;
            this.tbDecimalPrecision.Location = new System.Drawing.Point(83, 59);
            this.tbDecimalPrecision.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.tbDecimalPrecision.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbDecimalPrecision.Name = "tbDecimalPrecision";
            this.tbDecimalPrecision.Size = new System.Drawing.Size(210, 21);
            this.tbDecimalPrecision.TabIndex = 13;
            this.tbDecimalPrecision.Text = "0";
            this.tbDecimalPrecision.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbMultiColor
            // 
            this.cbMultiColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbMultiColor.AutoSize = true;
            this.cbMultiColor.Location = new System.Drawing.Point(83, 7);
            this.cbMultiColor.Name = "cbMultiColor";
            this.cbMultiColor.Size = new System.Drawing.Size(15, 14);
            this.cbMultiColor.TabIndex = 14;
            this.cbMultiColor.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "百 分 数:";
            // 
            // cbIsPercentage
            // 
            this.cbIsPercentage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIsPercentage.AutoSize = true;
            this.cbIsPercentage.Location = new System.Drawing.Point(83, 35);
            this.cbIsPercentage.Name = "cbIsPercentage";
            this.cbIsPercentage.Size = new System.Drawing.Size(15, 14);
            this.cbIsPercentage.TabIndex = 16;
            this.cbIsPercentage.UseVisualStyleBackColor = true;
            // 
            // ProgressColumnPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProgressColumnPropertyCtrl";
            this.Size = new System.Drawing.Size(331, 140);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDecimalPrecision)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPrecision;
        private Common.FormControl.NumberTextBox tbDecimalPrecision;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbMultiColor;
        private System.Windows.Forms.CheckBox cbIsPercentage;
    }
}
