namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar
{
    partial class ToolbarViewControl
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.viewBasicInfoCtrl = new VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl();
            this.tabToolbar = new System.Windows.Forms.TabPage();
            this.toolbarCtrl = new VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabToolbar);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(574, 402);
            this.tabControl.TabIndex = 2;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.viewBasicInfoCtrl);
            this.tabGeneral.Location = new System.Drawing.Point(4, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(566, 376);
            this.tabGeneral.TabIndex = 3;
            this.tabGeneral.Text = "基本信息";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // viewBasicInfoCtrl
            // 
            this.viewBasicInfoCtrl.Context = null;
            this.viewBasicInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicInfoCtrl.Location = new System.Drawing.Point(0, 0);
            this.viewBasicInfoCtrl.Name = "viewBasicInfoCtrl";
            this.viewBasicInfoCtrl.Size = new System.Drawing.Size(566, 376);
            this.viewBasicInfoCtrl.TabIndex = 1;
            // 
            // tabToolbar
            // 
            this.tabToolbar.Controls.Add(this.toolbarCtrl);
            this.tabToolbar.Location = new System.Drawing.Point(4, 4);
            this.tabToolbar.Name = "tabToolbar";
            this.tabToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolbar.Size = new System.Drawing.Size(566, 376);
            this.tabToolbar.TabIndex = 0;
            this.tabToolbar.Text = "工具栏定义";
            this.tabToolbar.UseVisualStyleBackColor = true;
            // 
            // toolbarCtrl
            // 
            this.toolbarCtrl.Context = null;
            this.toolbarCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbarCtrl.Location = new System.Drawing.Point(3, 3);
            this.toolbarCtrl.Name = "toolbarCtrl";
            this.toolbarCtrl.Size = new System.Drawing.Size(560, 370);
            this.toolbarCtrl.TabIndex = 0;
            // 
            // ToolbarViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "ToolbarViewControl";
            this.Size = new System.Drawing.Size(574, 402);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabToolbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private Editor.Page.ViewBasicInfoCtrl viewBasicInfoCtrl;
        private System.Windows.Forms.TabPage tabToolbar;
        private Editor.Page.Toolbar.ToolbarCtrl toolbarCtrl;
    }
}
