namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class QueryBaseCtrl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lblNamespace = new System.Windows.Forms.Label();
            this.tbNamespace = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.lblEntity = new System.Windows.Forms.Label();
            this.tbEntity = new System.Windows.Forms.TextBox();
            this.lblEntityAlias = new System.Windows.Forms.Label();
            this.tbEntityAlias = new System.Windows.Forms.TextBox();
            this.cbSupportGroup = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAlias, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNamespace, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbNamespace, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVersion, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbVersion, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEntity, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbEntity, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblEntityAlias, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbEntityAlias, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbSupportGroup, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Name = "tbName";
            this.tbName.TabIndex = 0;
            this.lblAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlias.AutoSize = true;
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Text = "别名";
            this.meAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meAlias.Name = "meAlias";
            this.meAlias.TabIndex = 1;
            this.meAlias.MultiLine = false;
            this.lblNamespace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNamespace.AutoSize = true;
            this.lblNamespace.Name = "lblNamespace";
            this.lblNamespace.Text = "命名空间";
            this.tbNamespace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNamespace.Name = "tbNamespace";
            this.tbNamespace.TabIndex = 2;
            this.tbNamespace.ReadOnly = true;
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "版本";
            this.tbVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.TabIndex = 3;
            this.lblEntity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntity.AutoSize = true;
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Text = "主实体";
            this.tbEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEntity.Name = "tbEntity";
            this.tbEntity.TabIndex = 4;
            this.tbEntity.ReadOnly = true;
            this.lblEntityAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntityAlias.AutoSize = true;
            this.lblEntityAlias.Name = "lblEntityAlias";
            this.lblEntityAlias.Text = "主实体标识";
            this.tbEntityAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEntityAlias.Name = "tbEntityAlias";
            this.tbEntityAlias.TabIndex = 5;
            this.cbSupportGroup.AutoSize = true;
            this.cbSupportGroup.Name = "cbSupportGroup";
            this.cbSupportGroup.TabIndex = 6;
            this.cbSupportGroup.Text = "支持分组";
            // 
            // QueryBaseCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryBaseCtrl";
            this.Size = new System.Drawing.Size(334, 184);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lblNamespace;
        private System.Windows.Forms.TextBox tbNamespace;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Label lblEntity;
        private System.Windows.Forms.TextBox tbEntity;
        private System.Windows.Forms.Label lblEntityAlias;
        private System.Windows.Forms.TextBox tbEntityAlias;
        private System.Windows.Forms.CheckBox cbSupportGroup;
    }
}
