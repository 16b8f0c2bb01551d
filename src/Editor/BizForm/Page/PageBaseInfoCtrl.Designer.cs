namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    partial class PageBaseInfoCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbNamespace;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", ReadOnly = true, Location = new System.Drawing.Point(90, 12), Size = new System.Drawing.Size(300, 21) };
            this.tbNamespace = new System.Windows.Forms.TextBox { Name = "tbNamespace", ReadOnly = true, Location = new System.Drawing.Point(90, 42), Size = new System.Drawing.Size(300, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(90, 72), Size = new System.Drawing.Size(300, 23) };
            this.meDescription = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meDescription", MultiLine = true, Location = new System.Drawing.Point(90, 102), Size = new System.Drawing.Size(300, 80) };
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "命名空间：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 75) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "描述：", AutoSize = true, Location = new System.Drawing.Point(12, 105) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.tbNamespace, this.meAlias, this.meDescription });
            this.Name = "PageBaseInfoCtrl";
            this.Size = new System.Drawing.Size(420, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
