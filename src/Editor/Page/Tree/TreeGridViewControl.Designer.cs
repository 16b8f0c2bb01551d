namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    partial class TreeGridViewControl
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
            this.tabBinding = new System.Windows.Forms.TabPage();
            this.baseTreeBinding1 = new VALRELIO.Studio.Controls.Editor.Page.Tree.BaseTreeBinding();
            this.tabColumnBind = new System.Windows.Forms.TabPage();
            this.gridBindingCtrl = new VALRELIO.Studio.Controls.Editor.Page.Grid.GridBindingCtrl();
            this.tabHeader = new System.Windows.Forms.TabPage();
            this.gridHeaderCtrl = new VALRELIO.Studio.Controls.Editor.Page.Grid.GridHeaderCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabToolbar.SuspendLayout();
            this.tabBinding.SuspendLayout();
            this.tabColumnBind.SuspendLayout();
            this.tabHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabToolbar);
            this.tabControl.Controls.Add(this.tabBinding);
            this.tabControl.Controls.Add(this.tabColumnBind);
            this.tabControl.Controls.Add(this.tabHeader);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(772, 482);
            this.tabControl.TabIndex = 3;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.viewBasicInfoCtrl);
            this.tabGeneral.Location = new System.Drawing.Point(4, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(764, 456);
            this.tabGeneral.TabIndex = 3;
            this.tabGeneral.Text = "基本信息";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // viewBasicInfoCtrl
            // 
            this.viewBasicInfoCtrl.Context = null;
            this.viewBasicInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicInfoCtrl.Location = new System.Drawing.Point(3, 3);
            this.viewBasicInfoCtrl.Name = "viewBasicInfoCtrl";
            this.viewBasicInfoCtrl.Size = new System.Drawing.Size(758, 450);
            this.viewBasicInfoCtrl.TabIndex = 1;
            // 
            // tabToolbar
            // 
            this.tabToolbar.Controls.Add(this.toolbarCtrl);
            this.tabToolbar.Location = new System.Drawing.Point(4, 4);
            this.tabToolbar.Name = "tabToolbar";
            this.tabToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolbar.Size = new System.Drawing.Size(764, 456);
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
            this.toolbarCtrl.Size = new System.Drawing.Size(758, 450);
            this.toolbarCtrl.TabIndex = 0;
            // 
            // tabBinding
            // 
            this.tabBinding.Controls.Add(this.baseTreeBinding1);
            this.tabBinding.Location = new System.Drawing.Point(4, 4);
            this.tabBinding.Name = "tabBinding";
            this.tabBinding.Padding = new System.Windows.Forms.Padding(3);
            this.tabBinding.Size = new System.Drawing.Size(764, 456);
            this.tabBinding.TabIndex = 4;
            this.tabBinding.Text = "基本字段绑定";
            this.tabBinding.UseVisualStyleBackColor = true;
            // 
            // baseTreeBinding1
            // 
            this.baseTreeBinding1.Context = null;
            this.baseTreeBinding1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTreeBinding1.Location = new System.Drawing.Point(3, 3);
            this.baseTreeBinding1.Margin = new System.Windows.Forms.Padding(0);
            this.baseTreeBinding1.Name = "baseTreeBinding1";
            this.baseTreeBinding1.Size = new System.Drawing.Size(758, 450);
            this.baseTreeBinding1.TabIndex = 0;
            // 
            // tabColumnBind
            // 
            this.tabColumnBind.Controls.Add(this.gridBindingCtrl);
            this.tabColumnBind.Location = new System.Drawing.Point(4, 4);
            this.tabColumnBind.Name = "tabColumnBind";
            this.tabColumnBind.Padding = new System.Windows.Forms.Padding(3);
            this.tabColumnBind.Size = new System.Drawing.Size(764, 456);
            this.tabColumnBind.TabIndex = 5;
            this.tabColumnBind.Text = "列字段绑定";
            this.tabColumnBind.UseVisualStyleBackColor = true;
            // 
            // gridBindingCtrl
            // 
            this.gridBindingCtrl.Context = null;
            this.gridBindingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBindingCtrl.Location = new System.Drawing.Point(3, 3);
            this.gridBindingCtrl.Name = "gridBindingCtrl";
            this.gridBindingCtrl.Size = new System.Drawing.Size(758, 450);
            this.gridBindingCtrl.TabIndex = 1;
            // 
            // tabHeader
            // 
            this.tabHeader.Controls.Add(this.gridHeaderCtrl);
            this.tabHeader.Location = new System.Drawing.Point(4, 4);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.Padding = new System.Windows.Forms.Padding(3);
            this.tabHeader.Size = new System.Drawing.Size(764, 456);
            this.tabHeader.TabIndex = 6;
            this.tabHeader.Text = "表头定义";
            this.tabHeader.UseVisualStyleBackColor = true;
            // 
            // gridHeaderCtrl
            // 
            this.gridHeaderCtrl.Context = null;
            this.gridHeaderCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHeaderCtrl.Location = new System.Drawing.Point(3, 3);
            this.gridHeaderCtrl.Name = "gridHeaderCtrl";
            this.gridHeaderCtrl.Size = new System.Drawing.Size(758, 450);
            this.gridHeaderCtrl.TabIndex = 2;
            // 
            // TreeGridViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "TreeGridViewControl";
            this.Size = new System.Drawing.Size(772, 482);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabToolbar.ResumeLayout(false);
            this.tabBinding.ResumeLayout(false);
            this.tabColumnBind.ResumeLayout(false);
            this.tabHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private Editor.Page.ViewBasicInfoCtrl viewBasicInfoCtrl;
        private System.Windows.Forms.TabPage tabToolbar;
        private Editor.Page.Toolbar.ToolbarCtrl toolbarCtrl;
        private System.Windows.Forms.TabPage tabBinding;
        private Tree.BaseTreeBinding baseTreeBinding1;
        private System.Windows.Forms.TabPage tabColumnBind;
        private Editor.Page.Grid.GridBindingCtrl gridBindingCtrl;
        private System.Windows.Forms.TabPage tabHeader;
        private Editor.Page.Grid.GridHeaderCtrl gridHeaderCtrl;
    }
}
