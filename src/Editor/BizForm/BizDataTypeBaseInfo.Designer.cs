namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizDataTypeBaseInfo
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbNameSpace = new System.Windows.Forms.Label();
            this.tbNameSpace = new System.Windows.Forms.TextBox();
            this.lbVersion = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.lbAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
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
            this.tableLayoutPanel1.Controls.Add(this.lbNameSpace, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbNameSpace, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbVersion, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbVersion, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbAlias, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            for (int i = 0; i < 4; i++)
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(345, 130);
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
            // lbNameSpace
            // 
            this.lbNameSpace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbNameSpace.AutoSize = true;
            this.lbNameSpace.Name = "lbNameSpace";
            this.lbNameSpace.Text = "命名空间:";
            // 
            // tbNameSpace
            // 
            this.tbNameSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNameSpace.Name = "tbNameSpace";
            this.tbNameSpace.TabIndex = 2;
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbVersion.AutoSize = true;
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Text = "版本:";
            // 
            // tbVersion
            // 
            this.tbVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.TabIndex = 3;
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
            this.meAlias.TabIndex = 4;
            // 
            // BizDataTypeBaseInfo
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BizDataTypeBaseInfo";
            this.Size = new System.Drawing.Size(345, 130);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbNameSpace;
        private System.Windows.Forms.TextBox tbNameSpace;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Label lbAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
    }
}
