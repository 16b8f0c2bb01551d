namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class GridViewFieldEditorCtrl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.gridColumnCtrl = new VALRELIO.Studio.Controls.Editor.Page.Grid.GridColumnCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumnCtrl
            // 
            this.gridColumnCtrl.AutoSize = true;
            this.gridColumnCtrl.Context = null;
            this.gridColumnCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridColumnCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.gridColumnCtrl.IsReadOnlyMode = false;
            this.gridColumnCtrl.Location = new System.Drawing.Point(0, 0);
            this.gridColumnCtrl.Name = "gridColumnCtrl";
            this.gridColumnCtrl.Size = new System.Drawing.Size(206, 626);
            this.gridColumnCtrl.TabIndex = 1;
            // 
            // GridViewFieldEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gridColumnCtrl);
            this.Name = "GridViewFieldEditorCtrl";
            this.Size = new System.Drawing.Size(206, 626);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALRELIO.Studio.Controls.Editor.Page.Grid.GridColumnCtrl gridColumnCtrl;
    }
}
