namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    partial class PropertyComparisionCtrl
    {
        #region Private fields of PropertyComparisionCtrl
        //当前实体对象
        private VALRELIO.Runtime.Metadata.Model.Entity.IEntityInfo _Entity;
        private VALRELIO.Runtime.Metadata.Model.Entity.Rules.IRuleInfo _EditRule;
        #endregion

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.mLan_Prompt = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.cBox_CompareType = new System.Windows.Forms.ComboBox();
            this.lbl_RuleCustomName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cBox_CompareedProperty = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(410, 134);
            this.groupBox.TabIndex = 47;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "属性比较设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cBox_CompareType, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cBox_CompareedProperty, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 114);
            this.tableLayoutPanel1.TabIndex = 63;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "比较类型:";
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mLan_Prompt, 3);
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLan_Prompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new System.Drawing.Point(96, 72);
            this.mLan_Prompt.Margin = new System.Windows.Forms.Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new System.Drawing.Size(288, 32);
            this.mLan_Prompt.TabIndex = 57;
            // 
            // cBox_CompareType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cBox_CompareType, 3);
            this.cBox_CompareType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cBox_CompareType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_CompareType.FormattingEnabled = true;
            this.cBox_CompareType.Items.AddRange(new object[] {
            "Integer",
            "Long",
            "Double",
            "Decimal"});
            this.cBox_CompareType.Location = new System.Drawing.Point(99, 11);
            this.cBox_CompareType.Name = "cBox_CompareType";
            this.cBox_CompareType.Size = new System.Drawing.Size(282, 20);
            this.cBox_CompareType.TabIndex = 45;
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new System.Drawing.Point(18, 82);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new System.Drawing.Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 56;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "被比较属性:";
            // 
            // cBox_CompareedProperty
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cBox_CompareedProperty, 3);
            this.cBox_CompareedProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cBox_CompareedProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_CompareedProperty.FormattingEnabled = true;
            this.cBox_CompareedProperty.Location = new System.Drawing.Point(99, 43);
            this.cBox_CompareedProperty.Name = "cBox_CompareedProperty";
            this.cBox_CompareedProperty.Size = new System.Drawing.Size(282, 20);
            this.cBox_CompareedProperty.TabIndex = 55;
            this.cBox_CompareedProperty.SelectedValueChanged += new System.EventHandler(this.cBox_CompareedProperty_SelectedValueChanged);
            // 
            // PropertyComparisionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropertyComparisionCtrl";
            this.Size = new System.Drawing.Size(410, 134);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBox_CompareType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cBox_CompareedProperty;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mLan_Prompt;
        private System.Windows.Forms.Label lbl_RuleCustomName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
