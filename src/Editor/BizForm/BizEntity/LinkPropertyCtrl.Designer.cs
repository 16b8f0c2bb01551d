namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class LinkPropertyCtrl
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
            this.tbAdditionalRight = new System.Windows.Forms.TextBox();
            this.tbAdditionalLeft = new System.Windows.Forms.TextBox();
            this.cmbAdditionalField = new System.Windows.Forms.ComboBox();
            this.cbAdditionalField = new System.Windows.Forms.CheckBox();
            this.cmbDisplayField = new System.Windows.Forms.ComboBox();
            this.lblField = new System.Windows.Forms.Label();
            this.cmbLinkEntity = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbAdditionalRight
            // 
            this.tbAdditionalRight.Enabled = false;
            this.tbAdditionalRight.Location = new System.Drawing.Point(311, 81);
            this.tbAdditionalRight.Name = "tbField2Right";
            this.tbAdditionalRight.Size = new System.Drawing.Size(21, 21);
            this.tbAdditionalRight.TabIndex = 59;
            // 
            // tbAdditionalLeft
            // 
            this.tbAdditionalLeft.Enabled = false;
            this.tbAdditionalLeft.Location = new System.Drawing.Point(60, 81);
            this.tbAdditionalLeft.Name = "tbField2Left";
            this.tbAdditionalLeft.Size = new System.Drawing.Size(21, 21);
            this.tbAdditionalLeft.TabIndex = 58;
            // 
            // cmbAdditionalField
            // 
            this.cmbAdditionalField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdditionalField.Enabled = false;
            this.cmbAdditionalField.FormattingEnabled = true;
            this.cmbAdditionalField.Location = new System.Drawing.Point(90, 81);
            this.cmbAdditionalField.Name = "cmbAdditionalField";
            this.cmbAdditionalField.Size = new System.Drawing.Size(211, 20);
            this.cmbAdditionalField.TabIndex = 57;
            // 
            // cbAdditionalField
            // 
            this.cbAdditionalField.AutoSize = true;
            this.cbAdditionalField.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAdditionalField.Location = new System.Drawing.Point(21, 85);
            this.cbAdditionalField.Name = "cbAdditionalField";
            this.cbAdditionalField.Size = new System.Drawing.Size(30, 16);
            this.cbAdditionalField.TabIndex = 56;
            this.cbAdditionalField.Text = "+";
            this.cbAdditionalField.UseVisualStyleBackColor = true;
            this.cbAdditionalField.CheckedChanged += new System.EventHandler(this.cbAdditionalField_CheckedChanged);
            // 
            // cmbDisplayField
            // 
            this.cmbDisplayField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayField.FormattingEnabled = true;
            this.cmbDisplayField.Location = new System.Drawing.Point(90, 47);
            this.cmbDisplayField.Name = "cmbDisplayField";
            this.cmbDisplayField.Size = new System.Drawing.Size(240, 20);
            this.cmbDisplayField.TabIndex = 55;
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.Location = new System.Drawing.Point(19, 51);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(65, 12);
            this.lblField.TabIndex = 54;
            this.lblField.Text = "显示字段：";
            // 
            // cmbLinkEntity
            // 
            this.cmbLinkEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkEntity.FormattingEnabled = true;
            this.cmbLinkEntity.Location = new System.Drawing.Point(90, 10);
            this.cmbLinkEntity.Name = "cmbLinkEntity";
            this.cmbLinkEntity.Size = new System.Drawing.Size(240, 20);
            this.cmbLinkEntity.TabIndex = 53;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 52;
            this.label4.Text = "参照对象：";
            // 
            // LinkPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbAdditionalRight);
            this.Controls.Add(this.tbAdditionalLeft);
            this.Controls.Add(this.cmbAdditionalField);
            this.Controls.Add(this.cbAdditionalField);
            this.Controls.Add(this.cmbDisplayField);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.cmbLinkEntity);
            this.Controls.Add(this.label4);
            this.Name = "LinkPropertyCtrl";
            this.Size = new System.Drawing.Size(350, 112);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbAdditionalRight;
        private System.Windows.Forms.TextBox tbAdditionalLeft;
        private System.Windows.Forms.ComboBox cmbAdditionalField;
        private System.Windows.Forms.CheckBox cbAdditionalField;
        private System.Windows.Forms.ComboBox cmbDisplayField;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.ComboBox cmbLinkEntity;
        private System.Windows.Forms.Label label4;
    }
}
