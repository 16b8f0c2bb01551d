namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class WindowViewEditorCtrl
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
            this.Label1 = new System.Windows.Forms.Label();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.cbAutoWidth = new System.Windows.Forms.CheckBox();
            this.cbAutoHeight = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbReadOnly = new System.Windows.Forms.CheckBox();
            this.nudHeight = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.nudWidth = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.mlecAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.cbHeader = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(24, 84);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(35, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "宽度:";
            // 
            // cbHidden
            // 
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(24, 247);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(48, 16);
            this.cbHidden.TabIndex = 44;
            this.cbHidden.Text = "隐藏";
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // cbAutoWidth
            // 
            this.cbAutoWidth.AutoSize = true;
            this.cbAutoWidth.Checked = true;
            this.cbAutoWidth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoWidth.Location = new System.Drawing.Point(80, 83);
            this.cbAutoWidth.Name = "cbAutoWidth";
            this.cbAutoWidth.Size = new System.Drawing.Size(48, 16);
            this.cbAutoWidth.TabIndex = 45;
            this.cbAutoWidth.Text = "自动";
            this.cbAutoWidth.UseVisualStyleBackColor = true;
            this.cbAutoWidth.CheckedChanged += new System.EventHandler(this.cbAutoWidth_CheckedChanged);
            // 
            // cbAutoHeight
            // 
            this.cbAutoHeight.AutoSize = true;
            this.cbAutoHeight.Checked = true;
            this.cbAutoHeight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoHeight.Location = new System.Drawing.Point(80, 149);
            this.cbAutoHeight.Name = "cbAutoHeight";
            this.cbAutoHeight.Size = new System.Drawing.Size(48, 16);
            this.cbAutoHeight.TabIndex = 48;
            this.cbAutoHeight.Text = "自动";
            this.cbAutoHeight.UseVisualStyleBackColor = true;
            this.cbAutoHeight.CheckedChanged += new System.EventHandler(this.cbAutoHight_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "高度:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 54;
            this.label4.Text = "标题：";
            // 
            // cbReadOnly
            // 
            this.cbReadOnly.AutoSize = true;
            this.cbReadOnly.Location = new System.Drawing.Point(24, 213);
            this.cbReadOnly.Name = "cbReadOnly";
            this.cbReadOnly.Size = new System.Drawing.Size(48, 16);
            this.cbReadOnly.TabIndex = 59;
            this.cbReadOnly.Text = "只读";
            this.cbReadOnly.UseVisualStyleBackColor = true;
            // 
            // nudHeight
            // 
            this.nudHeight.CountDot = 0;
            this.nudHeight.EnableValidMinMaxValue = false;
            this.nudHeight.Location = new System.Drawing.Point(25, 178);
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
            this.nudHeight.Size = new System.Drawing.Size(164, 21);
            this.nudHeight.TabIndex = 60;
            this.nudHeight.Text = "0";
            this.nudHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nudWidth
            // 
            this.nudWidth.CountDot = 0;
            this.nudWidth.EnableValidMinMaxValue = false;
            this.nudWidth.Location = new System.Drawing.Point(24, 112);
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
            this.nudWidth.Size = new System.Drawing.Size(165, 21);
            this.nudWidth.TabIndex = 61;
            this.nudWidth.Text = "0";
            this.nudWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // mlecAlias
            // 
            this.mlecAlias.BindingField = null;
            this.mlecAlias.Context = null;
            this.mlecAlias.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecAlias.IsReadOnlyMode = false;
            this.mlecAlias.Location = new System.Drawing.Point(21, 44);
            this.mlecAlias.Margin = new System.Windows.Forms.Padding(0);
            this.mlecAlias.MultiLine = true;
            this.mlecAlias.Name = "mlecAlias";
            this.mlecAlias.Size = new System.Drawing.Size(168, 28);
            this.mlecAlias.TabIndex = 62;
            // 
            // cbHeader
            // 
            this.cbHeader.AutoSize = true;
            this.cbHeader.Location = new System.Drawing.Point(75, 20);
            this.cbHeader.Name = "cbHeader";
            this.cbHeader.Size = new System.Drawing.Size(72, 16);
            this.cbHeader.TabIndex = 72;
            this.cbHeader.Text = "显示标题";
            this.cbHeader.UseVisualStyleBackColor = true;
            // 
            // WindowViewEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbHeader);
            this.Controls.Add(this.mlecAlias);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.cbReadOnly);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbAutoHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAutoWidth);
            this.Controls.Add(this.cbHidden);
            this.Controls.Add(this.Label1);
            this.Name = "WindowViewEditorCtrl";
            this.Size = new System.Drawing.Size(206, 288);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.CheckBox cbAutoWidth;
        private System.Windows.Forms.CheckBox cbAutoHeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbReadOnly;
        private Common.FormControl.NumberTextBox nudHeight;
        private Common.FormControl.NumberTextBox nudWidth;
        private Common.MultiLanguageEditorCtrl mlecAlias;
        private System.Windows.Forms.CheckBox cbHeader;

    }
}
