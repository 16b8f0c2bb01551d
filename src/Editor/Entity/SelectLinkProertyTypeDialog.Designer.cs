namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class SelectLinkProertyTypeDialog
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.gbType = new System.Windows.Forms.GroupBox();
            this.lbType = new System.Windows.Forms.ListBox();
            this.lbTargetEntity = new System.Windows.Forms.Label();
            this.mseTargetEntity = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.lbType);
            this.gbType.Location = new System.Drawing.Point(12, 12);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(360, 120);
            this.gbType.TabIndex = 0;
            this.gbType.TabStop = false;
            this.gbType.Text = "关系类型";
            // 
            // lbType
            // 
            this.lbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbType.Name = "lbType";
            this.lbType.TabIndex = 0;
            // 
            // lbTargetEntity
            // 
            this.lbTargetEntity.AutoSize = true;
            this.lbTargetEntity.Location = new System.Drawing.Point(12, 146);
            this.lbTargetEntity.Name = "lbTargetEntity";
            this.lbTargetEntity.Text = "目标实体:";
            // 
            // mseTargetEntity
            // 
            this.mseTargetEntity.Location = new System.Drawing.Point(80, 140);
            this.mseTargetEntity.Name = "mseTargetEntity";
            this.mseTargetEntity.Size = new System.Drawing.Size(292, 24);
            this.mseTargetEntity.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // SelectLinkProertyTypeDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 215);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.lbTargetEntity);
            this.Controls.Add(this.mseTargetEntity);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectLinkProertyTypeDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加连接属性";
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.ListBox lbType;
        private System.Windows.Forms.Label lbTargetEntity;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor mseTargetEntity;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
