/*
 * Shows a numeric data type's settings as a WinForms control. Number boxes hold the length,
 * minimum, maximum and decimal places, and check boxes allow negatives and decimals. Each number
 * box starts at 0 with a range of 0 to int.MaxValue, CountDot 0 and min/max checking off. Beyond
 * layout, the only behaviour is btnDefaultValue_Click, which shows a prompt; the other two
 * handlers have empty bodies.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 数值型数据类型
    /// </summary>
    internal class NumberDataTypeCtrl : StudioUserControl
    {
        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblLength;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox ntbLength;
        /// <summary>
        /// Minimum value box, on the same row as the 最小值 (minimum) label.
        /// </summary>
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox numberTextBox1;
        private Label label2;
        /// <summary>
        /// Maximum value box, beside the 最大值 (maximum) label.
        /// </summary>
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox numberTextBox2;
        private Label label3;
        /// <summary>
        /// The 允许负数 (allow negatives) check box; it starts unchecked and has no handler wired.
        /// </summary>
        private CheckBox checkBox1;
        /// <summary>
        /// Decimal places box, beside the 小数位数 label.
        /// </summary>
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox numberTextBox3;
        private Label label1;
        /// <summary>
        /// The null initializer is replaced in InitializeComponent, where the box starts checked
        /// and CheckedChanged is wired to chkIsDot_CheckedChanged.
        /// </summary>
        private CheckBox chkIsDot=null;

        #endregion

        #region Constructions

        /// <summary>
        /// 构造函数
        /// </summary>
        public NumberDataTypeCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region EventHandlers

        private void cmbDataType_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void btnDefaultValue_Click(object sender, EventArgs e)
        {
            // The prompt says system variables are not supported yet.
            UIUtils.ShowPrompt("暂时不支持系统变量.");
        }

        private void chkIsDot_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLength = new System.Windows.Forms.Label();
            this.ntbLength = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.numberTextBox1 = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numberTextBox2 = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.numberTextBox3 = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkIsDot = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ntbLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberTextBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(14, 34);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(35, 12);
            this.lblLength.TabIndex = 52;
            this.lblLength.Text = "长度:";
            // 
            // ntbLength
            // 
            this.ntbLength.CountDot = 0;
            this.ntbLength.EnableValidMinMaxValue = false;
            this.ntbLength.Location = new System.Drawing.Point(85, 30);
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
            this.ntbLength.Size = new System.Drawing.Size(67, 21);
            this.ntbLength.TabIndex = 59;
            this.ntbLength.Text = "0";
            this.ntbLength.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // numberTextBox1
            // 
            this.numberTextBox1.CountDot = 0;
            this.numberTextBox1.EnableValidMinMaxValue = false;
            this.numberTextBox1.Location = new System.Drawing.Point(85, 64);
            this.numberTextBox1.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numberTextBox1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberTextBox1.Name = "numberTextBox1";
            this.numberTextBox1.Size = new System.Drawing.Size(67, 21);
            this.numberTextBox1.TabIndex = 65;
            this.numberTextBox1.Text = "0";
            this.numberTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 64;
            this.label2.Text = "最小值:";
            // 
            // numberTextBox2
            // 
            this.numberTextBox2.CountDot = 0;
            this.numberTextBox2.EnableValidMinMaxValue = false;
            this.numberTextBox2.Location = new System.Drawing.Point(250, 59);
            this.numberTextBox2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numberTextBox2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberTextBox2.Name = "numberTextBox2";
            this.numberTextBox2.Size = new System.Drawing.Size(67, 21);
            this.numberTextBox2.TabIndex = 67;
            this.numberTextBox2.Text = "0";
            this.numberTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(187, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 66;
            this.label3.Text = "最大值:";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Location = new System.Drawing.Point(21, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 68;
            this.checkBox1.Text = "允许负数:";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // numberTextBox3
            // 
            this.numberTextBox3.CountDot = 0;
            this.numberTextBox3.EnableValidMinMaxValue = false;
            this.numberTextBox3.Location = new System.Drawing.Point(250, 25);
            this.numberTextBox3.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numberTextBox3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberTextBox3.Name = "numberTextBox3";
            this.numberTextBox3.Size = new System.Drawing.Size(67, 21);
            this.numberTextBox3.TabIndex = 70;
            this.numberTextBox3.Text = "0";
            this.numberTextBox3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "小数位数:";
            // 
            // chkIsDot
            // 
            this.chkIsDot.AutoSize = true;
            this.chkIsDot.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsDot.Checked = true;
            this.chkIsDot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDot.Location = new System.Drawing.Point(186, 0);
            this.chkIsDot.Name = "chkIsDot";
            this.chkIsDot.Size = new System.Drawing.Size(78, 16);
            this.chkIsDot.TabIndex = 71;
            this.chkIsDot.Text = "允许小数:";
            this.chkIsDot.UseVisualStyleBackColor = true;
            this.chkIsDot.CheckedChanged += new System.EventHandler(this.chkIsDot_CheckedChanged);
            // 
            // DataTypeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIsDot);
            this.Controls.Add(this.numberTextBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.numberTextBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numberTextBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ntbLength);
            this.Controls.Add(this.lblLength);
            this.Name = "DataTypeCtrl";
            this.Size = new System.Drawing.Size(350, 93);
            ((System.ComponentModel.ISupportInitialize)(this.ntbLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberTextBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
