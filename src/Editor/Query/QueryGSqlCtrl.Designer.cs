namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class QueryGSqlCtrl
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
            this.gsqlEditorCtrl = new VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // gsqlEditorCtrl
            // 
            this.gsqlEditorCtrl.BackColor = System.Drawing.Color.Gray;
            this.gsqlEditorCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gsqlEditorCtrl.Location = new System.Drawing.Point(0, 0);
            this.gsqlEditorCtrl.Name = "gsqlEditorCtrl";
            this.gsqlEditorCtrl.Padding = new System.Windows.Forms.Padding(1);
            this.gsqlEditorCtrl.ReadOnly = false;
            this.gsqlEditorCtrl.Size = new System.Drawing.Size(507, 364);
            this.gsqlEditorCtrl.SqlText = "";
            this.gsqlEditorCtrl.TabIndex = 0;
            // 
            // QueryGSqlCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gsqlEditorCtrl);
            this.Name = "QueryGSqlCtrl";
            this.Size = new System.Drawing.Size(507, 364);
            this.Load += new System.EventHandler(this.QueryGSqlCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl gsqlEditorCtrl;
    }
}
