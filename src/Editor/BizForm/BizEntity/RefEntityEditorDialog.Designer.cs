namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class RefEntityEditorDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbName;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.ComboBox cmbEntity;
        private System.Windows.Forms.ComboBox cmbBizDim;
        private System.Windows.Forms.CheckBox cbAuthControl;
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
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", Location = new System.Drawing.Point(100, 12), Size = new System.Drawing.Size(260, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(100, 42), Size = new System.Drawing.Size(260, 23) };
            this.cmbEntity = new System.Windows.Forms.ComboBox { Name = "cmbEntity", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 72), Size = new System.Drawing.Size(260, 21) };
            this.cmbBizDim = new System.Windows.Forms.ComboBox { Name = "cmbBizDim", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 102), Size = new System.Drawing.Size(260, 21) };
            this.cbAuthControl = new System.Windows.Forms.CheckBox { Name = "cbAuthControl", Text = "可授权", AutoSize = true, Location = new System.Drawing.Point(100, 132) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(204, 166), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(285, 166), Size = new System.Drawing.Size(75, 23) };
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(12, 15) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "标题：", AutoSize = true, Location = new System.Drawing.Point(12, 45) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "参照实体：", AutoSize = true, Location = new System.Drawing.Point(12, 75) });
            this.Controls.Add(new System.Windows.Forms.Label { Text = "业务维度：", AutoSize = true, Location = new System.Drawing.Point(12, 105) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.meAlias, this.cmbEntity, this.cmbBizDim, this.cbAuthControl, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 201);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefEntityEditorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
