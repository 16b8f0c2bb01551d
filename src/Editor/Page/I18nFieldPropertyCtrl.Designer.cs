namespace VALRELIO.Studio.Controls.Editor.Page {
    partial class I18nFieldPropertyCtrl {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblLangType = new System.Windows.Forms.Label();
            this.combLocaleKey = new System.Windows.Forms.ComboBox();
            this.fieldLabelPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.FieldLabelPropertyCtrl();
            this.inputFieldPropertyCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.InputFieldPropertyCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblLangType, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.combLocaleKey, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.fieldLabelPropertyCtrl1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.inputFieldPropertyCtrl1, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(410, 319);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblLangType
            // 
            this.lblLangType.Anchor = ((System.Windows.Forms.AnchorStyles.Left));
            this.lblLangType.AutoSize = true;
            this.lblLangType.Location = new System.Drawing.Point(3, 288);
            this.lblLangType.Name = "lblLangType";
            this.lblLangType.Size = new System.Drawing.Size(59, 12);
            this.lblLangType.TabIndex = 6;
            this.lblLangType.Text = "语言类型:";
            // 
            // combLocaleKey
            // 
            this.combLocaleKey.Anchor = ((System.Windows.Forms.AnchorStyles.Left));
            this.combLocaleKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combLocaleKey.FormattingEnabled = true;
            this.combLocaleKey.Location = new System.Drawing.Point(83, 284);
            this.combLocaleKey.Name = "combLocaleKey";
            this.combLocaleKey.Size = new System.Drawing.Size(210, 20);
            this.combLocaleKey.TabIndex = 7;
            // 
            // fieldLabelPropertyCtrl1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.fieldLabelPropertyCtrl1, 2);
            this.fieldLabelPropertyCtrl1.Context = null;
            this.fieldLabelPropertyCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.fieldLabelPropertyCtrl1.IsReadOnlyMode = false;
            this.fieldLabelPropertyCtrl1.Location = new System.Drawing.Point(0, 0);
            this.fieldLabelPropertyCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.fieldLabelPropertyCtrl1.Name = "fieldLabelPropertyCtrl1";
            this.fieldLabelPropertyCtrl1.Size = new System.Drawing.Size(389, 168);
            this.fieldLabelPropertyCtrl1.TabIndex = 8;
            // 
            // inputFieldPropertyCtrl1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.inputFieldPropertyCtrl1, 2);
            this.inputFieldPropertyCtrl1.Context = null;
            this.inputFieldPropertyCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.inputFieldPropertyCtrl1.IsReadOnlyMode = false;
            this.inputFieldPropertyCtrl1.Location = new System.Drawing.Point(0, 168);
            this.inputFieldPropertyCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.inputFieldPropertyCtrl1.Name = "inputFieldPropertyCtrl1";
            this.inputFieldPropertyCtrl1.Size = new System.Drawing.Size(389, 112);
            this.inputFieldPropertyCtrl1.TabIndex = 9;
            // 
            // I18nFieldPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "I18nFieldPropertyCtrl";
            this.Size = new System.Drawing.Size(410, 319);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblLangType;
        private System.Windows.Forms.ComboBox combLocaleKey;
        private FieldLabelPropertyCtrl fieldLabelPropertyCtrl1;
        private InputFieldPropertyCtrl inputFieldPropertyCtrl1;

    }
}
