namespace VALRELIO.Studio.Controls.Common
{
    partial class StudioModelEditorBaseCtrl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudioModelEditorBaseCtrl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.warnProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // warnProvider
            // 
            this.warnProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.warnProvider.ContainerControl = this;
            resources.ApplyResources(this.warnProvider, "warnProvider");
            // 
            // StudioModelEditorBaseCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StudioModelEditorBaseCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnProvider)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ErrorProvider warnProvider;
    }
}
