namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    partial class CriteriaFiltersCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriteriaFiltersCtrl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvFilters = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.criteriaFilterEditCtrl = new CriteriaFilterCtrl();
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
            this.splitContainer1.Panel1.Controls.Add(this.tvFilters);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.criteriaFilterEditCtrl);
            this.splitContainer1.Size = new System.Drawing.Size(560, 448);
            this.splitContainer1.SplitterDistance = 229;
            this.splitContainer1.TabIndex = 1;
            // 
            // tvFilters
            // 
            this.tvFilters.CurrentNode = null;
            this.tvFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFilters.DragDropSupport = null;
            this.tvFilters.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvFilters.Location = new System.Drawing.Point(0, 25);
            this.tvFilters.MultiSelect = false;
            this.tvFilters.Name = "tvFilters";
            this.tvFilters.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvFilters.Size = new System.Drawing.Size(229, 423);
            this.tvFilters.TabIndex = 1;
            this.tvFilters.TreeProvider = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(229, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // criteriaFilterEditCtrl
            // 
            this.criteriaFilterEditCtrl.Context = null;
            this.criteriaFilterEditCtrl.DataItem = null;
            this.criteriaFilterEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.criteriaFilterEditCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.criteriaFilterEditCtrl.IsReadOnlyMode = false;
            this.criteriaFilterEditCtrl.Location = new System.Drawing.Point(0, 0);
            this.criteriaFilterEditCtrl.Name = "criteriaFilterEditCtrl";
            this.criteriaFilterEditCtrl.Size = new System.Drawing.Size(327, 448);
            this.criteriaFilterEditCtrl.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Group");
            this.imageList1.Images.SetKeyName(1, "Leaf");
            // 
            // CriteriaFiltersCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CriteriaFiltersCtrl";
            this.Size = new System.Drawing.Size(560, 448);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CriteriaFilterCtrl criteriaFilterEditCtrl;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvFilters;
    }
}
