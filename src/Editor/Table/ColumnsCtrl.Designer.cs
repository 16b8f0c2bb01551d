namespace VALRELIO.Studio.Controls.Editor.Table
{
    partial class ColumnsCtrl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnsCtrl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvColumns = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.imageListTable = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.scEditArea = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scEditArea)).BeginInit();
            this.scEditArea.Panel2.SuspendLayout();
            this.scEditArea.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvColumns);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 354);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据列";
            // 
            // tvColumns
            // 
            this.tvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvColumns.Location = new System.Drawing.Point(3, 42);
            this.tvColumns.MultiSelect = true;
            this.tvColumns.Name = "tvColumns";
            this.tvColumns.CurrentNode = null;
            this.tvColumns.Size = new System.Drawing.Size(130, 309);
            this.tvColumns.TabIndex = 1;
            // 
            // imageListTable
            // 
            this.imageListTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTable.ImageStream")));
            this.imageListTable.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTable.Images.SetKeyName(0, "TableColumn1");
            this.imageListTable.Images.SetKeyName(1, "TablePrimaryKey1");
            this.imageListTable.Images.SetKeyName(2, "TableColumn1");
            this.imageListTable.Images.SetKeyName(3, "TablePrimaryKey1");
            this.imageListTable.Images.SetKeyName(4, "TableColumn");
            this.imageListTable.Images.SetKeyName(5, "TablePrimaryKey");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(130, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(562, 354);
            this.splitContainer1.SplitterDistance = 136;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.scEditArea);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(422, 354);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // scEditArea
            // 
            this.scEditArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scEditArea.Location = new System.Drawing.Point(3, 17);
            this.scEditArea.Name = "scEditArea";
            this.scEditArea.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.scEditArea.Size = new System.Drawing.Size(416, 334);
            this.scEditArea.SplitterDistance = 229;
            this.scEditArea.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionCtrl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.47826F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56.52174F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(183, 334);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // descriptionCtrl1
            // 
            this.descriptionCtrl1.Context = null;
            this.descriptionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl1.Location = new System.Drawing.Point(3, 3);
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            this.descriptionCtrl1.Size = new System.Drawing.Size(177, 139);
            this.descriptionCtrl1.TabIndex = 0;
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            this.extDataCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl1.Location = new System.Drawing.Point(3, 148);
            this.extDataCtrl1.Name = "extDataCtrl1";
            this.extDataCtrl1.Size = new System.Drawing.Size(177, 183);
            this.extDataCtrl1.TabIndex = 1;
            // 
            // ColumnsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ColumnsCtrl";
            this.Size = new System.Drawing.Size(562, 354);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.scEditArea.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scEditArea)).EndInit();
            this.scEditArea.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer scEditArea;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl1;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private System.Windows.Forms.ImageList imageListTable;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvColumns;
    }
}
