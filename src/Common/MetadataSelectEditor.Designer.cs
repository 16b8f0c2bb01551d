namespace VALRELIO.Studio.Controls.Common
{
    partial class MetadataSelectEditor
    {
        private void InitializeComponent()
        {
            this.tbName = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Name = "tbName";
            this.tbName.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(30, 21);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // MetadataSelectEditor
            // 
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btnSelect);
            this.Name = "MetadataSelectEditor";
            this.Size = new System.Drawing.Size(200, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btnSelect;
    }
}
