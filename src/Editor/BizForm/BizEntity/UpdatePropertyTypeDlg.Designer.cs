namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class UpdatePropertyTypeDlg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbPropertyType;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.cmbPropertyType = new System.Windows.Forms.ComboBox { Name = "cmbPropertyType", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 12), Size = new System.Drawing.Size(200, 21) };
            this.cmbDataType = new System.Windows.Forms.ComboBox { Name = "cmbDataType", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 42), Size = new System.Drawing.Size(200, 21) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", DialogResult = System.Windows.Forms.DialogResult.OK, Location = new System.Drawing.Point(144, 76), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(225, 76), Size = new System.Drawing.Size(75, 23) };
            this.cmbPropertyType.SelectedValueChanged += new System.EventHandler(this.cmbPropertyType_SelectedValueChanged);
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "数据来源：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "数据类型：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbPropertyType, this.cmbDataType, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 111);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdatePropertyTypeDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更新字段类型";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
