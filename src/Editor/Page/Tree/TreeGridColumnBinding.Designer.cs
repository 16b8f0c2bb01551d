namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    partial class TreeGridColumnBinding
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvwColumns = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsColumns = new System.Windows.Forms.ToolStrip();
            this.gridColumnCtrl = new VALRELIO.Studio.Controls.Editor.Page.Grid.GridColumnCtrl();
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
            this.splitContainer1.Panel1.Controls.Add(this.tvwColumns);
            this.splitContainer1.Panel1.Controls.Add(this.tsColumns);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridColumnCtrl);
            this.splitContainer1.Size = new System.Drawing.Size(621, 457);
            this.splitContainer1.SplitterDistance = 199;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvwColumns
            // 
            this.tvwColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwColumns.Location = new System.Drawing.Point(0, 25);
            this.tvwColumns.Name = "tvwColumns";
            this.tvwColumns.CurrentNode = null;
            this.tvwColumns.Size = new System.Drawing.Size(199, 432);
            this.tvwColumns.TabIndex = 2;
            // 
            // tsColumns
            // 
            this.tsColumns.Location = new System.Drawing.Point(0, 0);
            this.tsColumns.Name = "tsColumns";
            this.tsColumns.Size = new System.Drawing.Size(199, 25);
            this.tsColumns.TabIndex = 1;
            this.tsColumns.Text = "toolStrip1";
            // 
            // gridColumnCtrl
            // 
            this.gridColumnCtrl.AutoSize = true;
            this.gridColumnCtrl.Context = null;
            this.gridColumnCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridColumnCtrl.Location = new System.Drawing.Point(0, 0);
            this.gridColumnCtrl.Name = "gridColumnCtrl";
            this.gridColumnCtrl.Size = new System.Drawing.Size(418, 457);
            this.gridColumnCtrl.TabIndex = 1;
            // 
            // TreeGridColumnBinding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "TreeGridColumnBinding";
            this.Size = new System.Drawing.Size(621, 457);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvwColumns;
        private System.Windows.Forms.ToolStrip tsColumns;
        private VALRELIO.Studio.Controls.Editor.Page.Grid.GridColumnCtrl gridColumnCtrl;
    }
}
