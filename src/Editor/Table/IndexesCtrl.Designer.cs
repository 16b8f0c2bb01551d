namespace VALRELIO.Studio.Controls.Editor.Table
{
    partial class IndexesCtrl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvIndexes = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnlIndex = new System.Windows.Forms.Panel();
            this.indexColumnsCtrl1 = new IndexColumnsCtrl();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cbUnique = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlIndex.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlIndex);
            this.splitContainer1.Size = new System.Drawing.Size(560, 400);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvIndexes);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "索引";
            // 
            // tvIndexes
            // 
            this.tvIndexes.CurrentNode = null;
            this.tvIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvIndexes.MultiSelect = true;
            this.tvIndexes.Name = "tvIndexes";
            this.tvIndexes.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pnlIndex
            // 
            this.pnlIndex.Controls.Add(this.indexColumnsCtrl1);
            this.pnlIndex.Controls.Add(this.pnlTop);
            this.pnlIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIndex.Name = "pnlIndex";
            this.pnlIndex.TabIndex = 0;
            this.pnlIndex.Visible = false;
            // 
            // indexColumnsCtrl1
            // 
            this.indexColumnsCtrl1.Context = null;
            this.indexColumnsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexColumnsCtrl1.IsReadOnlyMode = false;
            this.indexColumnsCtrl1.Name = "indexColumnsCtrl1";
            this.indexColumnsCtrl1.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblName);
            this.pnlTop.Controls.Add(this.tbName);
            this.pnlTop.Controls.Add(this.cbUnique);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(376, 32);
            this.pnlTop.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 10);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(50, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 21);
            this.tbName.TabIndex = 0;
            // 
            // cbUnique
            // 
            this.cbUnique.AutoSize = true;
            this.cbUnique.Location = new System.Drawing.Point(262, 8);
            this.cbUnique.Name = "cbUnique";
            this.cbUnique.TabIndex = 1;
            this.cbUnique.Text = "唯一";
            // 
            // IndexesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "IndexesCtrl";
            this.Size = new System.Drawing.Size(560, 400);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlIndex.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvIndexes;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel pnlIndex;
        private IndexColumnsCtrl indexColumnsCtrl1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.CheckBox cbUnique;
    }
}
