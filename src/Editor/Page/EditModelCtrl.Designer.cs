namespace VALRELIO.Studio.Controls.Editor.Page {
  partial class EditModelCtrl {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.cmbEditModel = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // cmbEditModel
      // 
      this.cmbEditModel.Dock = System.Windows.Forms.DockStyle.Left;
      this.cmbEditModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbEditModel.FormattingEnabled = true;
      this.cmbEditModel.Location = new System.Drawing.Point(0, 0);
      this.cmbEditModel.Name = "cmbEditModel";
      this.cmbEditModel.Size = new System.Drawing.Size(210, 20);
      this.cmbEditModel.TabIndex = 12;
      // 
      // EditModelCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cmbEditModel);
      this.Name = "EditModelCtrl";
      this.Size = new System.Drawing.Size(210, 20);
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ComboBox cmbEditModel;
  }
}
