namespace VALRELIO.Studio.Controls.Editor.BI
{
    partial class SelectEntityLevelsDialog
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
            this.entityRelationSelectorCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.EntityRelationSelectorCtrl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // entityRelationSelectorCtrl1
            // 
            this.entityRelationSelectorCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityRelationSelectorCtrl1.Name = "entityRelationSelectorCtrl1";
            this.entityRelationSelectorCtrl1.TabIndex = 0;
            this.entityRelationSelectorCtrl1.EntitySelectChanged += new VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.EntitySelectChangedEventHandler(this.entityRelationSelectorCtrl1_EntitySelectChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(384, 40);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // SelectEntityLevelsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 420);
            this.Controls.Add(this.entityRelationSelectorCtrl1);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "SelectEntityLevelsDialog";
            this.Text = "选择粒度实体";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.EntityRelationSelectorCtrl entityRelationSelectorCtrl1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
