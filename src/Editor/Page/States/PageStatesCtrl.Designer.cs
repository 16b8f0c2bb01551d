using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page.States
{
    partial class PageStatesCtrl
    {
        private SplitContainer splitMain;
        private ToolStrip tsStates;
        private ToolStripButton btnDelete;
        private ListBox lbStates;
        private TextBox tbName;
        private CheckBox cbDefault;
        private CheckBox cbPageReadOnly;
        private TreeView tvComps;
        private Panel pnlItem;
        private ComboBox cmbReadOnly;
        private ComboBox cmbDisabled;
        private ComboBox cmbHidden;

        private void InitializeComponent()
        {
            this.splitMain = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 220, Name = "splitMain" };
            this.tsStates = new ToolStrip { Name = "tsStates" };
            this.btnDelete = new ToolStripButton("删除状态");
            this.lbStates = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = "lbStates" };
            this.tbName = new TextBox { Dock = DockStyle.Top, Name = "tbName" };
            this.cbDefault = new CheckBox { Text = "默认状态", Dock = DockStyle.Top, Name = "cbDefault" };
            this.cbPageReadOnly = new CheckBox { Text = "页面只读", Dock = DockStyle.Top, Name = "cbPageReadOnly" };
            this.tvComps = new TreeView { Dock = DockStyle.Fill, HideSelection = false, Name = "tvComps" };
            this.pnlItem = new Panel { Dock = DockStyle.Bottom, Height = 34, Name = "pnlItem" };
            this.cmbReadOnly = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70, Name = "cmbReadOnly" };
            this.cmbDisabled = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70, Name = "cmbDisabled" };
            this.cmbHidden = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70, Name = "cmbHidden" };
            this.SuspendLayout();
            this.tsStates.Items.Add(this.btnDelete);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (var pair in new[] { new { T = "只读:", C = cmbReadOnly }, new { T = "禁用:", C = cmbDisabled }, new { T = "隐藏:", C = cmbHidden } })
            {
                flow.Controls.Add(new Label { Text = pair.T, AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
                flow.Controls.Add(pair.C);
            }
            this.pnlItem.Controls.Add(flow);
            this.splitMain.Panel1.Controls.Add(this.lbStates);
            this.splitMain.Panel1.Controls.Add(this.tsStates);
            this.splitMain.Panel2.Controls.Add(this.tvComps);
            this.splitMain.Panel2.Controls.Add(this.pnlItem);
            this.splitMain.Panel2.Controls.Add(this.cbPageReadOnly);
            this.splitMain.Panel2.Controls.Add(this.cbDefault);
            this.splitMain.Panel2.Controls.Add(this.tbName);
            this.Controls.Add(this.splitMain);
            this.Name = "PageStatesCtrl";
            this.Size = new System.Drawing.Size(700, 480);
            this.ResumeLayout(false);
        }
    }
}
