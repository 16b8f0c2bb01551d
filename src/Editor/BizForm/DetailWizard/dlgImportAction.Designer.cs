namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    partial class dlgImportAction
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox clbActions;
        private System.Windows.Forms.Button btnOK;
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
            this.clbActions = new System.Windows.Forms.CheckedListBox { Name = "clbActions", CheckOnClick = true, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(300, 240) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(156, 262), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(237, 262), Size = new System.Drawing.Size(75, 23) };
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.clbActions, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 297);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgImportAction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入动作";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
