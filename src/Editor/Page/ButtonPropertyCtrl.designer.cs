namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class ButtonPropertyCtrl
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
            this.lblIcon = new System.Windows.Forms.Label();
            this.iscIcon = new VALRELIO.Studio.Controls.Editor.Page.ImageSelectCtrl();
            this.label5 = new System.Windows.Forms.Label();
            this.mlecHint = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lblText = new System.Windows.Forms.Label();
            this.mlecText = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lblHidden = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.cbVisible = new System.Windows.Forms.CheckBox();
            this.combAction = new System.Windows.Forms.ComboBox();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.lblMenuInfo = new System.Windows.Forms.Label();
            this.cbEnabled = new System.Windows.Forms.CheckBox();
            this.menuEditCtrl = new VALRELIO.Studio.Controls.Editor.Page.Menu.MenuInfoEditCtrl();
            this.cBoxCls = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.lblIcon, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.iscIcon, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.mlecHint, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblText, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.mlecText, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblHidden, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.lblAction, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cbVisible, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.combAction, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblDisabled, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.lblMenuInfo, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.cbEnabled, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.menuEditCtrl, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.cBoxCls, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 9;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(360, 276);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // lblIcon
            // 
            this.lblIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new System.Drawing.Point(3, 8);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(59, 12);
            this.lblIcon.TabIndex = 5;
            this.lblIcon.Text = "图标设置:";
            // 
            // iscIcon
            // 
            this.iscIcon.Context = null;
            this.iscIcon.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.iscIcon.IsReadOnlyMode = false;
            this.iscIcon.Location = new System.Drawing.Point(80, 0);
            this.iscIcon.Margin = new System.Windows.Forms.Padding(0);
            this.iscIcon.Name = "iscIcon";
            this.iscIcon.Size = new System.Drawing.Size(289, 26);
            this.iscIcon.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "鼠标提示:";
            // 
            // mlecHint
            // 
            this.mlecHint.BindingField = null;
            this.mlecHint.Context = null;
            this.mlecHint.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecHint.IsReadOnlyMode = false;
            this.mlecHint.Location = new System.Drawing.Point(80, 28);
            this.mlecHint.Margin = new System.Windows.Forms.Padding(0);
            this.mlecHint.MultiLine = true;
            this.mlecHint.Name = "mlecHint";
            this.mlecHint.Size = new System.Drawing.Size(241, 28);
            this.mlecHint.TabIndex = 8;
            // 
            // lblText
            // 
            this.lblText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(3, 64);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(59, 12);
            this.lblText.TabIndex = 15;
            this.lblText.Text = "按钮文本:";
            // 
            // mlecText
            // 
            this.mlecText.BindingField = null;
            this.mlecText.Context = null;
            this.mlecText.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecText.IsReadOnlyMode = false;
            this.mlecText.Location = new System.Drawing.Point(80, 56);
            this.mlecText.Margin = new System.Windows.Forms.Padding(0);
            this.mlecText.MultiLine = false;
            this.mlecText.Name = "mlecText";
            this.mlecText.Size = new System.Drawing.Size(241, 28);
            this.mlecText.TabIndex = 14;
            // 
            // lblHidden
            // 
            this.lblHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHidden.AutoSize = true;
            this.lblHidden.Location = new System.Drawing.Point(3, 176);
            this.lblHidden.Name = "lblHidden";
            this.lblHidden.Size = new System.Drawing.Size(59, 12);
            this.lblHidden.TabIndex = 4;
            this.lblHidden.Text = "隐　　藏:";
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(3, 92);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(59, 12);
            this.lblAction.TabIndex = 17;
            this.lblAction.Text = "动作绑定:";
            // 
            // cbVisible
            // 
            this.cbVisible.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbVisible.AutoSize = true;
            this.cbVisible.Location = new System.Drawing.Point(83, 175);
            this.cbVisible.Name = "cbVisible";
            this.cbVisible.Size = new System.Drawing.Size(15, 14);
            this.cbVisible.TabIndex = 6;
            this.cbVisible.UseVisualStyleBackColor = true;
            // 
            // combAction
            // 
            this.combAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAction.FormattingEnabled = true;
            this.combAction.Location = new System.Drawing.Point(83, 87);
            this.combAction.Name = "combAction";
            this.combAction.Size = new System.Drawing.Size(210, 20);
            this.combAction.TabIndex = 18;
            // 
            // lblDisabled
            // 
            this.lblDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisabled.AutoSize = true;
            this.lblDisabled.Location = new System.Drawing.Point(3, 204);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(59, 12);
            this.lblDisabled.TabIndex = 2;
            this.lblDisabled.Text = "禁　　用:";
            // 
            // lblMenuInfo
            // 
            this.lblMenuInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMenuInfo.AutoSize = true;
            this.lblMenuInfo.Location = new System.Drawing.Point(3, 120);
            this.lblMenuInfo.Name = "lblMenuInfo";
            this.lblMenuInfo.Size = new System.Drawing.Size(59, 12);
            this.lblMenuInfo.TabIndex = 20;
            this.lblMenuInfo.Text = "菜单设置:";
            // 
            // cbEnabled
            // 
            this.cbEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.Location = new System.Drawing.Point(83, 203);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(15, 14);
            this.cbEnabled.TabIndex = 3;
            this.cbEnabled.UseVisualStyleBackColor = true;
            // 
            // menuEditCtrl
            // 
            this.menuEditCtrl.Actions = null;
            this.menuEditCtrl.Context = null;
            this.menuEditCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.menuEditCtrl.IsReadOnlyMode = false;
            this.menuEditCtrl.Location = new System.Drawing.Point(83, 115);
            this.menuEditCtrl.Name = "menuEditCtrl";
            this.menuEditCtrl.Size = new System.Drawing.Size(210, 21);
            this.menuEditCtrl.TabIndex = 21;
            // 
            // cBoxCls
            // 
            this.cBoxCls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCls.FormattingEnabled = true;
            this.cBoxCls.Location = new System.Drawing.Point(83, 143);
            this.cBoxCls.Name = "cBoxCls";
            this.cBoxCls.Size = new System.Drawing.Size(210, 20);
            this.cBoxCls.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "按钮样式:";
            // 
            // ButtonPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ButtonPropertyCtrl";
            this.Size = new System.Drawing.Size(360, 276);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblDisabled;
        private System.Windows.Forms.CheckBox cbEnabled;
        private System.Windows.Forms.Label lblHidden;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.CheckBox cbVisible;
        private System.Windows.Forms.Label label5;
        private Common.MultiLanguageEditorCtrl mlecHint;
        private Common.MultiLanguageEditorCtrl mlecText;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox combAction;
        private ImageSelectCtrl iscIcon;
        private System.Windows.Forms.Label lblMenuInfo;
        private Menu.MenuInfoEditCtrl menuEditCtrl;
        private System.Windows.Forms.ComboBox cBoxCls;
        private System.Windows.Forms.Label label1;
    }
}
