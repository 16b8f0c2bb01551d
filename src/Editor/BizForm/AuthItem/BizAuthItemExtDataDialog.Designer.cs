namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    partial class BizAuthItemExtDataDialog
    {
        private System.ComponentModel.IContainer components = null;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClose;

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
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl { Name = "extDataCtrl1", Dock = System.Windows.Forms.DockStyle.Fill };
            this.pnlButtons = new System.Windows.Forms.Panel { Name = "pnlButtons", Dock = System.Windows.Forms.DockStyle.Bottom, Height = 40 };
            this.btnClose = new System.Windows.Forms.Button { Name = "btnClose", Text = "关闭", Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, Location = new System.Drawing.Point(405, 8), Size = new System.Drawing.Size(75, 23) };
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.SuspendLayout();
            this.pnlButtons.Controls.Add(this.btnClose);
            this.Controls.Add(this.extDataCtrl1);
            this.Controls.Add(this.pnlButtons);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(490, 340);
            this.MinimizeBox = false;
            this.Name = "BizAuthItemExtDataDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
