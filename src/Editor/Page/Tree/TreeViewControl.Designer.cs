namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    partial class TreeViewControl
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.viewBasicInfoCtrl = new ViewBasicInfoCtrl();
            this.tabToolbar = new System.Windows.Forms.TabPage();
            this.toolbarCtrl = new VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl();
            this.tabBinding = new System.Windows.Forms.TabPage();
            this.treeViewBinding1 = new TreeViewBinding();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabToolbar.SuspendLayout();
            this.tabBinding.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabToolbar);
            this.tabControl.Controls.Add(this.tabBinding);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(670, 484);
            this.tabControl.TabIndex = 2;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.viewBasicInfoCtrl);
            this.tabGeneral.Location = new System.Drawing.Point(4, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(662, 458);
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
            this.viewBasicInfoCtrl.Size = new System.Drawing.Size(662, 458);
            this.viewBasicInfoCtrl.TabIndex = 1;
            // 
            // tabToolbar
            // 
            this.tabToolbar.Controls.Add(this.toolbarCtrl);
            this.tabToolbar.Location = new System.Drawing.Point(4, 4);
            this.tabToolbar.Name = "tabToolbar";
            this.tabToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolbar.Size = new System.Drawing.Size(662, 458);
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
            this.toolbarCtrl.Size = new System.Drawing.Size(186, 68);
            this.toolbarCtrl.TabIndex = 0;
            // 
            // tabBinding
            // 
            this.tabBinding.Controls.Add(this.treeViewBinding1);
            this.tabBinding.Location = new System.Drawing.Point(4, 4);
            this.tabBinding.Name = "tabBinding";
            this.tabBinding.Padding = new System.Windows.Forms.Padding(3);
            this.tabBinding.Size = new System.Drawing.Size(662, 458);
            this.tabBinding.TabIndex = 4;
            this.tabBinding.Text = "基本字段绑定";
            this.tabBinding.UseVisualStyleBackColor = true;
            // 
            // treeViewBinding1
            // 
            this.treeViewBinding1.Context = null;
            this.treeViewBinding1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewBinding1.Location = new System.Drawing.Point(3, 3);
            this.treeViewBinding1.Name = "treeViewBinding1";
            this.treeViewBinding1.Size = new System.Drawing.Size(186, 50);
            this.treeViewBinding1.TabIndex = 0;
            // 
            // TreeViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "TreeViewControl";
            this.Size = new System.Drawing.Size(670, 484);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabToolbar.ResumeLayout(false);
            this.tabBinding.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private ViewBasicInfoCtrl viewBasicInfoCtrl;
        private System.Windows.Forms.TabPage tabToolbar;
        private VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl toolbarCtrl;
        private System.Windows.Forms.TabPage tabBinding;
        private TreeViewBinding treeViewBinding1;
    }
}
