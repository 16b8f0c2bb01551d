namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class PageParamsCtrl
    {
        private ArgumentsCtrl inParamsCtrl;
        private ArgumentsCtrl outParamsCtrl;

        private void InitializeComponent()
        {
            var split = new System.Windows.Forms.SplitContainer { Dock = System.Windows.Forms.DockStyle.Fill, Orientation = System.Windows.Forms.Orientation.Horizontal };
            var gbIn = new System.Windows.Forms.GroupBox { Text = "输入参数", Dock = System.Windows.Forms.DockStyle.Fill };
            var gbOut = new System.Windows.Forms.GroupBox { Text = "输出参数", Dock = System.Windows.Forms.DockStyle.Fill };
            this.inParamsCtrl = new ArgumentsCtrl { Dock = System.Windows.Forms.DockStyle.Fill, Name = "inParamsCtrl" };
            this.outParamsCtrl = new ArgumentsCtrl { Dock = System.Windows.Forms.DockStyle.Fill, Name = "outParamsCtrl" };
            this.SuspendLayout();
            gbIn.Controls.Add(this.inParamsCtrl);
            gbOut.Controls.Add(this.outParamsCtrl);
            split.Panel1.Controls.Add(gbIn);
            split.Panel2.Controls.Add(gbOut);
            this.Controls.Add(split);
            this.Name = "PageParamsCtrl";
            this.Size = new System.Drawing.Size(600, 480);
            this.ResumeLayout(false);
        }
    }
}
