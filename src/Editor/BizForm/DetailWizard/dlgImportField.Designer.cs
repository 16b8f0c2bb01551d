namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    partial class dlgImportField
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox clbItems;
        private System.Windows.Forms.CheckBox cbAll;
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
            this.clbItems = new System.Windows.Forms.CheckedListBox { Name = "clbItems", CheckOnClick = true, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(340, 300) };
            this.cbAll = new System.Windows.Forms.CheckBox { Name = "cbAll", Text = "全选", AutoSize = true, Location = new System.Drawing.Point(12, 324) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(196, 320), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(277, 320), Size = new System.Drawing.Size(75, 23) };
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.clbItems, this.cbAll, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 355);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgImportField";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入字段";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
