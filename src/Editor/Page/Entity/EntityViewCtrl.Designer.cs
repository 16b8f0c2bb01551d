namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    partial class EntityViewCtrl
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
            this.viewBasicInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl();
            this.tabToolbar = new System.Windows.Forms.TabPage();
            this.toolbarCtrl = new VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl();
            this.tabBinding = new System.Windows.Forms.TabPage();
            this.entityBindingCtrl = new VALRELIO.Studio.Controls.Editor.Page.Entity.EntityBindingCtrl();
            this.tabLayout = new System.Windows.Forms.TabPage();
            this.enityFieldGridCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Entity.EnityFieldGridCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabToolbar.SuspendLayout();
            this.tabBinding.SuspendLayout();
            this.tabLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabToolbar);
            this.tabControl.Controls.Add(this.tabBinding);
            this.tabControl.Controls.Add(this.tabLayout);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(650, 388);
            this.tabControl.TabIndex = 1;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.viewBasicInfoCtrl1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(642, 362);
            this.tabGeneral.TabIndex = 3;
            this.tabGeneral.Text = "基本信息";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // viewBasicInfoCtrl1
            // 
            this.viewBasicInfoCtrl1.Context = null;
            this.viewBasicInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.viewBasicInfoCtrl1.IsReadOnlyMode = false;
            this.viewBasicInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.viewBasicInfoCtrl1.Name = "viewBasicInfoCtrl1";
            this.viewBasicInfoCtrl1.Size = new System.Drawing.Size(636, 356);
            this.viewBasicInfoCtrl1.TabIndex = 0;
            // 
            // tabToolbar
            // 
            this.tabToolbar.Controls.Add(this.toolbarCtrl);
            this.tabToolbar.Location = new System.Drawing.Point(4, 4);
            this.tabToolbar.Name = "tabToolbar";
            this.tabToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolbar.Size = new System.Drawing.Size(642, 362);
            this.tabToolbar.TabIndex = 0;
            this.tabToolbar.Text = "工具栏定义";
            this.tabToolbar.UseVisualStyleBackColor = true;
            // 
            // toolbarCtrl
            // 
            this.toolbarCtrl.Context = null;
            this.toolbarCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbarCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.toolbarCtrl.IsReadOnlyMode = false;
            this.toolbarCtrl.Location = new System.Drawing.Point(3, 3);
            this.toolbarCtrl.Name = "toolbarCtrl";
            this.toolbarCtrl.Size = new System.Drawing.Size(636, 356);
            this.toolbarCtrl.TabIndex = 0;
            // 
            // tabBinding
            // 
            this.tabBinding.Controls.Add(this.entityBindingCtrl);
            this.tabBinding.Location = new System.Drawing.Point(4, 4);
            this.tabBinding.Name = "tabBinding";
            this.tabBinding.Padding = new System.Windows.Forms.Padding(3);
            this.tabBinding.Size = new System.Drawing.Size(642, 362);
            this.tabBinding.TabIndex = 1;
            this.tabBinding.Text = "字段绑定";
            this.tabBinding.UseVisualStyleBackColor = true;
            // 
            // entityBindingCtrl
            // 
            this.entityBindingCtrl.Context = null;
            this.entityBindingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityBindingCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.entityBindingCtrl.IsReadOnlyMode = false;
            this.entityBindingCtrl.Location = new System.Drawing.Point(3, 3);
            this.entityBindingCtrl.Name = "entityBindingCtrl";
            this.entityBindingCtrl.Size = new System.Drawing.Size(636, 356);
            this.entityBindingCtrl.TabIndex = 0;
            // 
            // tabLayout
            // 
            this.tabLayout.Controls.Add(this.enityFieldGridCtrl1);
            this.tabLayout.Location = new System.Drawing.Point(4, 4);
            this.tabLayout.Name = "tabLayout";
            this.tabLayout.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayout.Size = new System.Drawing.Size(642, 362);
            this.tabLayout.TabIndex = 4;
            this.tabLayout.Text = "布局设计";
            this.tabLayout.UseVisualStyleBackColor = true;
            // 
            // enityFieldGridCtrl1
            // 
            this.enityFieldGridCtrl1.Context = null;
            this.enityFieldGridCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enityFieldGridCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.enityFieldGridCtrl1.IsReadOnlyMode = false;
            this.enityFieldGridCtrl1.Location = new System.Drawing.Point(3, 3);
            this.enityFieldGridCtrl1.Name = "enityFieldGridCtrl1";
            this.enityFieldGridCtrl1.Size = new System.Drawing.Size(636, 356);
            this.enityFieldGridCtrl1.TabIndex = 2;
            // 
            // EntityViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "EntityViewCtrl";
            this.Size = new System.Drawing.Size(650, 388);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabToolbar.ResumeLayout(false);
            this.tabBinding.ResumeLayout(false);
            this.tabLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabToolbar;
        private Toolbar.ToolbarCtrl toolbarCtrl;
        private System.Windows.Forms.TabPage tabBinding;
        private EntityBindingCtrl entityBindingCtrl;
        private System.Windows.Forms.TabPage tabGeneral;
        private ViewBasicInfoCtrl viewBasicInfoCtrl1;
        private System.Windows.Forms.TabPage tabLayout;
        private EnityFieldGridCtrl enityFieldGridCtrl1;
    }
}
