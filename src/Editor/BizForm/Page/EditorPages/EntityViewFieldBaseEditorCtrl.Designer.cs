namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class EntityViewFieldBaseEditorCtrl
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
            this.plCtrl = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // plCtrl
            // 
            this.plCtrl.AutoScroll = true;
            this.plCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plCtrl.Location = new System.Drawing.Point(0, 0);
            this.plCtrl.Name = "plCtrl";
            this.plCtrl.Size = new System.Drawing.Size(476, 519);
            this.plCtrl.TabIndex = 0;
            // 
            // EntityViewFieldBaseEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plCtrl);
            this.Name = "EntityViewFieldBaseEditorCtrl";
            this.Size = new System.Drawing.Size(476, 519);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel plCtrl;
    }
}
