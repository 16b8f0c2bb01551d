namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    partial class BizMetadataSelectDialog
    {
        private void InitializeComponent()
        {
            this.lblFilter = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.cbIncludeSub = new System.Windows.Forms.CheckBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvPackages = new Aga.Controls.Tree.TreeViewAdv();
            this.ntbPackage = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tvMetadatas = new Aga.Controls.Tree.TreeViewAdv();
            this.ntbMetadata = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(12, 15);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "过滤(&F):";
            // 
            // tbFilter
            // 
            this.tbFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbFilter.Location = new System.Drawing.Point(80, 12);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(400, 21);
            this.tbFilter.TabIndex = 0;
            // 
            // cbIncludeSub
            // 
            this.cbIncludeSub.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIncludeSub.AutoSize = true;
            this.cbIncludeSub.Checked = true;
            this.cbIncludeSub.Location = new System.Drawing.Point(490, 14);
            this.cbIncludeSub.Name = "cbIncludeSub";
            this.cbIncludeSub.TabIndex = 1;
            this.cbIncludeSub.Text = "包含子包";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.splitContainer.Location = new System.Drawing.Point(12, 42);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.tvPackages);
            this.splitContainer.Panel2.Controls.Add(this.tvMetadatas);
            this.splitContainer.Size = new System.Drawing.Size(560, 330);
            this.splitContainer.SplitterDistance = 220;
            this.splitContainer.TabIndex = 2;
            // 
            // tvPackages
            // 
            this.tvPackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPackages.Name = "tvPackages";
            this.tvPackages.NodeControls.Add(this.ntbPackage);
            this.ntbPackage.DataPropertyName = "DisplayName";
            // 
            // tvMetadatas
            // 
            this.tvMetadatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMetadatas.Name = "tvMetadatas";
            this.tvMetadatas.ShowLines = false;
            this.tvMetadatas.NodeControls.Add(this.ntbMetadata);
            this.ntbMetadata.VirtualMode = true;
            this.ntbMetadata.ValueNeeded += (sender, e) => e.Value = e.Node.Tag == null ? null : e.Node.Tag.ToString();
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnPreview.Location = new System.Drawing.Point(12, 382);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "预览";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(416, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // BizMetadataSelectDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 417);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFilter, this.tbFilter, this.cbIncludeSub, this.splitContainer, this.btnPreview, this.btnOK, this.btnCancel });
            this.MinimizeBox = false;
            this.Name = "BizMetadataSelectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择元数据";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.CheckBox cbIncludeSub;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Aga.Controls.Tree.TreeViewAdv tvPackages;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ntbPackage;
        private Aga.Controls.Tree.TreeViewAdv tvMetadatas;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ntbMetadata;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
