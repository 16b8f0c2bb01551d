namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    partial class QueryViewCtrl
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
        private System.Windows.Forms.TabPage tpEntityBingding;
        private VALRELIO.Studio.Controls.Editor.Page.Entity.EntityBindingCtrl entityBindingCtrl;
        private System.Windows.Forms.TabPage tpToolBar;
        private VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl toolbarCtrl;
        private System.Windows.Forms.TabPage tpBaseInfo;
        private ViewBasicInfoCtrl viewBasicInfoCtrl;
        private System.Windows.Forms.TabControl tabControl;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tpEntityBingding = new System.Windows.Forms.TabPage();
            this.entityBindingCtrl = new VALRELIO.Studio.Controls.Editor.Page.Entity.EntityBindingCtrl();
            this.tpToolBar = new System.Windows.Forms.TabPage();
            this.toolbarCtrl = new VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.viewBasicInfoCtrl = new ViewBasicInfoCtrl();
            this.tabControl = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tpEntityBingding.SuspendLayout();
            this.tpToolBar.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpEntityBingding
            // 
            this.tpEntityBingding.Controls.Add(this.entityBindingCtrl);
            this.tpEntityBingding.Location = new System.Drawing.Point(4, 4);
            this.tpEntityBingding.Name = "tpEntityBingding";
            this.tpEntityBingding.Padding = new System.Windows.Forms.Padding(3);
            this.tpEntityBingding.Size = new System.Drawing.Size(709, 436);
            this.tpEntityBingding.TabIndex = 1;
            this.tpEntityBingding.Text = "字段绑定";
            this.tpEntityBingding.UseVisualStyleBackColor = true;
            // 
            // entityBindingCtrl
            // 
            this.entityBindingCtrl.Context = null;
            this.entityBindingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityBindingCtrl.Location = new System.Drawing.Point(3, 3);
            this.entityBindingCtrl.Name = "entityBindingCtrl";
            this.entityBindingCtrl.Size = new System.Drawing.Size(703, 430);
            this.entityBindingCtrl.TabIndex = 0;
            // 
            // tpToolBar
            // 
            this.tpToolBar.Controls.Add(this.toolbarCtrl);
            this.tpToolBar.Location = new System.Drawing.Point(4, 4);
            this.tpToolBar.Name = "tpToolBar";
            this.tpToolBar.Padding = new System.Windows.Forms.Padding(3);
            this.tpToolBar.Size = new System.Drawing.Size(709, 436);
            this.tpToolBar.TabIndex = 3;
            this.tpToolBar.Text = "工具栏定义";
            this.tpToolBar.UseVisualStyleBackColor = true;
            // 
            // toolbarCtrl
            // 
            this.toolbarCtrl.Context = null;
            this.toolbarCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbarCtrl.Location = new System.Drawing.Point(3, 3);
            this.toolbarCtrl.Name = "toolbarCtrl";
            this.toolbarCtrl.Size = new System.Drawing.Size(703, 430);
            this.toolbarCtrl.TabIndex = 0;
            // 
            // tpBaseInfo
            // 
            this.tpBaseInfo.Controls.Add(this.viewBasicInfoCtrl);
            this.tpBaseInfo.Location = new System.Drawing.Point(4, 4);
            this.tpBaseInfo.Name = "tpBaseInfo";
            this.tpBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpBaseInfo.Size = new System.Drawing.Size(709, 436);
            this.tpBaseInfo.TabIndex = 0;
            this.tpBaseInfo.Text = "基本信息";
            this.tpBaseInfo.UseVisualStyleBackColor = true;
            // 
            // viewBasicInfoCtrl
            // 
            this.viewBasicInfoCtrl.Context = null;
            this.viewBasicInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicInfoCtrl.Location = new System.Drawing.Point(3, 3);
            this.viewBasicInfoCtrl.Name = "viewBasicInfoCtrl";
            this.viewBasicInfoCtrl.Size = new System.Drawing.Size(703, 430);
            this.viewBasicInfoCtrl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tpBaseInfo);
            this.tabControl.Controls.Add(this.tpToolBar);
            this.tabControl.Controls.Add(this.tpEntityBingding);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(717, 462);
            this.tabControl.TabIndex = 0;
            // 
            // QueryViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "QueryViewCtrl";
            this.Size = new System.Drawing.Size(717, 462);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tpEntityBingding.ResumeLayout(false);
            this.tpToolBar.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
