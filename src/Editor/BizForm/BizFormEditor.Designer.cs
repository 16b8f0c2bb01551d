namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizFormEditor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BizFormEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvMetadatas = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.tvMetadatas);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlRight);
            this.splitContainer1.Size = new System.Drawing.Size(820, 497);
            this.splitContainer1.SplitterDistance = 126;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvMetadatas
            // 
            this.tvMetadatas.CurrentNode = null;
            this.tvMetadatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMetadatas.DragDropSupport = null;
            this.tvMetadatas.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvMetadatas.Location = new System.Drawing.Point(0, 0);
            this.tvMetadatas.MultiSelect = true;
            this.tvMetadatas.Name = "tvMetadatas";
            this.tvMetadatas.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvMetadatas.Size = new System.Drawing.Size(126, 497);
            this.tvMetadatas.TabIndex = 0;
            this.tvMetadatas.TreeProvider = null;
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(690, 497);
            this.pnlRight.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Entity");
            this.imageList1.Images.SetKeyName(1, "Diagram");
            this.imageList1.Images.SetKeyName(2, "BizForm");
            this.imageList1.Images.SetKeyName(3, "BizComp");
            this.imageList1.Images.SetKeyName(4, "Page");
            this.imageList1.Images.SetKeyName(5, "Event");
            this.imageList1.Images.SetKeyName(6, "Activity");
            this.imageList1.Images.SetKeyName(7, "Pages");
            this.imageList1.Images.SetKeyName(8, "Auth");
            this.imageList1.Images.SetKeyName(9, "CPage");
            // 
            // BizFormEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BizFormEditor";
            this.Size = new System.Drawing.Size(820, 497);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvMetadatas;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.ImageList imageList1;
    }
}
