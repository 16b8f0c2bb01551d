using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizFormInfoCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tbDataType;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private BizFormBaseInfoCtrl bizFormBaseInfoCtrl1;
        private BizFormDataTypeCtrl bizFormDataTypeCtrl1;
    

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
            this.tbDataType = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bizFormBaseInfoCtrl1 = new BizFormBaseInfoCtrl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bizFormDataTypeCtrl1 = new BizFormDataTypeCtrl();


            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tbDataType.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDataType
            // 
            this.tbDataType.Controls.Add(this.tabPage1);
            this.tbDataType.Controls.Add(this.tabPage2);
            this.tbDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDataType.Location = new System.Drawing.Point(0, 0);
            this.tbDataType.Name = "tbDataType";
            this.tbDataType.SelectedIndex = 0;
            this.tbDataType.Size = new System.Drawing.Size(647, 532);
            this.tbDataType.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bizFormBaseInfoCtrl1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(639, 506);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // bizFormBaseInfoCtrl1
            // 
            this.bizFormBaseInfoCtrl1.Context = null;
            this.bizFormBaseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bizFormBaseInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.bizFormBaseInfoCtrl1.IsReadOnlyMode = false;
            this.bizFormBaseInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.bizFormBaseInfoCtrl1.Name = "bizFormBaseInfoCtrl1";
            this.bizFormBaseInfoCtrl1.Size = new System.Drawing.Size(633, 500);
            this.bizFormBaseInfoCtrl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.bizFormDataTypeCtrl1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(639, 506);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据类型维护";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bizFormDataTypeCtrl1
            // 
            this.bizFormDataTypeCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bizFormDataTypeCtrl1.Location = new System.Drawing.Point(3, 3);
            this.bizFormDataTypeCtrl1.Name = "bizFormDataTypeCtrl1";
            this.bizFormDataTypeCtrl1.Size = new System.Drawing.Size(633, 500);
            this.bizFormDataTypeCtrl1.TabIndex = 0;
            // 
            // BizFormInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbDataType);
            this.Name = "BizFormInfoCtrl";
            this.Size = new System.Drawing.Size(647, 532);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tbDataType.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
