namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class PageInfoCtrl
    {
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbNamespace;
        private System.Windows.Forms.TextBox tbAlias;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbParentPage;
        private System.Windows.Forms.CheckBox cbAbstracted;

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tbName = new System.Windows.Forms.TextBox { ReadOnly = true };
            this.tbNamespace = new System.Windows.Forms.TextBox { ReadOnly = true };
            this.tbAlias = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox { Multiline = true, Height = 80 };
            this.tbParentPage = new System.Windows.Forms.TextBox { ReadOnly = true };
            this.cbAbstracted = new System.Windows.Forms.CheckBox { Text = "抽象页面(只能被继承)", AutoSize = true };
            this.SuspendLayout();
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.AutoSize = true;
            this.tlpMain.Name = "tlpMain";
            string[] labels = { "名　　称:", "命名空间:", "别　　名:", "描　　述:", "父 页 面:", "" };
            System.Windows.Forms.Control[] inputs = { tbName, tbNamespace, tbAlias, tbDescription, tbParentPage, cbAbstracted };
            for (int i = 0; i < labels.Length; i++)
            {
                this.tlpMain.Controls.Add(new System.Windows.Forms.Label { Text = labels[i], AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left }, 0, i);
                inputs[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.tlpMain.Controls.Add(inputs[i], 1, i);
            }
            this.Controls.Add(this.tlpMain);
            this.Name = "PageInfoCtrl";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
