namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    partial class MeasuresCtrl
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.gridMeasures = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAggFun = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDisplayFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTrend = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasures)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            // 
            // gridMeasures
            // 
            this.gridMeasures.AllowUserToAddRows = false;
            this.gridMeasures.AllowUserToDeleteRows = false;
            this.gridMeasures.AutoGenerateColumns = false;
            this.gridMeasures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName, this.colAlias, this.colPropertyName, this.colAggFun, this.colDisplayFormat, this.colUnit, this.colTrend});
            this.gridMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasures.Name = "gridMeasures";
            this.gridMeasures.RowHeadersWidth = 24;
            this.gridMeasures.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMeasures.Size = new System.Drawing.Size(600, 400);
            this.gridMeasures.TabIndex = 1;
            // 
            // columns
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "名称";
            this.colName.ReadOnly = true;
            this.colAlias.DataPropertyName = "Alias";
            this.colAlias.HeaderText = "显示名";
            this.colPropertyName.DataPropertyName = "PropertyName";
            this.colPropertyName.HeaderText = "属性";
            this.colPropertyName.ReadOnly = true;
            this.colAggFun.DataPropertyName = "AggFun";
            this.colAggFun.HeaderText = "聚合函数";
            this.colDisplayFormat.DataPropertyName = "DisplayFormat";
            this.colDisplayFormat.HeaderText = "格式";
            this.colUnit.DataPropertyName = "Unit";
            this.colUnit.HeaderText = "单位";
            this.colTrend.DataPropertyName = "Trend";
            this.colTrend.HeaderText = "趋势";
            // 
            // MeasuresCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridMeasures);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MeasuresCtrl";
            this.Size = new System.Drawing.Size(600, 425);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasures)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView gridMeasures;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPropertyName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAggFun;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDisplayFormat;
        private System.Windows.Forms.DataGridViewComboBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTrend;
    }
}
