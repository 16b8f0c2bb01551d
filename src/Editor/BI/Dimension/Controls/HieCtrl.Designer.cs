namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    partial class HieCtrl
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

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.hieListCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.HieListCtrl();
            this.grpHie = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblLevels = new System.Windows.Forms.Label();
            this.lstLevels = new System.Windows.Forms.ListBox();
            this.chkEnabledInHierarchy = new System.Windows.Forms.CheckBox();
            this.lblForeignKey = new System.Windows.Forms.Label();
            this.tbForeignKey = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 26);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(90, 22);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(330, 21);
            // 
            // lblLevels
            // 
            this.lblLevels.AutoSize = true;
            this.lblLevels.Location = new System.Drawing.Point(12, 54);
            this.lblLevels.Name = "lblLevels";
            this.lblLevels.Text = "粒度(由粗到细):";
            // 
            // lstLevels
            // 
            this.lstLevels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLevels.Location = new System.Drawing.Point(12, 72);
            this.lstLevels.Name = "lstLevels";
            this.lstLevels.Size = new System.Drawing.Size(408, 136);
            this.lstLevels.SelectedIndexChanged += new System.EventHandler(this.lstLevels_SelectedIndexChanged);
            // 
            // chkEnabledInHierarchy
            // 
            this.chkEnabledInHierarchy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnabledInHierarchy.Location = new System.Drawing.Point(12, 216);
            this.chkEnabledInHierarchy.Name = "chkEnabledInHierarchy";
            this.chkEnabledInHierarchy.Size = new System.Drawing.Size(330, 21);
            this.chkEnabledInHierarchy.Text = "在层次中启用";
            // 
            // lblForeignKey
            // 
            this.lblForeignKey.AutoSize = true;
            this.lblForeignKey.Location = new System.Drawing.Point(12, 248);
            this.lblForeignKey.Name = "lblForeignKey";
            this.lblForeignKey.Text = "外键:";
            // 
            // tbForeignKey
            // 
            this.tbForeignKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbForeignKey.Location = new System.Drawing.Point(90, 244);
            this.tbForeignKey.Name = "tbForeignKey";
            this.tbForeignKey.Size = new System.Drawing.Size(330, 21);
            // 
            // hieListCtrl1
            // 
            this.hieListCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hieListCtrl1.Name = "hieListCtrl1";
            this.hieListCtrl1.HieTreeNodeChanged += new HieTreeNodeChangedEventHandler(this.hieListCtrl1_HieTreeNodeChanged);
            // 
            // grpHie
            // 
            this.grpHie.Controls.Add(this.lblName);
            this.grpHie.Controls.Add(this.tbName);
            this.grpHie.Controls.Add(this.lblLevels);
            this.grpHie.Controls.Add(this.lstLevels);
            this.grpHie.Controls.Add(this.chkEnabledInHierarchy);
            this.grpHie.Controls.Add(this.lblForeignKey);
            this.grpHie.Controls.Add(this.tbForeignKey);
            this.grpHie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpHie.Name = "grpHie";
            this.grpHie.TabStop = false;
            this.grpHie.Text = "层次信息";
            this.grpHie.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(700, 430);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.Panel1.Controls.Add(this.hieListCtrl1);
            this.splitContainer1.Panel2.Controls.Add(this.grpHie);
            // 
            // HieCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "HieCtrl";
            this.Size = new System.Drawing.Size(700, 430);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private HieListCtrl hieListCtrl1;
        private System.Windows.Forms.GroupBox grpHie;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblLevels;
        private System.Windows.Forms.ListBox lstLevels;
        private System.Windows.Forms.CheckBox chkEnabledInHierarchy;
        private System.Windows.Forms.Label lblForeignKey;
        private System.Windows.Forms.TextBox tbForeignKey;
    }
}
