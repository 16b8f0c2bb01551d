namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    partial class BizActivityEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bizActivityListCtrl1 = new BizActivityListCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.bizActivityListCtrl1);
            this.splitContainer1.Size = new System.Drawing.Size(399, 357);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.TabIndex = 2;
            // 
            // bizActivityListCtrl1
            // 
            this.bizActivityListCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bizActivityListCtrl1.Location = new System.Drawing.Point(0, 0);
            this.bizActivityListCtrl1.Name = "bizActivityListCtrl1";
            this.bizActivityListCtrl1.Size = new System.Drawing.Size(133, 357);
            this.bizActivityListCtrl1.TabIndex = 0;
            // 
            // BizActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BizActivityEditor";
            this.Size = new System.Drawing.Size(399, 357);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private BizActivityListCtrl bizActivityListCtrl1;
    }
}
