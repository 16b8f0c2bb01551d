namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    partial class GridColumnCtrl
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.formatDisplayCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Fields.SubCtrl.FormatDisplay.FormatDisplayCtrl();
            this.label3 = new System.Windows.Forms.Label();
            this.lblColumnType = new System.Windows.Forms.Label();
            this.lblReadonly = new System.Windows.Forms.Label();
            this.chkReadonly = new System.Windows.Forms.CheckBox();
            this.combColumnType = new System.Windows.Forms.ComboBox();
            this.lblColumnName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.mlecAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.combBinding = new System.Windows.Forms.ComboBox();
            this.lblBindingField = new System.Windows.Forms.Label();
            this.lblColumnWidth = new System.Windows.Forms.Label();
            this.nudColWidth = new System.Windows.Forms.NumericUpDown();
            this.lblLocked = new System.Windows.Forms.Label();
            this.cbLocked = new System.Windows.Forms.CheckBox();
            this.lblAlign = new System.Windows.Forms.Label();
            this.combAlign = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRenderHandler = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudColWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.tbRenderHandler, 1, 10);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 10);
            this.tableLayoutPanel.Controls.Add(this.cbHidden, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.formatDisplayCtrl1, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.label3, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.lblColumnType, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lblReadonly, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.chkReadonly, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.combColumnType, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblColumnName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblAlias, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.mlecAlias, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 11);
            this.tableLayoutPanel.Controls.Add(this.combBinding, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblBindingField, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lblColumnWidth, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.nudColWidth, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.lblLocked, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.cbLocked, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.lblAlign, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.combAlign, 1, 5);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 12;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(406, 550);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // cbHidden
            // 
            this.cbHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(83, 259);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(15, 14);
            this.cbHidden.TabIndex = 18;
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "隐　　藏:";
            // 
            // formatDisplayCtrl1
            // 
            this.formatDisplayCtrl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.formatDisplayCtrl1.Context = null;
            this.formatDisplayCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.formatDisplayCtrl1.IsReadOnlyMode = false;
            this.formatDisplayCtrl1.Location = new System.Drawing.Point(80, 224);
            this.formatDisplayCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.formatDisplayCtrl1.Name = "formatDisplayCtrl1";
            this.formatDisplayCtrl1.Size = new System.Drawing.Size(291, 28);
            this.formatDisplayCtrl1.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 232);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "格式设置:";
            // 
            // lblColumnType
            // 
            this.lblColumnType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColumnType.AutoSize = true;
            this.lblColumnType.Location = new System.Drawing.Point(3, 92);
            this.lblColumnType.Name = "lblColumnType";
            this.lblColumnType.Size = new System.Drawing.Size(59, 12);
            this.lblColumnType.TabIndex = 0;
            this.lblColumnType.Text = "列 类 型:";
            // 
            // lblReadonly
            // 
            this.lblReadonly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReadonly.AutoSize = true;
            this.lblReadonly.Location = new System.Drawing.Point(3, 176);
            this.lblReadonly.Name = "lblReadonly";
            this.lblReadonly.Size = new System.Drawing.Size(59, 12);
            this.lblReadonly.TabIndex = 2;
            this.lblReadonly.Text = "只　　读:";
            // 
            // chkReadonly
            // 
            this.chkReadonly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReadonly.AutoSize = true;
            this.chkReadonly.Location = new System.Drawing.Point(83, 175);
            this.chkReadonly.Name = "chkReadonly";
            this.chkReadonly.Size = new System.Drawing.Size(15, 14);
            this.chkReadonly.TabIndex = 3;
            this.chkReadonly.UseVisualStyleBackColor = true;
            // 
            // combColumnType
            // 
            this.combColumnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combColumnType.FormattingEnabled = true;
            this.combColumnType.Location = new System.Drawing.Point(83, 87);
            this.combColumnType.Name = "combColumnType";
            this.combColumnType.Size = new System.Drawing.Size(210, 20);
            this.combColumnType.TabIndex = 5;
            // 
            // lblColumnName
            // 
            this.lblColumnName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColumnName.AutoSize = true;
            this.lblColumnName.Location = new System.Drawing.Point(3, 8);
            this.lblColumnName.Name = "lblColumnName";
            this.lblColumnName.Size = new System.Drawing.Size(59, 12);
            this.lblColumnName.TabIndex = 10;
            this.lblColumnName.Text = "列　　名:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(83, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(210, 21);
            this.tbName.TabIndex = 11;
            // 
            // lblAlias
            // 
            this.lblAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(3, 64);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(59, 12);
            this.lblAlias.TabIndex = 12;
            this.lblAlias.Text = "列 标 题:";
            // 
            // mlecAlias
            // 
            this.mlecAlias.BindingField = null;
            this.mlecAlias.Context = null;
            this.mlecAlias.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecAlias.IsReadOnlyMode = false;
            this.mlecAlias.Location = new System.Drawing.Point(80, 56);
            this.mlecAlias.Margin = new System.Windows.Forms.Padding(0);
            this.mlecAlias.MultiLine = true;
            this.mlecAlias.Name = "mlecAlias";
            this.mlecAlias.Size = new System.Drawing.Size(241, 28);
            this.mlecAlias.TabIndex = 13;
            // 
            // panel1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panel1, 2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 308);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 242);
            this.panel1.TabIndex = 17;
            // 
            // combBinding
            // 
            this.combBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combBinding.FormattingEnabled = true;
            this.combBinding.Location = new System.Drawing.Point(83, 31);
            this.combBinding.Name = "combBinding";
            this.combBinding.Size = new System.Drawing.Size(210, 20);
            this.combBinding.TabIndex = 18;
            // 
            // lblBindingField
            // 
            this.lblBindingField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBindingField.AutoSize = true;
            this.lblBindingField.Location = new System.Drawing.Point(3, 36);
            this.lblBindingField.Name = "lblBindingField";
            this.lblBindingField.Size = new System.Drawing.Size(59, 12);
            this.lblBindingField.TabIndex = 4;
            this.lblBindingField.Text = "列 绑 定:";
            // 
            // lblColumnWidth
            // 
            this.lblColumnWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColumnWidth.AutoSize = true;
            this.lblColumnWidth.Location = new System.Drawing.Point(3, 120);
            this.lblColumnWidth.Name = "lblColumnWidth";
            this.lblColumnWidth.Size = new System.Drawing.Size(59, 12);
            this.lblColumnWidth.TabIndex = 14;
            this.lblColumnWidth.Text = "列　　宽:";
            // 
            // nudColWidth
            // 
            this.nudColWidth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudColWidth.Location = new System.Drawing.Point(83, 115);
            this.nudColWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudColWidth.Name = "nudColWidth";
            this.nudColWidth.Size = new System.Drawing.Size(210, 21);
            this.nudColWidth.TabIndex = 15;
            // 
            // lblLocked
            // 
            this.lblLocked.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLocked.AutoSize = true;
            this.lblLocked.Location = new System.Drawing.Point(3, 204);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Size = new System.Drawing.Size(59, 12);
            this.lblLocked.TabIndex = 19;
            this.lblLocked.Text = "列 锁 定:";
            // 
            // cbLocked
            // 
            this.cbLocked.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbLocked.AutoSize = true;
            this.cbLocked.Location = new System.Drawing.Point(83, 203);
            this.cbLocked.Name = "cbLocked";
            this.cbLocked.Size = new System.Drawing.Size(15, 14);
            this.cbLocked.TabIndex = 20;
            this.cbLocked.UseVisualStyleBackColor = true;
            // 
            // lblAlign
            // 
            this.lblAlign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlign.AutoSize = true;
            this.lblAlign.Location = new System.Drawing.Point(3, 148);
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.Size = new System.Drawing.Size(59, 12);
            this.lblAlign.TabIndex = 21;
            this.lblAlign.Text = "内容对齐:";
            // 
            // combAlign
            // 
            this.combAlign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAlign.FormattingEnabled = true;
            this.combAlign.Location = new System.Drawing.Point(83, 144);
            this.combAlign.Name = "combAlign";
            this.combAlign.Size = new System.Drawing.Size(210, 20);
            this.combAlign.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "渲染函数:";
            // 
            // tbRenderHandler
            // 
            this.tbRenderHandler.Location = new System.Drawing.Point(83, 283);
            this.tbRenderHandler.Name = "tbRenderHandler";
            this.tbRenderHandler.Size = new System.Drawing.Size(210, 21);
            this.tbRenderHandler.TabIndex = 13;
            this.tbRenderHandler.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbRenderHandler_MouseDoubleClick);
            // 
            // GridColumnCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "GridColumnCtrl";
            this.Size = new System.Drawing.Size(406, 550);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudColWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblColumnType;
        private System.Windows.Forms.Label lblReadonly;
        private System.Windows.Forms.CheckBox chkReadonly;
        private System.Windows.Forms.Label lblBindingField;
        private System.Windows.Forms.ComboBox combColumnType;
        private System.Windows.Forms.Label lblColumnName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecAlias;
        private System.Windows.Forms.Label lblColumnWidth;
        private System.Windows.Forms.NumericUpDown nudColWidth;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox combBinding;
        private System.Windows.Forms.Label lblLocked;
        private System.Windows.Forms.CheckBox cbLocked;
        private System.Windows.Forms.Label lblAlign;
        private System.Windows.Forms.ComboBox combAlign;
        private System.Windows.Forms.Label label3;
        private Editor.Page.Fields.SubCtrl.FormatDisplay.FormatDisplayCtrl formatDisplayCtrl1;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbRenderHandler;
        private System.Windows.Forms.Label label1;
    }
}
