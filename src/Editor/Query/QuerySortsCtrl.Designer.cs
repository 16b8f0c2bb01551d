namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class QuerySortsCtrl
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
            this.gvSorts = new System.Windows.Forms.DataGridView();
            this.colProperty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIsAsc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSorts)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gvSorts);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "排序";
            // 
            // gvSorts
            // 
            this.gvSorts.AllowUserToAddRows = false;
            this.gvSorts.AllowUserToDeleteRows = false;
            this.gvSorts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvSorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProperty,
            this.colIsAsc});
            this.gvSorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSorts.Name = "gvSorts";
            this.gvSorts.RowHeadersVisible = false;
            this.gvSorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSorts.TabIndex = 1;
            // 
            // colProperty
            // 
            this.colProperty.FillWeight = 75F;
            this.colProperty.HeaderText = "查询属性";
            this.colProperty.Name = "colProperty";
            // 
            // colIsAsc
            // 
            this.colIsAsc.FillWeight = 25F;
            this.colIsAsc.HeaderText = "升序";
            this.colIsAsc.Name = "colIsAsc";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QuerySortsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "QuerySortsCtrl";
            this.Size = new System.Drawing.Size(260, 300);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSorts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView gvSorts;
        private System.Windows.Forms.DataGridViewComboBoxColumn colProperty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsAsc;
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
