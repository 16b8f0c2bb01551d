namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class CustomPageEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbName;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.TextBox tbUrl;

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
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", ReadOnly = true, Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(320, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(80, 42), Size = new System.Drawing.Size(320, 23) };
            this.tbUrl = new System.Windows.Forms.TextBox { Name = "tbUrl", Location = new System.Drawing.Point(80, 72), Size = new System.Drawing.Size(320, 21) };
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "地址：", AutoSize = true, Location = new System.Drawing.Point(12, 75) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.meAlias, this.tbUrl });
            this.Name = "CustomPageEditor";
            this.Size = new System.Drawing.Size(420, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
