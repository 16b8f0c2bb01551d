namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class PrimaryPropertyCtrl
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
            this.lbDataType = new System.Windows.Forms.Label();
            this.dteDataType = new VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl();
            this.lbColumnName = new System.Windows.Forms.Label();
            this.tbColumnName = new System.Windows.Forms.TextBox();
            this.lbLength = new System.Windows.Forms.Label();
            this.numLength = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.lbDataType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dteDataType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbColumnName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbColumnName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbLength, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numLength, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 173);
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
            // lbDataType
            // 
            this.lbDataType.AutoSize = true;
            this.lbDataType.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbDataType.Name = "lbDataType";
            this.lbDataType.Text = "数据类型:";
            // 
            // dteDataType
            // 
            this.dteDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dteDataType.Margin = new System.Windows.Forms.Padding(0);
            this.dteDataType.Name = "dteDataType";
            this.dteDataType.TabIndex = 3;
            // 
            // lbColumnName
            // 
            this.lbColumnName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbColumnName.AutoSize = true;
            this.lbColumnName.Name = "lbColumnName";
            this.lbColumnName.Text = "列名:";
            // 
            // tbColumnName
            // 
            this.tbColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbColumnName.Name = "tbColumnName";
            this.tbColumnName.TabIndex = 4;
            // 
            // lbLength
            // 
            this.lbLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbLength.AutoSize = true;
            this.lbLength.Name = "lbLength";
            this.lbLength.Text = "长度:";
            // 
            // numLength
            // 
            this.numLength.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.numLength.Name = "numLength";
            this.numLength.TabIndex = 5;
            // 
            // PrimaryPropertyCtrl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PrimaryPropertyCtrl";
            this.Size = new System.Drawing.Size(420, 173);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lbDataType;
        private VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl dteDataType;
        private System.Windows.Forms.Label lbColumnName;
        private System.Windows.Forms.TextBox tbColumnName;
        private System.Windows.Forms.Label lbLength;
        private System.Windows.Forms.NumericUpDown numLength;
    }
}
