namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizFormPageEditor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabPage;
        private System.Windows.Forms.TabPage tabBaseInfo;
        private System.Windows.Forms.TabPage tpUI;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue;
        private VALRELIO.Studio.Controls.Editor.BizForm.Page.PageBaseInfoCtrl pageBaseInfoCtrl1;
        private VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages.PageEdtorCtrl pageEdtorCtrl1;
        private System.Windows.Forms.TabPage tabPageState;
        private VALRELIO.Studio.Controls.Editor.Page.States.PageStatesCtrl pageStateCtrl;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage = new System.Windows.Forms.TabControl();
            this.tabBaseInfo = new System.Windows.Forms.TabPage();
            this.pageBaseInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.BizForm.Page.PageBaseInfoCtrl();
            this.tpUI = new System.Windows.Forms.TabPage();
            this.pageEdtorCtrl1 = new VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages.PageEdtorCtrl();
            this.tabPageState = new System.Windows.Forms.TabPage();
            this.pageStateCtrl = new VALRELIO.Studio.Controls.Editor.Page.States.PageStatesCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabPage.SuspendLayout();
            this.tabBaseInfo.SuspendLayout();
            this.tpUI.SuspendLayout();
            this.tabPageState.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.tabBaseInfo);
            this.tabPage.Controls.Add(this.tpUI);
            this.tabPage.Controls.Add(this.tabPageState);
            this.tabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage.Location = new System.Drawing.Point(0, 0);
            this.tabPage.Name = "tabPage";
            this.tabPage.SelectedIndex = 0;
            this.tabPage.Size = new System.Drawing.Size(645, 537);
            this.tabPage.TabIndex = 0;
            // 
            // tabBaseInfo
            // 
            this.tabBaseInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tabBaseInfo.Controls.Add(this.pageBaseInfoCtrl1);
            this.tabBaseInfo.Location = new System.Drawing.Point(4, 22);
            this.tabBaseInfo.Name = "tabBaseInfo";
            this.tabBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabBaseInfo.Size = new System.Drawing.Size(637, 511);
            this.tabBaseInfo.TabIndex = 0;
            this.tabBaseInfo.Text = "页面信息";
            // 
            // pageBaseInfoCtrl1
            // 
            this.pageBaseInfoCtrl1.Context = null;
            this.pageBaseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageBaseInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageBaseInfoCtrl1.IsReadOnlyMode = false;
            this.pageBaseInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.pageBaseInfoCtrl1.Name = "pageBaseInfoCtrl1";
            this.pageBaseInfoCtrl1.Size = new System.Drawing.Size(631, 505);
            this.pageBaseInfoCtrl1.TabIndex = 0;
            // 
            // tpUI
            // 
            this.tpUI.BackColor = System.Drawing.SystemColors.Control;
            this.tpUI.Controls.Add(this.pageEdtorCtrl1);
            this.tpUI.Location = new System.Drawing.Point(4, 22);
            this.tpUI.Name = "tpUI";
            this.tpUI.Padding = new System.Windows.Forms.Padding(3);
            this.tpUI.Size = new System.Drawing.Size(637, 511);
            this.tpUI.TabIndex = 1;
            this.tpUI.Text = "界面设计";
            // 
            // pageEdtorCtrl1
            // 
            this.pageEdtorCtrl1.Context = null;
            this.pageEdtorCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageEdtorCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageEdtorCtrl1.IsReadOnlyMode = false;
            this.pageEdtorCtrl1.Location = new System.Drawing.Point(3, 3);
            this.pageEdtorCtrl1.Name = "pageEdtorCtrl1";
            this.pageEdtorCtrl1.Size = new System.Drawing.Size(631, 505);
            this.pageEdtorCtrl1.TabIndex = 8;
            // 
            // tabPageState
            // 
            this.tabPageState.Controls.Add(this.pageStateCtrl);
            this.tabPageState.Location = new System.Drawing.Point(4, 22);
            this.tabPageState.Name = "tabPageState";
            this.tabPageState.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageState.Size = new System.Drawing.Size(637, 511);
            this.tabPageState.TabIndex = 2;
            this.tabPageState.Text = "页面状态";
            this.tabPageState.UseVisualStyleBackColor = true;
            // 
            // pageStateCtrl
            // 
            this.pageStateCtrl.Context = null;
            this.pageStateCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageStateCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageStateCtrl.IsReadOnlyMode = false;
            this.pageStateCtrl.Location = new System.Drawing.Point(3, 3);
            this.pageStateCtrl.Name = "pageStateCtrl";
            this.pageStateCtrl.Size = new System.Drawing.Size(631, 505);
            this.pageStateCtrl.TabIndex = 0;
            // 
            // BizFormPageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPage);
            this.Name = "BizFormPageEditor";
            this.Size = new System.Drawing.Size(645, 537);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabPage.ResumeLayout(false);
            this.tabBaseInfo.ResumeLayout(false);
            this.tpUI.ResumeLayout(false);
            this.tabPageState.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
