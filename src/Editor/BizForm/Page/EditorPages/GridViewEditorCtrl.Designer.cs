namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    partial class GridViewEditorCtrl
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
            this.Label1 = new System.Windows.Forms.Label();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.cbAutoWidth = new System.Windows.Forms.CheckBox();
            this.cbAutoHeight = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDataSource = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbShowRowNumber = new System.Windows.Forms.CheckBox();
            this.cbMultiSelect = new System.Windows.Forms.CheckBox();
            this.cbShowSummaryRow = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbReadOnly = new System.Windows.Forms.CheckBox();
            this.mlecFieldLabel = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.nudWidth = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.nudHeight = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.cbHeader = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(19, 138);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(35, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "宽度:";
            // 
            // cbHidden
            // 
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(19, 411);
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
            this.cbAutoWidth.Location = new System.Drawing.Point(75, 137);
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
            this.cbAutoHeight.Location = new System.Drawing.Point(75, 203);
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
            this.label2.Location = new System.Drawing.Point(19, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "高度:";
            // 
            // tbDataSource
            // 
            this.tbDataSource.Location = new System.Drawing.Point(19, 99);
            this.tbDataSource.Name = "tbDataSource";
            this.tbDataSource.ReadOnly = true;
            this.tbDataSource.Size = new System.Drawing.Size(169, 21);
            this.tbDataSource.TabIndex = 50;
            this.tbDataSource.Text = "出库单列表查询";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 49;
            this.label3.Text = "后台数据源:";
            // 
            // cbShowRowNumber
            // 
            this.cbShowRowNumber.AutoSize = true;
            this.cbShowRowNumber.Location = new System.Drawing.Point(21, 263);
            this.cbShowRowNumber.Name = "cbShowRowNumber";
            this.cbShowRowNumber.Size = new System.Drawing.Size(72, 16);
            this.cbShowRowNumber.TabIndex = 51;
            this.cbShowRowNumber.Text = "显示行号";
            this.cbShowRowNumber.UseVisualStyleBackColor = true;
            // 
            // cbMultiSelect
            // 
            this.cbMultiSelect.AutoSize = true;
            this.cbMultiSelect.Location = new System.Drawing.Point(19, 302);
            this.cbMultiSelect.Name = "cbMultiSelect";
            this.cbMultiSelect.Size = new System.Drawing.Size(72, 16);
            this.cbMultiSelect.TabIndex = 52;
            this.cbMultiSelect.Text = "允许多选";
            this.cbMultiSelect.UseVisualStyleBackColor = true;
            // 
            // cbShowSummaryRow
            // 
            this.cbShowSummaryRow.AutoSize = true;
            this.cbShowSummaryRow.Location = new System.Drawing.Point(19, 339);
            this.cbShowSummaryRow.Name = "cbShowSummaryRow";
            this.cbShowSummaryRow.Size = new System.Drawing.Size(84, 16);
            this.cbShowSummaryRow.TabIndex = 53;
            this.cbShowSummaryRow.Text = "显示合计行";
            this.cbShowSummaryRow.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 54;
            this.label4.Text = "标题：";
            // 
            // cbReadOnly
            // 
            this.cbReadOnly.AutoSize = true;
            this.cbReadOnly.Location = new System.Drawing.Point(19, 376);
            this.cbReadOnly.Name = "cbReadOnly";
            this.cbReadOnly.Size = new System.Drawing.Size(48, 16);
            this.cbReadOnly.TabIndex = 60;
            this.cbReadOnly.Text = "只读";
            this.cbReadOnly.UseVisualStyleBackColor = true;
            // 
            // mlecFieldLabel
            // 
            this.mlecFieldLabel.BindingField = null;
            this.mlecFieldLabel.Context = null;
            this.mlecFieldLabel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecFieldLabel.IsReadOnlyMode = false;
            this.mlecFieldLabel.Location = new System.Drawing.Point(20, 41);
            this.mlecFieldLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mlecFieldLabel.MultiLine = false;
            this.mlecFieldLabel.Name = "mlecFieldLabel";
            this.mlecFieldLabel.Size = new System.Drawing.Size(169, 28);
            this.mlecFieldLabel.TabIndex = 61;
            // 
            // nudWidth
            // 
            this.nudWidth.CountDot = 0;
            this.nudWidth.EnableValidMinMaxValue = false;
            this.nudWidth.Location = new System.Drawing.Point(20, 169);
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
            this.nudWidth.Size = new System.Drawing.Size(168, 21);
            this.nudWidth.TabIndex = 63;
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
            this.nudHeight.Location = new System.Drawing.Point(21, 230);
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
            this.nudHeight.Size = new System.Drawing.Size(167, 21);
            this.nudHeight.TabIndex = 62;
            this.nudHeight.Text = "0";
            this.nudHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbHeader
            // 
            this.cbHeader.AutoSize = true;
            this.cbHeader.Location = new System.Drawing.Point(74, 18);
            this.cbHeader.Name = "cbHeader";
            this.cbHeader.Size = new System.Drawing.Size(72, 16);
            this.cbHeader.TabIndex = 73;
            this.cbHeader.Text = "显示标题";
            this.cbHeader.UseVisualStyleBackColor = true;
            // 
            // GridViewEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbHeader);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.mlecFieldLabel);
            this.Controls.Add(this.cbReadOnly);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbShowSummaryRow);
            this.Controls.Add(this.cbMultiSelect);
            this.Controls.Add(this.cbShowRowNumber);
            this.Controls.Add(this.tbDataSource);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbAutoHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAutoWidth);
            this.Controls.Add(this.cbHidden);
            this.Controls.Add(this.Label1);
            this.Name = "GridViewEditorCtrl";
            this.Size = new System.Drawing.Size(206, 510);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.CheckBox cbAutoWidth;
        private System.Windows.Forms.CheckBox cbAutoHeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDataSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbShowRowNumber;
        private System.Windows.Forms.CheckBox cbMultiSelect;
        private System.Windows.Forms.CheckBox cbShowSummaryRow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbReadOnly;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecFieldLabel;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudWidth;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudHeight;
        private System.Windows.Forms.CheckBox cbHeader;
    }
}
