namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    partial class LevelCtrl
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
            this.levelListCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.LevelListCtrl();
            this.grpLevel = new System.Windows.Forms.GroupBox();
            this.pnlRefValues = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblDwTable = new System.Windows.Forms.Label();
            this.tbDwTable = new System.Windows.Forms.TextBox();
            this.lblDwKey = new System.Windows.Forms.Label();
            this.tbDwKey = new System.Windows.Forms.TextBox();
            this.lblDwValue = new System.Windows.Forms.Label();
            this.tbDwValue = new System.Windows.Forms.TextBox();
            this.chkIsAutoAggregation = new System.Windows.Forms.CheckBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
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
            // lblDwTable
            // 
            this.lblDwTable.AutoSize = true;
            this.lblDwTable.Location = new System.Drawing.Point(12, 54);
            this.lblDwTable.Name = "lblDwTable";
            this.lblDwTable.Text = "维度表:";
            // 
            // tbDwTable
            // 
            this.tbDwTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDwTable.Location = new System.Drawing.Point(90, 50);
            this.tbDwTable.Name = "tbDwTable";
            this.tbDwTable.Size = new System.Drawing.Size(330, 21);
            // 
            // lblDwKey
            // 
            this.lblDwKey.AutoSize = true;
            this.lblDwKey.Location = new System.Drawing.Point(12, 82);
            this.lblDwKey.Name = "lblDwKey";
            this.lblDwKey.Text = "键列:";
            // 
            // tbDwKey
            // 
            this.tbDwKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDwKey.Location = new System.Drawing.Point(90, 78);
            this.tbDwKey.Name = "tbDwKey";
            this.tbDwKey.Size = new System.Drawing.Size(330, 21);
            // 
            // lblDwValue
            // 
            this.lblDwValue.AutoSize = true;
            this.lblDwValue.Location = new System.Drawing.Point(12, 110);
            this.lblDwValue.Name = "lblDwValue";
            this.lblDwValue.Text = "值列:";
            // 
            // tbDwValue
            // 
            this.tbDwValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDwValue.Location = new System.Drawing.Point(90, 106);
            this.tbDwValue.Name = "tbDwValue";
            this.tbDwValue.Size = new System.Drawing.Size(330, 21);
            // 
            // chkIsAutoAggregation
            // 
            this.chkIsAutoAggregation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsAutoAggregation.Location = new System.Drawing.Point(12, 134);
            this.chkIsAutoAggregation.Name = "chkIsAutoAggregation";
            this.chkIsAutoAggregation.Size = new System.Drawing.Size(330, 21);
            this.chkIsAutoAggregation.Text = "自动聚合";
            // 
            // chkVisible
            // 
            this.chkVisible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVisible.Location = new System.Drawing.Point(12, 162);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Size = new System.Drawing.Size(330, 21);
            this.chkVisible.Text = "可见";
            // 
            // levelListCtrl1
            // 
            this.levelListCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.levelListCtrl1.Name = "levelListCtrl1";
            this.levelListCtrl1.LevelTreeNodeChanged += new LevelTreeNodeChangedEventHandler(this.levelListCtrl1_LevelTreeNodeChanged);
            // 
            // grpLevel
            // 
            this.grpLevel.Controls.Add(this.lblName);
            this.grpLevel.Controls.Add(this.tbName);
            this.grpLevel.Controls.Add(this.lblDwTable);
            this.grpLevel.Controls.Add(this.tbDwTable);
            this.grpLevel.Controls.Add(this.lblDwKey);
            this.grpLevel.Controls.Add(this.tbDwKey);
            this.grpLevel.Controls.Add(this.lblDwValue);
            this.grpLevel.Controls.Add(this.tbDwValue);
            this.grpLevel.Controls.Add(this.chkIsAutoAggregation);
            this.grpLevel.Controls.Add(this.chkVisible);
            this.grpLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLevel.Name = "grpLevel";
            this.grpLevel.Size = new System.Drawing.Size(475, 200);
            this.grpLevel.TabStop = false;
            this.grpLevel.Text = "粒度信息";
            this.grpLevel.Visible = false;
            // 
            // pnlRefValues
            // 
            this.pnlRefValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRefValues.Name = "pnlRefValues";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(700, 430);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.Panel1.Controls.Add(this.levelListCtrl1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlRefValues);
            this.splitContainer1.Panel2.Controls.Add(this.grpLevel);
            // 
            // LevelCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "LevelCtrl";
            this.Size = new System.Drawing.Size(700, 430);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LevelListCtrl levelListCtrl1;
        private System.Windows.Forms.GroupBox grpLevel;
        private System.Windows.Forms.Panel pnlRefValues;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblDwTable;
        private System.Windows.Forms.TextBox tbDwTable;
        private System.Windows.Forms.Label lblDwKey;
        private System.Windows.Forms.TextBox tbDwKey;
        private System.Windows.Forms.Label lblDwValue;
        private System.Windows.Forms.TextBox tbDwValue;
        private System.Windows.Forms.CheckBox chkIsAutoAggregation;
        private System.Windows.Forms.CheckBox chkVisible;
    }
}
