namespace VALRELIO.Studio.Controls.Editor.Table
{
    partial class NorColumnCtrl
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
            this.lblDataType = new System.Windows.Forms.Label();
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.cbNullable = new System.Windows.Forms.CheckBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.lblScale = new System.Windows.Forms.Label();
            this.nudScale = new System.Windows.Forms.NumericUpDown();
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
            this.groupBox1.Text = "列";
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
            this.tableLayoutPanel1.Controls.Add(this.lblDataType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbDataType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbNullable, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLength, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.nudLength, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblScale, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.nudScale, 3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称";
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Name = "tbName";
            this.tbName.TabIndex = 1;
            // 
            // lblAlias
            // 
            this.lblAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlias.AutoSize = true;
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.TabIndex = 2;
            this.lblAlias.Text = "别名";
            // 
            // meAlias
            // 
            this.meAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            this.meAlias.TabIndex = 3;
            // 
            // lblDataType
            // 
            this.lblDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataType.AutoSize = true;
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.TabIndex = 4;
            this.lblDataType.Text = "数据类型";
            // 
            // cmbDataType
            // 
            this.cmbDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.TabIndex = 5;
            // 
            // cbNullable
            // 
            this.cbNullable.AutoSize = true;
            this.cbNullable.Name = "cbNullable";
            this.cbNullable.TabIndex = 6;
            this.cbNullable.Text = "可为空";
            // 
            // lblLength
            // 
            this.lblLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLength.AutoSize = true;
            this.lblLength.Name = "lblLength";
            this.lblLength.TabIndex = 7;
            this.lblLength.Text = "长度";
            // 
            // nudLength
            // 
            this.nudLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLength.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudLength.Name = "nudLength";
            this.nudLength.TabIndex = 8;
            // 
            // lblScale
            // 
            this.lblScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScale.AutoSize = true;
            this.lblScale.Name = "lblScale";
            this.lblScale.TabIndex = 9;
            this.lblScale.Text = "精度";
            // 
            // nudScale
            // 
            this.nudScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudScale.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudScale.Name = "nudScale";
            this.nudScale.TabIndex = 10;

            // 
            // NorColumnCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.groupBox1);
            this.Name = "NorColumnCtrl";
            this.Size = new System.Drawing.Size(420, 120);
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
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.CheckBox cbNullable;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.NumericUpDown nudLength;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.NumericUpDown nudScale;
    }
}
