namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    partial class HieListCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HieListCtrl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvHies = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvHies);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 427);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "层次列表";
            // 
            // tvHies
            // 
            this.tvHies.CurrentNode = null;
            this.tvHies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvHies.DragDropSupport = null;
            this.tvHies.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvHies.Location = new System.Drawing.Point(3, 42);
            this.tvHies.MultiSelect = true;
            this.tvHies.Name = "tvHies";
            this.tvHies.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvHies.Size = new System.Drawing.Size(215, 382);
            this.tvHies.TabIndex = 6;
            this.tvHies.TreeProvider = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(215, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "multiHierarchy");
            this.imageList1.Images.SetKeyName(1, "singleHierarchy");
            this.imageList1.Images.SetKeyName(2, "PaternityHierarchy");
            // 
            // HieListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "HieListCtrl";
            this.Size = new System.Drawing.Size(221, 427);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvHies;
        private System.Windows.Forms.ImageList imageList1;
    }
}
