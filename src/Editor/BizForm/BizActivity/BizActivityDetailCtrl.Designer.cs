namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    partial class BizActivityDetailCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.TextBox tbName;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.TextBox tbType;
        private System.Windows.Forms.CheckBox cbDefault;
        private System.Windows.Forms.Panel pnlActivity;
        private System.Windows.Forms.Panel pnlService;
        private System.Windows.Forms.ComboBox cmbOperation;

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
            this.pnlHead = new System.Windows.Forms.Panel { Name = "pnlHead", Dock = System.Windows.Forms.DockStyle.Top, Height = 100 };
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", Location = new System.Drawing.Point(90, 10), Size = new System.Drawing.Size(240, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(90, 40), Size = new System.Drawing.Size(240, 23) };
            this.tbType = new System.Windows.Forms.TextBox { Name = "tbType", ReadOnly = true, Location = new System.Drawing.Point(90, 70), Size = new System.Drawing.Size(120, 21) };
            this.cbDefault = new System.Windows.Forms.CheckBox { Name = "cbDefault", Text = "默认活动", AutoSize = true, Location = new System.Drawing.Point(230, 72) };
            this.pnlActivity = new System.Windows.Forms.Panel { Name = "pnlActivity", Dock = System.Windows.Forms.DockStyle.Fill };
            this.pnlService = new System.Windows.Forms.Panel { Name = "pnlService", Dock = System.Windows.Forms.DockStyle.Fill };
            this.cmbOperation = new System.Windows.Forms.ComboBox { Name = "cmbOperation", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(90, 10), Size = new System.Drawing.Size(240, 21) };
            this.SuspendLayout();
            this.pnlHead.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 13) });
            this.pnlHead.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 43) });
            this.pnlHead.Controls.Add(new System.Windows.Forms.Label { Text = "活动类型：", AutoSize = true, Location = new System.Drawing.Point(12, 73) });
            this.pnlHead.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.meAlias, this.tbType, this.cbDefault });
            this.pnlService.Controls.Add(new System.Windows.Forms.Label { Text = "服务操作：", AutoSize = true, Location = new System.Drawing.Point(12, 13) });
            this.pnlService.Controls.Add(this.cmbOperation);
            this.Controls.Add(this.pnlActivity);
            this.Controls.Add(this.pnlHead);
            this.Name = "BizActivityDetailCtrl";
            this.Size = new System.Drawing.Size(500, 420);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
