namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    partial class GroupBaseInfoCtrl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lblEntity = new System.Windows.Forms.Label();
            this.mseEntity = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.lblDwTable = new System.Windows.Forms.Label();
            this.tbDwTable = new System.Windows.Forms.TextBox();
            this.lblPartitionType = new System.Windows.Forms.Label();
            this.cmbPartitionType = new System.Windows.Forms.ComboBox();
            this.lblPartitionPath = new System.Windows.Forms.Label();
            this.tbPartitionPath = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 28);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(90, 24);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(400, 21);
            this.tbName.TabIndex = 0;
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(16, 58);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Text = "别名:";
            // 
            // meAlias
            // 
            this.meAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.meAlias.Location = new System.Drawing.Point(90, 54);
            this.meAlias.Name = "meAlias";
            this.meAlias.Size = new System.Drawing.Size(400, 21);
            this.meAlias.TabIndex = 1;
            // 
            // lblEntity
            // 
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new System.Drawing.Point(16, 88);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Text = "取数实体:";
            // 
            // mseEntity
            // 
            this.mseEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mseEntity.Location = new System.Drawing.Point(90, 84);
            this.mseEntity.Name = "mseEntity";
            this.mseEntity.Size = new System.Drawing.Size(400, 21);
            this.mseEntity.TabIndex = 2;
            // 
            // lblDwTable
            // 
            this.lblDwTable.AutoSize = true;
            this.lblDwTable.Location = new System.Drawing.Point(16, 118);
            this.lblDwTable.Name = "lblDwTable";
            this.lblDwTable.Text = "事实表:";
            // 
            // tbDwTable
            // 
            this.tbDwTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDwTable.Location = new System.Drawing.Point(90, 114);
            this.tbDwTable.Name = "tbDwTable";
            this.tbDwTable.Size = new System.Drawing.Size(400, 21);
            this.tbDwTable.TabIndex = 3;
            // 
            // lblPartitionType
            // 
            this.lblPartitionType.AutoSize = true;
            this.lblPartitionType.Location = new System.Drawing.Point(16, 148);
            this.lblPartitionType.Name = "lblPartitionType";
            this.lblPartitionType.Text = "分区方式:";
            // 
            // cmbPartitionType
            // 
            this.cmbPartitionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPartitionType.Location = new System.Drawing.Point(90, 144);
            this.cmbPartitionType.Name = "cmbPartitionType";
            this.cmbPartitionType.Size = new System.Drawing.Size(400, 21);
            this.cmbPartitionType.TabIndex = 4;
            this.cmbPartitionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblPartitionPath
            // 
            this.lblPartitionPath.AutoSize = true;
            this.lblPartitionPath.Location = new System.Drawing.Point(16, 178);
            this.lblPartitionPath.Name = "lblPartitionPath";
            this.lblPartitionPath.Text = "分区路径:";
            // 
            // tbPartitionPath
            // 
            this.tbPartitionPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPartitionPath.Location = new System.Drawing.Point(90, 174);
            this.tbPartitionPath.Name = "tbPartitionPath";
            this.tbPartitionPath.Size = new System.Drawing.Size(400, 21);
            this.tbPartitionPath.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.tbName);
            this.groupBox1.Controls.Add(this.lblAlias);
            this.groupBox1.Controls.Add(this.meAlias);
            this.groupBox1.Controls.Add(this.lblEntity);
            this.groupBox1.Controls.Add(this.mseEntity);
            this.groupBox1.Controls.Add(this.lblDwTable);
            this.groupBox1.Controls.Add(this.tbDwTable);
            this.groupBox1.Controls.Add(this.lblPartitionType);
            this.groupBox1.Controls.Add(this.cmbPartitionType);
            this.groupBox1.Controls.Add(this.lblPartitionPath);
            this.groupBox1.Controls.Add(this.tbPartitionPath);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 220);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // GroupBaseInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "GroupBaseInfoCtrl";
            this.Size = new System.Drawing.Size(510, 300);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lblEntity;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor mseEntity;
        private System.Windows.Forms.Label lblDwTable;
        private System.Windows.Forms.TextBox tbDwTable;
        private System.Windows.Forms.Label lblPartitionType;
        private System.Windows.Forms.ComboBox cmbPartitionType;
        private System.Windows.Forms.Label lblPartitionPath;
        private System.Windows.Forms.TextBox tbPartitionPath;
    }
}
