namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class BizPageLayout
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlViews;
        private System.Windows.Forms.ContextMenuStrip cmsLayout;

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
            this.components = new System.ComponentModel.Container();
            this.pnlViews = new System.Windows.Forms.FlowLayoutPanel { Name = "pnlViews", Dock = System.Windows.Forms.DockStyle.Fill, FlowDirection = System.Windows.Forms.FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            this.cmsLayout = new System.Windows.Forms.ContextMenuStrip(this.components) { Name = "cmsLayout" };
            this.SuspendLayout();
            this.pnlViews.ContextMenuStrip = this.cmsLayout;
            this.Controls.Add(this.pnlViews);
            this.Name = "BizPageLayout";
            this.Size = new System.Drawing.Size(200, 293);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
