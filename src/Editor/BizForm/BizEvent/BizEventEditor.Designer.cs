namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEvent
{
    partial class BizEventEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbEvents;
        private System.Windows.Forms.ToolStrip tsEvents;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.Panel pnlDetail;
        private System.Windows.Forms.TextBox tbName;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.ComboBox cmbActivity;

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
            this.lbEvents = new System.Windows.Forms.ListBox { Name = "lbEvents", Dock = System.Windows.Forms.DockStyle.Left, Width = 220, IntegralHeight = false };
            this.tsEvents = new System.Windows.Forms.ToolStrip { Name = "tsEvents" };
            this.btnAdd = new System.Windows.Forms.ToolStripButton("新增") { Name = "btnAdd" };
            this.btnDelete = new System.Windows.Forms.ToolStripButton("删除") { Name = "btnDelete" };
            this.pnlDetail = new System.Windows.Forms.Panel { Name = "pnlDetail", Dock = System.Windows.Forms.DockStyle.Fill };
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", Location = new System.Drawing.Point(90, 12), Size = new System.Drawing.Size(240, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(90, 42), Size = new System.Drawing.Size(240, 23) };
            this.cmbActivity = new System.Windows.Forms.ComboBox { Name = "cmbActivity", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(90, 72), Size = new System.Drawing.Size(240, 21) };
            this.SuspendLayout();
            this.tsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnAdd, this.btnDelete });
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.lbEvents.SelectedIndexChanged += new System.EventHandler(this.lbEvents_SelectedIndexChanged);
            this.pnlDetail.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.pnlDetail.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.pnlDetail.Controls.Add(new System.Windows.Forms.Label { Text = "业务活动：", AutoSize = true, Location = new System.Drawing.Point(12, 75) });
            this.pnlDetail.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.meAlias, this.cmbActivity });
            this.Controls.Add(this.pnlDetail);
            this.Controls.Add(this.lbEvents);
            this.Controls.Add(this.tsEvents);
            this.Name = "BizEventEditor";
            this.Size = new System.Drawing.Size(640, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
