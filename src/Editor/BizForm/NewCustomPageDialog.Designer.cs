namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class NewCustomPageDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbName;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.TextBox tbUrl;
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
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(80, 42), Size = new System.Drawing.Size(280, 23) };
            this.tbUrl = new System.Windows.Forms.TextBox { Name = "tbUrl", Location = new System.Drawing.Point(80, 72), Size = new System.Drawing.Size(280, 21) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(204, 106), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(285, 106), Size = new System.Drawing.Size(75, 23) };
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "地址：", AutoSize = true, Location = new System.Drawing.Point(12, 75) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.meAlias, this.tbUrl, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 141);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewCustomPageDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建自定义界面";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
