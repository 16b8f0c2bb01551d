namespace VALRELIO.Studio.Controls.Common
{
    partial class DataDictSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataDictSelector));
            this.btnSelect = new System.Windows.Forms.Button();
            this.txbDict = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelect.Location = new System.Drawing.Point(246, -1);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(22, 22);
            this.btnSelect.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnSelect, "选择元数据对象");
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txbDict
            // 
            this.txbDict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDict.Location = new System.Drawing.Point(0, 0);
            this.txbDict.Name = "txbDict";
            this.txbDict.ReadOnly = true;
            this.txbDict.Size = new System.Drawing.Size(243, 21);
            this.txbDict.TabIndex = 0;
            // 
            // DictSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txbDict);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DictSelector";
            this.Size = new System.Drawing.Size(269, 21);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txbDict;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
