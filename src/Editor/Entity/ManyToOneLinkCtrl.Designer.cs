namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class ManyToOneLinkCtrl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lbTargetEntity = new System.Windows.Forms.Label();
            this.mseTargetEntity = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.lbColumnName = new System.Windows.Forms.Label();
            this.tbColumnName = new System.Windows.Forms.TextBox();
            this.lbOpposite = new System.Windows.Forms.Label();
            this.tbOpposite = new System.Windows.Forms.TextBox();
            this.cbNullable = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAlias, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbTargetEntity, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.mseTargetEntity, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbColumnName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbColumnName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbOpposite, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbOpposite, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbNullable, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            for (int i = 0; i < 6; i++)
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 180);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbName
            // 
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbName.AutoSize = true;
            this.lbName.Name = "lbName";
            this.lbName.Text = "名称:";
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Name = "tbName";
            this.tbName.TabIndex = 1;
            // 
            // lbAlias
            // 
            this.lbAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAlias.AutoSize = true;
            this.lbAlias.Name = "lbAlias";
            this.lbAlias.Text = "别名:";
            // 
            // meAlias
            // 
            this.meAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meAlias.Margin = new System.Windows.Forms.Padding(0);
            this.meAlias.Name = "meAlias";
            this.meAlias.TabIndex = 2;
            // 
            // lbTargetEntity
            // 
            this.lbTargetEntity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTargetEntity.AutoSize = true;
            this.lbTargetEntity.Name = "lbTargetEntity";
            this.lbTargetEntity.Text = "目标实体:";
            // 
            // mseTargetEntity
            // 
            this.mseTargetEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mseTargetEntity.Margin = new System.Windows.Forms.Padding(0);
            this.mseTargetEntity.Name = "mseTargetEntity";
            this.mseTargetEntity.TabIndex = 3;
            // 
            // lbColumnName
            // 
            this.lbColumnName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbColumnName.AutoSize = true;
            this.lbColumnName.Name = "lbColumnName";
            this.lbColumnName.Text = "外键列:";
            // 
            // tbColumnName
            // 
            this.tbColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbColumnName.Name = "tbColumnName";
            this.tbColumnName.TabIndex = 4;
            // 
            // lbOpposite
            // 
            this.lbOpposite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOpposite.AutoSize = true;
            this.lbOpposite.Name = "lbOpposite";
            this.lbOpposite.Text = "对端属性:";
            // 
            // tbOpposite
            // 
            this.tbOpposite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOpposite.Name = "tbOpposite";
            this.tbOpposite.ReadOnly = true;
            this.tbOpposite.TabIndex = 5;
            // 
            // cbNullable
            // 
            this.cbNullable.AutoSize = true;
            this.cbNullable.Name = "cbNullable";
            this.cbNullable.TabIndex = 6;
            this.cbNullable.Text = "可为空";
            // 
            // ManyToOneLinkCtrl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ManyToOneLinkCtrl";
            this.Size = new System.Drawing.Size(420, 180);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lbTargetEntity;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor mseTargetEntity;
        private System.Windows.Forms.Label lbColumnName;
        private System.Windows.Forms.TextBox tbColumnName;
        private System.Windows.Forms.Label lbOpposite;
        private System.Windows.Forms.TextBox tbOpposite;
        private System.Windows.Forms.CheckBox cbNullable;
    }
}
