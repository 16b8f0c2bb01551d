namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    partial class AddBindInfoDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbPage;
        private System.Windows.Forms.CheckedListBox clbItems;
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
            this.cmbType = new System.Windows.Forms.ComboBox { Name = "cmbType", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(90, 12), Size = new System.Drawing.Size(260, 21) };
            this.cmbPage = new System.Windows.Forms.ComboBox { Name = "cmbPage", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(90, 42), Size = new System.Drawing.Size(260, 21) };
            this.clbItems = new System.Windows.Forms.CheckedListBox { Name = "clbItems", CheckOnClick = true, Location = new System.Drawing.Point(90, 72), Size = new System.Drawing.Size(260, 180) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(194, 262), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(275, 262), Size = new System.Drawing.Size(75, 23) };
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbPage.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "绑定类型：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "界面：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "绑定对象：", AutoSize = true, Location = new System.Drawing.Point(12, 75) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbType, this.cmbPage, this.clbItems, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 297);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddBindInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "权限绑定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
