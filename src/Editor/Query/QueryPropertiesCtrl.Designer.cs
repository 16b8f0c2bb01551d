namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class QueryPropertiesCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALRELIO.Studio.Controls.Editor.Query.QueryPropertiesCtrl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvProperties = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbCenter = new System.Windows.Forms.GroupBox();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Primary1");
            this.imageList1.Images.SetKeyName(1, "QueryProperty1");
            this.imageList1.Images.SetKeyName(2, "Property1");
            this.imageList1.Images.SetKeyName(3, "Primary");
            this.imageList1.Images.SetKeyName(4, "Property");
            this.imageList1.Images.SetKeyName(5, "QueryProperty");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(619, 405);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 405);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询字段";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvProperties);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(154, 360);
            this.panel1.TabIndex = 3;
            // 
            // tvProperties
            // 
            this.tvProperties.CurrentNode = null;
            this.tvProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvProperties.DragDropSupport = null;
            this.tvProperties.Location = new System.Drawing.Point(0, 0);
            this.tvProperties.MultiSelect = true;
            this.tvProperties.Name = "tvProperties";
            this.tvProperties.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvProperties.Size = new System.Drawing.Size(154, 360);
            this.tvProperties.TabIndex = 0;
            this.tvProperties.TreeProvider = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(154, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.69231F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.30769F));
            this.tableLayoutPanel1.Controls.Add(this.gbCenter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionCtrl1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.28829F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.71171F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(455, 405);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbCenter
            // 
            this.gbCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCenter.Location = new System.Drawing.Point(3, 3);
            this.gbCenter.Name = "gbCenter";
            this.tableLayoutPanel1.SetRowSpan(this.gbCenter, 2);
            this.gbCenter.Size = new System.Drawing.Size(301, 399);
            this.gbCenter.TabIndex = 3;
            this.gbCenter.TabStop = false;
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            this.extDataCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Location = new System.Drawing.Point(310, 117);
            this.extDataCtrl1.Name = "extDataCtrl1";
            this.extDataCtrl1.Size = new System.Drawing.Size(142, 285);
            this.extDataCtrl1.TabIndex = 2;
            // 
            // descriptionCtrl1
            // 
            this.descriptionCtrl1.Context = null;
            this.descriptionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Location = new System.Drawing.Point(310, 3);
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            this.descriptionCtrl1.Size = new System.Drawing.Size(142, 108);
            this.descriptionCtrl1.TabIndex = 4;
            // 
            // QueryPropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "QueryPropertiesCtrl";
            this.Size = new System.Drawing.Size(619, 405);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private System.Windows.Forms.GroupBox gbCenter;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvProperties;
       
    }
}
