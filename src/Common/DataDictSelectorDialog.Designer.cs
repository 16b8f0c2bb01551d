namespace VALRELIO.Studio.Controls.Common
{
    partial class DataDictSelectorDialog
    {
        private void InitializeComponent()
        {
            this.lblFilter = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.lvDicts = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(12, 15);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "过滤(&F):";
            // 
            // tbFilter
            // 
            this.tbFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbFilter.Location = new System.Drawing.Point(80, 12);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(392, 21);
            this.tbFilter.TabIndex = 0;
            // 
            // lvDicts
            // 
            this.lvDicts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvDicts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colText });
            this.lvDicts.FullRowSelect = true;
            this.lvDicts.HideSelection = false;
            this.lvDicts.Location = new System.Drawing.Point(12, 42);
            this.lvDicts.MultiSelect = false;
            this.lvDicts.Name = "lvDicts";
            this.lvDicts.Size = new System.Drawing.Size(460, 280);
            this.lvDicts.TabIndex = 1;
            this.lvDicts.View = System.Windows.Forms.View.Details;
            this.colName.Text = "名称";
            this.colName.Width = 280;
            this.colText.Text = "别名";
            this.colText.Width = 160;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(316, 332);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // DataDictSelectorDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 367);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFilter, this.tbFilter, this.lvDicts, this.btnOK, this.btnCancel });
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "DataDictSelectorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择字典";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.ListView lvDicts;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
