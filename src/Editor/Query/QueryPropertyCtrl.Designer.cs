namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class QueryPropertyCtrl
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
            this.dteDataType = new VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl();
            this.lblAggregator = new System.Windows.Forms.Label();
            this.cmbAggregator = new System.Windows.Forms.ComboBox();
            this.lblExpression = new System.Windows.Forms.Label();
            this.tbExpression = new System.Windows.Forms.TextBox();
            this.cbFilterable = new System.Windows.Forms.CheckBox();
            this.cbSortable = new System.Windows.Forms.CheckBox();
            this.cbVisible = new System.Windows.Forms.CheckBox();
            this.cbMultilingual = new System.Windows.Forms.CheckBox();
            this.lblMappings = new System.Windows.Forms.Label();
            this.lbMappings = new System.Windows.Forms.ListBox();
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
            this.groupBox1.Text = "查询属性";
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
            this.tableLayoutPanel1.Controls.Add(this.dteDataType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAggregator, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbAggregator, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblExpression, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbExpression, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbFilterable, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbSortable, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbVisible, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbMultilingual, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblMappings, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbMappings, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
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
            // dteDataType
            // 
            this.dteDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dteDataType.Name = "dteDataType";
            this.dteDataType.TabIndex = 5;
            // 
            // lblAggregator
            // 
            this.lblAggregator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAggregator.AutoSize = true;
            this.lblAggregator.Name = "lblAggregator";
            this.lblAggregator.TabIndex = 6;
            this.lblAggregator.Text = "聚合方式";
            // 
            // cmbAggregator
            // 
            this.cmbAggregator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbAggregator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAggregator.Name = "cmbAggregator";
            this.cmbAggregator.TabIndex = 7;
            // 
            // lblExpression
            // 
            this.lblExpression.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpression.AutoSize = true;
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.TabIndex = 8;
            this.lblExpression.Text = "表达式";
            // 
            // tbExpression
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbExpression, 3);
            this.tbExpression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbExpression.Name = "tbExpression";
            this.tbExpression.TabIndex = 9;
            // 
            // cbFilterable
            // 
            this.cbFilterable.AutoSize = true;
            this.cbFilterable.Name = "cbFilterable";
            this.cbFilterable.TabIndex = 10;
            this.cbFilterable.Text = "可过滤";
            // 
            // cbSortable
            // 
            this.cbSortable.AutoSize = true;
            this.cbSortable.Name = "cbSortable";
            this.cbSortable.TabIndex = 11;
            this.cbSortable.Text = "可排序";
            // 
            // cbVisible
            // 
            this.cbVisible.AutoSize = true;
            this.cbVisible.Name = "cbVisible";
            this.cbVisible.TabIndex = 12;
            this.cbVisible.Text = "可见";
            // 
            // cbMultilingual
            // 
            this.cbMultilingual.AutoSize = true;
            this.cbMultilingual.Name = "cbMultilingual";
            this.cbMultilingual.TabIndex = 13;
            this.cbMultilingual.Text = "多语言";
            // 
            // lblMappings
            // 
            this.lblMappings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMappings.AutoSize = true;
            this.lblMappings.Name = "lblMappings";
            this.lblMappings.TabIndex = 14;
            this.lblMappings.Text = "映射";
            // 
            // lbMappings
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lbMappings, 3);
            this.lbMappings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMappings.Name = "lbMappings";
            this.lbMappings.TabIndex = 15;

            // 
            // QueryPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.groupBox1);
            this.Name = "QueryPropertyCtrl";
            this.Size = new System.Drawing.Size(420, 240);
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
        private VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl dteDataType;
        private System.Windows.Forms.Label lblAggregator;
        private System.Windows.Forms.ComboBox cmbAggregator;
        private System.Windows.Forms.Label lblExpression;
        private System.Windows.Forms.TextBox tbExpression;
        private System.Windows.Forms.CheckBox cbFilterable;
        private System.Windows.Forms.CheckBox cbSortable;
        private System.Windows.Forms.CheckBox cbVisible;
        private System.Windows.Forms.CheckBox cbMultilingual;
        private System.Windows.Forms.Label lblMappings;
        private System.Windows.Forms.ListBox lbMappings;
    }
}
