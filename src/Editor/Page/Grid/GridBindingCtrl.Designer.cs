namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    partial class GridBindingCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip tsColumns;
        private GridColumnCtrl gridColumnCtrl;
        private Common.Tree.TreeViewCtrl tvwColumns;
        private System.Windows.Forms.ImageList imageList1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridBindingCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvwColumns = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsColumns = new System.Windows.Forms.ToolStrip();
            this.gridColumnCtrl = new VALRELIO.Studio.Controls.Editor.Page.Grid.GridColumnCtrl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Controls.Add(this.tsColumns);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gridColumnCtrl);
            this.splitContainer.Size = new System.Drawing.Size(606, 439);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvwColumns);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 414);
            this.panel1.TabIndex = 1;
            // 
            // tvwColumns
            // 
            this.tvwColumns.CurrentNode = null;
            this.tvwColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwColumns.DragDropSupport = null;
            this.tvwColumns.Location = new System.Drawing.Point(0, 0);
            this.tvwColumns.MultiSelect = true;
            this.tvwColumns.Name = "tvwColumns";
            this.tvwColumns.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvwColumns.Size = new System.Drawing.Size(250, 414);
            this.tvwColumns.TabIndex = 0;
            this.tvwColumns.TreeProvider = null;
            // 
            // tsColumns
            // 
            this.tsColumns.Location = new System.Drawing.Point(0, 0);
            this.tsColumns.Name = "tsColumns";
            this.tsColumns.Size = new System.Drawing.Size(250, 25);
            this.tsColumns.TabIndex = 0;
            this.tsColumns.Text = "toolStrip1";
            // 
            // gridColumnCtrl
            // 
            this.gridColumnCtrl.AutoSize = true;
            this.gridColumnCtrl.Context = null;
            this.gridColumnCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridColumnCtrl.IsReadOnlyMode = false;
            this.gridColumnCtrl.Location = new System.Drawing.Point(0, 0);
            this.gridColumnCtrl.Name = "gridColumnCtrl";
            this.gridColumnCtrl.Size = new System.Drawing.Size(352, 439);
            this.gridColumnCtrl.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Column");
            // 
            // GridBindingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "GridBindingCtrl";
            this.Size = new System.Drawing.Size(606, 439);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
