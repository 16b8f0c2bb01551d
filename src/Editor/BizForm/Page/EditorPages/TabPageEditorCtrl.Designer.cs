namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class TabPageEditorCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.mlecFieldLabel = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.chkDisable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cbHidden
            // 
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(22, 146);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(48, 16);
            this.cbHidden.TabIndex = 44;
            this.cbHidden.Text = "隐藏";
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // mlecFieldLabel
            // 
            this.mlecFieldLabel.BindingField = null;
            this.mlecFieldLabel.Context = null;
            this.mlecFieldLabel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecFieldLabel.IsReadOnlyMode = false;
            this.mlecFieldLabel.Location = new System.Drawing.Point(17, 98);
            this.mlecFieldLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mlecFieldLabel.MultiLine = false;
            this.mlecFieldLabel.Name = "mlecFieldLabel";
            this.mlecFieldLabel.Size = new System.Drawing.Size(169, 28);
            this.mlecFieldLabel.TabIndex = 75;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 74;
            this.label4.Text = "标题：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(17, 43);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(176, 21);
            this.txtName.TabIndex = 78;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(15, 18);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(35, 12);
            this.Label1.TabIndex = 77;
            this.Label1.Text = "名称:";
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new System.Drawing.Point(21, 187);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new System.Drawing.Size(48, 16);
            this.chkDisable.TabIndex = 79;
            this.chkDisable.Text = "禁用";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // TabPageEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.mlecFieldLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbHidden);
            this.Name = "TabPageEditorCtrl";
            this.Size = new System.Drawing.Size(206, 403);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox cbHidden;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecFieldLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.CheckBox chkDisable;
    }
}
