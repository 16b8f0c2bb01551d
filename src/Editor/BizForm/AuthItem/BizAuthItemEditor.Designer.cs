namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    partial class BizAuthItemEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BizAuthItemListCtrl bizAuthItemListCtrl1;
        private AuthBindingInfoCtrl authBindingInfoCtrl1;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bizAuthItemListCtrl1 = new BizAuthItemListCtrl();
            this.authBindingInfoCtrl1 = new AuthBindingInfoCtrl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(640, 500);
            this.splitContainer1.SplitterDistance = 250;
            this.bizAuthItemListCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bizAuthItemListCtrl1.Name = "bizAuthItemListCtrl1";
            this.authBindingInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authBindingInfoCtrl1.Name = "authBindingInfoCtrl1";
            this.splitContainer1.Panel1.Controls.Add(this.bizAuthItemListCtrl1);
            this.splitContainer1.Panel2.Controls.Add(this.authBindingInfoCtrl1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "BizAuthItemEditor";
            this.Size = new System.Drawing.Size(640, 500);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
