namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    partial class ImportDetailWizard
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabSteps;
        private System.Windows.Forms.CheckedListBox clbFields;
        private System.Windows.Forms.CheckedListBox clbActions;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            var tpFields = new System.Windows.Forms.TabPage("明细字段");
            var tpActions = new System.Windows.Forms.TabPage("表格动作");
            this.tabSteps = new System.Windows.Forms.TabControl { Name = "tabSteps", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(360, 300) };
            this.clbFields = new System.Windows.Forms.CheckedListBox { Name = "clbFields", CheckOnClick = true, Dock = System.Windows.Forms.DockStyle.Fill };
            this.clbActions = new System.Windows.Forms.CheckedListBox { Name = "clbActions", CheckOnClick = true, Dock = System.Windows.Forms.DockStyle.Fill };
            this.btnPrev = new System.Windows.Forms.Button { Name = "btnPrev", Text = "上一步", Location = new System.Drawing.Point(135, 322), Size = new System.Drawing.Size(75, 23) };
            this.btnNext = new System.Windows.Forms.Button { Name = "btnNext", Text = "下一步", Location = new System.Drawing.Point(216, 322), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(297, 322), Size = new System.Drawing.Size(75, 23) };
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.SuspendLayout();
            tpFields.Controls.Add(this.clbFields);
            tpActions.Controls.Add(this.clbActions);
            this.tabSteps.Controls.Add(tpFields);
            this.tabSteps.Controls.Add(tpActions);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabSteps, this.btnPrev, this.btnNext, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 357);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDetailWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入明细表";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
