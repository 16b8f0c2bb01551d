namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class PagePartEditorCtrl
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
            this.lblWidth = new System.Windows.Forms.Label();
            this.cbEJCT = new System.Windows.Forms.CheckBox();
            this.lblHieght = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mlecTitle = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.nudWidth = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.nudHeight = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(19, 124);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(59, 12);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = "窗体宽度:";
            // 
            // cbEJCT
            // 
            this.cbEJCT.AutoSize = true;
            this.cbEJCT.Location = new System.Drawing.Point(20, 83);
            this.cbEJCT.Name = "cbEJCT";
            this.cbEJCT.Size = new System.Drawing.Size(84, 16);
            this.cbEJCT.TabIndex = 44;
            this.cbEJCT.Text = "是二级窗体";
            this.cbEJCT.UseVisualStyleBackColor = true;
            this.cbEJCT.CheckedChanged += new System.EventHandler(this.cbEJCT_CheckedChanged);
            // 
            // lblHieght
            // 
            this.lblHieght.AutoSize = true;
            this.lblHieght.Location = new System.Drawing.Point(19, 190);
            this.lblHieght.Name = "lblHieght";
            this.lblHieght.Size = new System.Drawing.Size(59, 12);
            this.lblHieght.TabIndex = 46;
            this.lblHieght.Text = "窗体高度:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 49;
            this.label3.Text = "标题：";
            // 
            // mlecTitle
            // 
            this.mlecTitle.BindingField = null;
            this.mlecTitle.Context = null;
            this.mlecTitle.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecTitle.IsReadOnlyMode = false;
            this.mlecTitle.Location = new System.Drawing.Point(20, 42);
            this.mlecTitle.Margin = new System.Windows.Forms.Padding(0);
            this.mlecTitle.MultiLine = false;
            this.mlecTitle.Name = "mlecTitle";
            this.mlecTitle.Size = new System.Drawing.Size(169, 28);
            this.mlecTitle.TabIndex = 63;
            // 
            // nudWidth
            // 
            this.nudWidth.CountDot = 0;
            this.nudWidth.EnableValidMinMaxValue = false;
            this.nudWidth.Location = new System.Drawing.Point(19, 155);
            this.nudWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.ReadOnly = true;
            this.nudWidth.Size = new System.Drawing.Size(168, 21);
            this.nudWidth.TabIndex = 65;
            this.nudWidth.Text = "0";
            this.nudWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nudHeight
            // 
            this.nudHeight.CountDot = 0;
            this.nudHeight.EnableValidMinMaxValue = false;
            this.nudHeight.Location = new System.Drawing.Point(20, 216);
            this.nudHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.ReadOnly = true;
            this.nudHeight.Size = new System.Drawing.Size(167, 21);
            this.nudHeight.TabIndex = 64;
            this.nudHeight.Text = "0";
            this.nudHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // PagePartEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mlecTitle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblHieght);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.cbEJCT);
            this.Name = "PagePartEditorCtrl";
            this.Size = new System.Drawing.Size(272, 403);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.CheckBox cbEJCT;
        private System.Windows.Forms.Label lblHieght;
        private System.Windows.Forms.Label label3;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecTitle;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudWidth;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudHeight;
    }
}
