namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    partial class TreeViewPropertyCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewPropertyCtrl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataItem = new System.Windows.Forms.Label();
            this.lblMultiSelect = new System.Windows.Forms.Label();
            this.cbMultiSelect = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTriState = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbDataItem = new System.Windows.Forms.TextBox();
            this.btnSelectDataItem = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtIconInfo = new System.Windows.Forms.TextBox();
            this.btnIconSet = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbRootVisible = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mlecRootNodeText = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.lblDataItem, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblMultiSelect, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.cbMultiSelect, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cbTriState, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.cbRootVisible, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.mlecRootNodeText, 1, 5);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 7;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(496, 173);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblDataItem
            // 
            this.lblDataItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataItem.AutoSize = true;
            this.lblDataItem.Location = new System.Drawing.Point(3, 8);
            this.lblDataItem.Name = "lblDataItem";
            this.lblDataItem.Size = new System.Drawing.Size(59, 12);
            this.lblDataItem.TabIndex = 9;
            this.lblDataItem.Text = "数 据 项:";
            // 
            // lblMultiSelect
            // 
            this.lblMultiSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMultiSelect.AutoSize = true;
            this.lblMultiSelect.Location = new System.Drawing.Point(3, 64);
            this.lblMultiSelect.Name = "lblMultiSelect";
            this.lblMultiSelect.Size = new System.Drawing.Size(59, 12);
            this.lblMultiSelect.TabIndex = 16;
            this.lblMultiSelect.Text = "允许多选:";
            // 
            // cbMultiSelect
            // 
            this.cbMultiSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbMultiSelect.AutoSize = true;
            this.cbMultiSelect.Location = new System.Drawing.Point(83, 63);
            this.cbMultiSelect.Name = "cbMultiSelect";
            this.cbMultiSelect.Size = new System.Drawing.Size(15, 14);
            this.cbMultiSelect.TabIndex = 17;
            this.cbMultiSelect.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "启用三态:";
            // 
            // cbTriState
            // 
            this.cbTriState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTriState.AutoSize = true;
            this.cbTriState.Location = new System.Drawing.Point(83, 91);
            this.cbTriState.Name = "cbTriState";
            this.cbTriState.Size = new System.Drawing.Size(15, 14);
            this.cbTriState.TabIndex = 19;
            this.cbTriState.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbDataItem);
            this.panel1.Controls.Add(this.btnSelectDataItem);
            this.panel1.Location = new System.Drawing.Point(83, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(277, 22);
            this.panel1.TabIndex = 22;
            // 
            // tbDataItem
            // 
            this.tbDataItem.Location = new System.Drawing.Point(0, 0);
            this.tbDataItem.Name = "tbDataItem";
            this.tbDataItem.ReadOnly = true;
            this.tbDataItem.Size = new System.Drawing.Size(210, 21);
            this.tbDataItem.TabIndex = 10;
            // 
            // btnSelectDataItem
            // 
            this.btnSelectDataItem.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDataItem.Image")));
            this.btnSelectDataItem.Location = new System.Drawing.Point(213, 0);
            this.btnSelectDataItem.Name = "btnSelectDataItem";
            this.btnSelectDataItem.Size = new System.Drawing.Size(22, 22);
            this.btnSelectDataItem.TabIndex = 21;
            this.btnSelectDataItem.UseVisualStyleBackColor = true;
            this.btnSelectDataItem.Click += new System.EventHandler(this.btnSelectDataItem_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "图标设置:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtIconInfo);
            this.panel2.Controls.Add(this.btnIconSet);
            this.panel2.Location = new System.Drawing.Point(83, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(277, 22);
            this.panel2.TabIndex = 28;
            // 
            // txtIconInfo
            // 
            this.txtIconInfo.Location = new System.Drawing.Point(0, 0);
            this.txtIconInfo.Name = "txtIconInfo";
            this.txtIconInfo.ReadOnly = true;
            this.txtIconInfo.Size = new System.Drawing.Size(210, 21);
            this.txtIconInfo.TabIndex = 10;
            // 
            // btnIconSet
            // 
            this.btnIconSet.Image = ((System.Drawing.Image)(resources.GetObject("btnIconSet.Image")));
            this.btnIconSet.Location = new System.Drawing.Point(213, 0);
            this.btnIconSet.Name = "btnIconSet";
            this.btnIconSet.Size = new System.Drawing.Size(22, 22);
            this.btnIconSet.TabIndex = 21;
            this.btnIconSet.UseVisualStyleBackColor = true;
            this.btnIconSet.Click += new System.EventHandler(this.btnIconSet_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "显示根节点:";
            // 
            // cbRootVisible
            // 
            this.cbRootVisible.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRootVisible.AutoSize = true;
            this.cbRootVisible.Location = new System.Drawing.Point(83, 119);
            this.cbRootVisible.Name = "cbRootVisible";
            this.cbRootVisible.Size = new System.Drawing.Size(15, 14);
            this.cbRootVisible.TabIndex = 30;
            this.cbRootVisible.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "根节点文本:";
            // 
            // mlecRootNodeText
            // 
            this.mlecRootNodeText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mlecRootNodeText.BindingField = null;
            this.mlecRootNodeText.Context = null;
            this.mlecRootNodeText.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecRootNodeText.IsReadOnlyMode = false;
            this.mlecRootNodeText.Location = new System.Drawing.Point(80, 140);
            this.mlecRootNodeText.Margin = new System.Windows.Forms.Padding(0);
            this.mlecRootNodeText.MultiLine = true;
            this.mlecRootNodeText.Name = "mlecRootNodeText";
            this.mlecRootNodeText.Size = new System.Drawing.Size(241, 28);
            this.mlecRootNodeText.TabIndex = 32;
            // 
            // TreeViewPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "TreeViewPropertyCtrl";
            this.Size = new System.Drawing.Size(496, 173);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblDataItem;
        private System.Windows.Forms.TextBox tbDataItem;
        private System.Windows.Forms.Label lblMultiSelect;
        private System.Windows.Forms.CheckBox cbMultiSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbTriState;
        private System.Windows.Forms.Button btnSelectDataItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtIconInfo;
        private System.Windows.Forms.Button btnIconSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbRootVisible;
        private System.Windows.Forms.Label label4;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecRootNodeText;
    }
}
