namespace VALRELIO.Studio.Controls.Refactoring
{
    partial class RefactoringPreviewCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefactoringPreviewCtrl));
            this.tvContent = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tvContent
            // 
            this.tvContent.CurrentNode = null;
            this.tvContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvContent.DragDropSupport = null;
            this.tvContent.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvContent.Location = new System.Drawing.Point(0, 0);
            this.tvContent.MultiSelect = true;
            this.tvContent.Name = "tvContent";
            this.tvContent.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvContent.Size = new System.Drawing.Size(280, 195);
            this.tvContent.TabIndex = 4;
            this.tvContent.TreeProvider = null;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "View");
            this.imageList1.Images.SetKeyName(1, "Resource");
            this.imageList1.Images.SetKeyName(2, "RootElement");
            this.imageList1.Images.SetKeyName(3, "Diagram");
            this.imageList1.Images.SetKeyName(4, "Entity");
            this.imageList1.Images.SetKeyName(5, "Table");
            this.imageList1.Images.SetKeyName(6, "Query");
            this.imageList1.Images.SetKeyName(7, "Service");
            this.imageList1.Images.SetKeyName(8, "Enum");
            this.imageList1.Images.SetKeyName(9, "Page");
            this.imageList1.Images.SetKeyName(10, "NamedSql");
            this.imageList1.Images.SetKeyName(11, "BizComp");
            this.imageList1.Images.SetKeyName(12, "Poco");
            this.imageList1.Images.SetKeyName(13, "Property");
            this.imageList1.Images.SetKeyName(14, "Relation");
            this.imageList1.Images.SetKeyName(15, "DataDict");
            this.imageList1.Images.SetKeyName(16, "BizForm");
            this.imageList1.Images.SetKeyName(17, "BizFormTemplate");
            this.imageList1.Images.SetKeyName(18, "BizDim");
            // 
            // RefactoringPreviewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvContent);
            this.Name = "RefactoringPreviewCtrl";
            this.Size = new System.Drawing.Size(280, 195);
            this.ResumeLayout(false);
        }

        #endregion

        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvContent;
        private System.Windows.Forms.ImageList imageList1;
    }
}
