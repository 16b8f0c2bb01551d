namespace VALRELIO.Studio.Controls.Editor.Page.ImageSelect
{
    partial class UserImagesCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserImagesCtrl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvImages = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tsDirOp = new System.Windows.Forms.ToolStrip();
            this.tsbAddDir = new System.Windows.Forms.ToolStripButton();
            this.tsbDelDir = new System.Windows.Forms.ToolStripButton();
            this.imagesViewCtrl1 = new ImagesViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddImage = new System.Windows.Forms.ToolStripButton();
            this.tsbDelImage = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tsDirOp.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.tvImages);
            this.splitContainer1.Panel1.Controls.Add(this.tsDirOp);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.imagesViewCtrl1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(834, 395);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 5;
            // 
            // tvImages
            // 
            this.tvImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvImages.ImageIndex = 0;
            this.tvImages.ImageList = this.imageList;
            this.tvImages.Location = new System.Drawing.Point(0, 25);
            this.tvImages.Name = "tvImages";
            this.tvImages.SelectedImageIndex = 0;
            this.tvImages.Size = new System.Drawing.Size(216, 370);
            this.tvImages.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder");
            // 
            // tsDirOp
            // 
            this.tsDirOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddDir,
            this.tsbDelDir});
            this.tsDirOp.Location = new System.Drawing.Point(0, 0);
            this.tsDirOp.Name = "tsDirOp";
            this.tsDirOp.Size = new System.Drawing.Size(216, 25);
            this.tsDirOp.TabIndex = 4;
            this.tsDirOp.Text = "toolStrip2";
            // 
            // tsbAddDir
            // 
            this.tsbAddDir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddDir.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddDir.Image")));
            this.tsbAddDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddDir.Name = "tsbAddDir";
            this.tsbAddDir.Size = new System.Drawing.Size(23, 22);
            this.tsbAddDir.Text = "添加文件夹";
            this.tsbAddDir.Click += new System.EventHandler(this.tsbAddDir_Click);
            // 
            // tsbDelDir
            // 
            this.tsbDelDir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelDir.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelDir.Image")));
            this.tsbDelDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelDir.Name = "tsbDelDir";
            this.tsbDelDir.Size = new System.Drawing.Size(23, 22);
            this.tsbDelDir.Text = "删除文件夹";
            this.tsbDelDir.Click += new System.EventHandler(this.tsbDelDir_Click);
            // 
            // imagesViewCtrl1
            // 
            this.imagesViewCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagesViewCtrl1.FilterStr = null;
            this.imagesViewCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.imagesViewCtrl1.Location = new System.Drawing.Point(0, 25);
            this.imagesViewCtrl1.Name = "imagesViewCtrl1";
            this.imagesViewCtrl1.PerPageCount = 36;
            this.imagesViewCtrl1.Size = new System.Drawing.Size(614, 370);
            this.imagesViewCtrl1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddImage,
            this.tsbDelImage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(614, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddImage
            // 
            this.tsbAddImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddImage.Image")));
            this.tsbAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddImage.Name = "tsbAddImage";
            this.tsbAddImage.Size = new System.Drawing.Size(23, 22);
            this.tsbAddImage.ToolTipText = "导入图片";
            this.tsbAddImage.Click += new System.EventHandler(this.tsbAddImage_Click);
            // 
            // tsbDelImage
            // 
            this.tsbDelImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelImage.Image")));
            this.tsbDelImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelImage.Name = "tsbDelImage";
            this.tsbDelImage.Size = new System.Drawing.Size(23, 22);
            this.tsbDelImage.ToolTipText = "删除图片";
            this.tsbDelImage.Click += new System.EventHandler(this.tsbDelImage_Click);
            // 
            // UserImagesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserImagesCtrl";
            this.Size = new System.Drawing.Size(834, 395);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tsDirOp.ResumeLayout(false);
            this.tsDirOp.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList;
        private ImagesViewCtrl imagesViewCtrl1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddImage;
        private System.Windows.Forms.ToolStripButton tsbDelImage;
        private System.Windows.Forms.TreeView tvImages;
        private System.Windows.Forms.ToolStrip tsDirOp;
        private System.Windows.Forms.ToolStripButton tsbAddDir;
        private System.Windows.Forms.ToolStripButton tsbDelDir;
    }
}
