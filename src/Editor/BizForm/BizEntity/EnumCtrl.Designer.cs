namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class EnumCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.bizMse = new VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizMetadataSelectCtrl();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "选择枚举：";
            // 
            // bizMse
            // 
            this.bizMse.Context = null;
            this.bizMse.DialogTitle = "选择枚举";
            this.bizMse.IsReadOnlyMode = false;
            this.bizMse.Location = new System.Drawing.Point(90, 8);
            this.bizMse.Name = "bizMse";
            this.bizMse.ObjectTypes = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] {
            VALRELIO.Runtime.Metadata.Model.RootObjectType.BizEnum};
            this.bizMse.Size = new System.Drawing.Size(235, 21);
            this.bizMse.TabIndex = 43;
            // 
            // EnumCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bizMse);
            this.Controls.Add(this.label4);
            this.Name = "EnumCtrl";
            this.Size = new System.Drawing.Size(350, 38);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizMetadataSelectCtrl bizMse;
    }
}
