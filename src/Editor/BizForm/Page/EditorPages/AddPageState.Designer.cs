namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class AddPageState
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbName;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.CheckBox cbDefault;
        private System.Windows.Forms.CheckBox cbReadOnly;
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
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(240, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(80, 42), Size = new System.Drawing.Size(240, 23) };
            this.cbDefault = new System.Windows.Forms.CheckBox { Name = "cbDefault", Text = "默认状态", AutoSize = true, Location = new System.Drawing.Point(80, 74) };
            this.cbReadOnly = new System.Windows.Forms.CheckBox { Name = "cbReadOnly", Text = "整页只读", AutoSize = true, Location = new System.Drawing.Point(180, 74) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(164, 104), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(245, 104), Size = new System.Drawing.Size(75, 23) };
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.meAlias, this.cbDefault, this.cbReadOnly, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 139);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPageState";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增界面状态";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
