namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class PageStateSelectCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView grdStates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewComboBoxColumn colReadOnly;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDisabled;
        private System.Windows.Forms.DataGridViewComboBoxColumn colHidden;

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
            this.grdStates = new System.Windows.Forms.DataGridView { Name = "grdStates", Dock = System.Windows.Forms.DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colState", HeaderText = "界面状态", ReadOnly = true };
            this.colReadOnly = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "colReadOnly", HeaderText = "只读", Width = 60 };
            this.colDisabled = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "colDisabled", HeaderText = "禁用", Width = 60 };
            this.colHidden = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "colHidden", HeaderText = "隐藏", Width = 60 };
            this.grdStates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colState, this.colReadOnly, this.colDisabled, this.colHidden });
            this.grdStates.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStates_CellValueChanged);
            this.grdStates.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdStates_CurrentCellDirtyStateChanged);
            this.SuspendLayout();
            this.Controls.Add(this.grdStates);
            this.Name = "PageStateSelectCtrl";
            this.Size = new System.Drawing.Size(200, 104);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
