namespace VALRELIO.Studio.Controls.Editor.Page.WindowView
{
    partial class WindowViewCtrl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.viewBasicInfoCtrl = new VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabCtrl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabCtrl.Controls.Add(this.tabGeneral);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(706, 441);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.viewBasicInfoCtrl);
            this.tabGeneral.Location = new System.Drawing.Point(4, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(698, 415);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "基本信息";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // viewBasicInfoCtrl
            // 
            this.viewBasicInfoCtrl.Context = null;
            this.viewBasicInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicInfoCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.viewBasicInfoCtrl.IsReadOnlyMode = false;
            this.viewBasicInfoCtrl.Location = new System.Drawing.Point(3, 3);
            this.viewBasicInfoCtrl.Name = "viewBasicInfoCtrl";
            this.viewBasicInfoCtrl.Size = new System.Drawing.Size(692, 409);
            this.viewBasicInfoCtrl.TabIndex = 0;
            // 
            // WindowViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrl);
            this.Name = "WindowViewCtrl";
            this.Size = new System.Drawing.Size(706, 441);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabGeneral;
        private ViewBasicInfoCtrl viewBasicInfoCtrl;
    }
}
