namespace VALRELIO.Studio.Controls.Editor.Page.Tab
{
    partial class TabPropertyCtrl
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
            this.lblViewRef = new System.Windows.Forms.Label();
            this.combViewRef = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.mlecTitle = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lblHidden = new System.Windows.Forms.Label();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.cbDisabled = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.lblViewRef, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.combViewRef, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblTitle, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.mlecTitle, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblHidden, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cbHidden, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblDisabled, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.cbDisabled, 1, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(327, 239);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblViewRef
            // 
            this.lblViewRef.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblViewRef.AutoSize = true;
            this.lblViewRef.Location = new System.Drawing.Point(3, 64);
            this.lblViewRef.Name = "lblViewRef";
            this.lblViewRef.Size = new System.Drawing.Size(59, 12);
            this.lblViewRef.TabIndex = 0;
            this.lblViewRef.Text = "View引用:";
            // 
            // combViewRef
            // 
            this.combViewRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combViewRef.FormattingEnabled = true;
            this.combViewRef.Location = new System.Drawing.Point(83, 59);
            this.combViewRef.Name = "combViewRef";
            this.combViewRef.Size = new System.Drawing.Size(210, 20);
            this.combViewRef.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(59, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "名　　字:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(83, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(210, 21);
            this.tbName.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(3, 36);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(59, 12);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "标　　题:";
            // 
            // mlecTitle
            // 
            this.mlecTitle.BindingField = null;
            this.mlecTitle.Context = null;
            this.mlecTitle.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecTitle.IsReadOnlyMode = false;
            this.mlecTitle.Location = new System.Drawing.Point(80, 28);
            this.mlecTitle.Margin = new System.Windows.Forms.Padding(0);
            this.mlecTitle.MultiLine = true;
            this.mlecTitle.Name = "mlecTitle";
            this.mlecTitle.Size = new System.Drawing.Size(241, 28);
            this.mlecTitle.TabIndex = 5;
            // 
            // lblHidden
            // 
            this.lblHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHidden.AutoSize = true;
            this.lblHidden.Location = new System.Drawing.Point(3, 92);
            this.lblHidden.Name = "lblHidden";
            this.lblHidden.Size = new System.Drawing.Size(59, 12);
            this.lblHidden.TabIndex = 6;
            this.lblHidden.Text = "隐　　藏:";
            // 
            // cbHidden
            // 
            this.cbHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(83, 91);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(15, 14);
            this.cbHidden.TabIndex = 7;
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // lblDisabled
            // 
            this.lblDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisabled.AutoSize = true;
            this.lblDisabled.Location = new System.Drawing.Point(3, 120);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(59, 12);
            this.lblDisabled.TabIndex = 8;
            this.lblDisabled.Text = "禁　　用:";
            // 
            // cbDisabled
            // 
            this.cbDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbDisabled.AutoSize = true;
            this.cbDisabled.Location = new System.Drawing.Point(83, 119);
            this.cbDisabled.Name = "cbDisabled";
            this.cbDisabled.Size = new System.Drawing.Size(15, 14);
            this.cbDisabled.TabIndex = 9;
            this.cbDisabled.UseVisualStyleBackColor = true;
            // 
            // TabPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "TabPropertyCtrl";
            this.Size = new System.Drawing.Size(327, 376);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblViewRef;
        private System.Windows.Forms.ComboBox combViewRef;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblTitle;
        private Common.MultiLanguageEditorCtrl mlecTitle;
        private System.Windows.Forms.Label lblHidden;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.Label lblDisabled;
        private System.Windows.Forms.CheckBox cbDisabled;
    }
}
