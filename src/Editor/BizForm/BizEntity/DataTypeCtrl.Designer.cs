namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class DataTypeCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTypeCtrl));
            this.btnDefaultValue = new System.Windows.Forms.Button();
            this.tbDefaultValue = new System.Windows.Forms.TextBox();
            this.lblDefaultValue = new System.Windows.Forms.Label();
            this.lblScale = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.ntbLength = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.ntbScale = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ntbLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbScale)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDefaultValue
            // 
            this.btnDefaultValue.Image = ((System.Drawing.Image)(resources.GetObject("btnDefaultValue.Image")));
            this.btnDefaultValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDefaultValue.Location = new System.Drawing.Point(309, 81);
            this.btnDefaultValue.Margin = new System.Windows.Forms.Padding(0);
            this.btnDefaultValue.Name = "btnDefaultValue";
            this.btnDefaultValue.Size = new System.Drawing.Size(22, 22);
            this.btnDefaultValue.TabIndex = 58;
            this.btnDefaultValue.UseVisualStyleBackColor = true;
            this.btnDefaultValue.Click += new System.EventHandler(this.btnDefaultValue_Click);
            // 
            // tbDefaultValue
            // 
            this.tbDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDefaultValue.Location = new System.Drawing.Point(90, 81);
            this.tbDefaultValue.Name = "tbDefaultValue";
            this.tbDefaultValue.Size = new System.Drawing.Size(212, 21);
            this.tbDefaultValue.TabIndex = 57;
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.AutoSize = true;
            this.lblDefaultValue.Location = new System.Drawing.Point(19, 85);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(53, 12);
            this.lblDefaultValue.TabIndex = 56;
            this.lblDefaultValue.Text = "默认值：";
            // 
            // lblScale
            // 
            this.lblScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(192, 48);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(65, 12);
            this.lblScale.TabIndex = 54;
            this.lblScale.Text = "小数位数：";
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(19, 48);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(41, 12);
            this.lblLength.TabIndex = 52;
            this.lblLength.Text = "长度：";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.Items.AddRange(new object[] {
            "文本",
            "日期",
            "小数",
            "整数",
            "数量",
            "单价",
            "金额",
            "布尔",
            "备注",
            "多语言文本",
            "时间"});
            this.cmbDataType.Location = new System.Drawing.Point(90, 6);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(240, 20);
            this.cmbDataType.TabIndex = 51;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(19, 9);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(65, 12);
            this.lblDataType.TabIndex = 50;
            this.lblDataType.Text = "数据类型：";
            // 
            // ntbLength
            // 
            this.ntbLength.CountDot = 0;
            this.ntbLength.EnableValidMinMaxValue = false;
            this.ntbLength.Location = new System.Drawing.Point(90, 44);
            this.ntbLength.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ntbLength.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ntbLength.Name = "ntbLength";
            this.ntbLength.Size = new System.Drawing.Size(78, 21);
            this.ntbLength.TabIndex = 59;
            this.ntbLength.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ntbScale
            // 
            this.ntbScale.CountDot = 0;
            this.ntbScale.EnableValidMinMaxValue = false;
            this.ntbScale.Location = new System.Drawing.Point(263, 44);
            this.ntbScale.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ntbScale.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ntbScale.Name = "ntbScale";
            this.ntbScale.Size = new System.Drawing.Size(67, 21);
            this.ntbScale.TabIndex = 60;
            this.ntbScale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // DataTypeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ntbScale);
            this.Controls.Add(this.ntbLength);
            this.Controls.Add(this.btnDefaultValue);
            this.Controls.Add(this.tbDefaultValue);
            this.Controls.Add(this.lblDefaultValue);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Name = "DataTypeCtrl";
            this.Size = new System.Drawing.Size(350, 109);
            ((System.ComponentModel.ISupportInitialize)(this.ntbLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDefaultValue;
        private System.Windows.Forms.TextBox tbDefaultValue;
        private System.Windows.Forms.Label lblDefaultValue;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.Label lblDataType;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox ntbLength;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox ntbScale;
    }
}
