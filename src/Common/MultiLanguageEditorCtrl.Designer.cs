namespace VALRELIO.Studio.Controls.Common
{
    partial class MultiLanguageEditorCtrl
    {
        private void InitializeComponent()
        {
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbValue
            // 
            this.tbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbValue.Name = "tbValue";
            this.tbValue.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 21);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "...";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // MultiLanguageEditorCtrl
            // 
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.btnEdit);
            this.Name = "MultiLanguageEditorCtrl";
            this.Size = new System.Drawing.Size(200, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Button btnEdit;
    }
}
