namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class CalcFieldCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcFieldCtrl));
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.btnExpress = new System.Windows.Forms.Button();
            this.tbExpress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbDataType
            // 
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.Location = new System.Drawing.Point(91, 6);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(240, 20);
            this.cmbDataType.TabIndex = 49;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(20, 9);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(65, 12);
            this.lblDataType.TabIndex = 48;
            this.lblDataType.Text = "数据类型：";
            // 
            // btnExpress
            // 
            this.btnExpress.Image = ((System.Drawing.Image)(resources.GetObject("btnExpress.Image")));
            this.btnExpress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExpress.Location = new System.Drawing.Point(309, 42);
            this.btnExpress.Margin = new System.Windows.Forms.Padding(0);
            this.btnExpress.Name = "btnExpress";
            this.btnExpress.Size = new System.Drawing.Size(22, 22);
            this.btnExpress.TabIndex = 47;
            this.btnExpress.UseVisualStyleBackColor = true;
            this.btnExpress.Click += new System.EventHandler(this.btnExpress_Click);
            // 
            // tbExpress
            // 
            this.tbExpress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbExpress.Location = new System.Drawing.Point(91, 42);
            this.tbExpress.Name = "tbExpress";
            this.tbExpress.Size = new System.Drawing.Size(212, 21);
            this.tbExpress.TabIndex = 46;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 45;
            this.label4.Text = "表达式：";
            // 
            // CalcFieldCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.btnExpress);
            this.Controls.Add(this.tbExpress);
            this.Controls.Add(this.label4);
            this.Name = "CalcFieldCtrl";
            this.Size = new System.Drawing.Size(350, 71);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.Button btnExpress;
        private System.Windows.Forms.TextBox tbExpress;
        private System.Windows.Forms.Label label4;
    }
}
