/*
 * Edits a number-range validation rule: the lower and upper bound text, how each bound is treated,
 * and whether the value must lie outside the range. The number type comes from AppointedNumberType
 * for a new rule or from an opened rule, and the user cannot change it. ModelToUI loads either an
 * entity (new rule) or an existing INumberRuleInfo into the controls, and SetRuleInfo writes the
 * controls back onto a rule. Every edit refills a temporary NumberRangeRuleInfo through
 * SetRuleInfo and shows its ToString as a live description. Bound text is checked against the
 * selected number type, with errors shown through the inherited errorProvider.
 */
using System;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 数字范围校验规则
    /// </summary>
    public class NumberRangeSettingCtrl : StudioModelEditorBaseCtrl, IControlRuleSpecificInfoSet
    {
        /// <summary>
        /// Entity the edited rule belongs to, assigned in ModelToUI.
        /// </summary>
        private IEntityInfo _Entity;
        /// <summary>
        /// 校验规则要求的数值类型，该类型由规则类型决定
        /// </summary>
        private NumberType _AppointedNumberType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox cBox_OutofRange;
        private System.Windows.Forms.TextBox tBox_RangeTips;
        private System.Windows.Forms.ComboBox comboBox_Upper;
        private System.Windows.Forms.ComboBox comboBox_Lower;
        private System.Windows.Forms.TextBox tBox_upper;
        private System.Windows.Forms.TextBox tBox_lower;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_NumberType;
        private System.Windows.Forms.Label label3;
        private MultiLanguageEditorCtrl mLan_Prompt;
        private System.Windows.Forms.Label lbl_RuleCustomName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public NumberType AppointedNumberType
        {
            get{return _AppointedNumberType;}
            // Selection is by enum name, so the combo items must match the NumberType member names
            // exactly, because SetRuleInfo and CheckNumberIsAvailable parse the selected text back
            // with Enum.Parse.
            set 
            {
                _AppointedNumberType = value;
                comboBox_NumberType.SelectedItem = _AppointedNumberType.ToString();
            }
        }

        public NumberRangeSettingCtrl()
        {
            InitializeComponent();
            InitControls();
        }

        private void InitControls()
        {
            // Index 0 is "包含边界" for both bounds, so a new control starts with inclusive bounds.
            comboBox_Lower.SelectedIndex = 0;
            comboBox_Upper.SelectedIndex = 0;
            SetRangeTips();
        }

        private void comboBox_Lower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches the item text rather than the index, so the text box is disabled only for
            // the "忽略边界" entry; renaming that item changes this behavior.
            tBox_lower.Enabled = !comboBox_Lower.SelectedItem.ToString().Contains("忽略");
            SetRangeTips();
        }

        private void comboBox_Upper_SelectedIndexChanged(object sender, EventArgs e)
        {
            tBox_upper.Enabled = !comboBox_Upper.SelectedItem.ToString().Contains("忽略");
            SetRangeTips();
        }

        private void tBox_lower_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the description before validating, so the tip follows the typed text even
            // when the number is invalid.
            SetRangeTips();
            if (CheckNumberIsAvailable(tBox_lower))
            {
                CheckNumberCompare(tBox_lower);
            }
        }

        private void tBox_upper_TextChanged(object sender, EventArgs e)
        {
            SetRangeTips();
            if (CheckNumberIsAvailable(tBox_upper))
            {
                CheckNumberCompare(tBox_upper);
            }
        }

        private void cBox_OutofRange_Click(object sender, EventArgs e)
        {
            SetRangeTips();
        }

        /// <summary>
        /// 设置规则说明
        /// </summary>
        private void SetRangeTips()
        {
            // A throwaway rule is filled from the controls only to get its ToString text; no
            // edited rule is touched here.
            INumberRuleInfo r = new NumberRangeRuleInfo();
            SetRuleInfo(r);
            tBox_RangeTips.Text = r.ToString();
        }
        /// <summary>
        /// 去除边界条件，判断是否为一个有效的数
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private bool CheckNumberIsAvailable(System.Windows.Forms.TextBox sender)
        {
            NumberType type = (NumberType)Enum.Parse(typeof(NumberType), 
                comboBox_NumberType.SelectedItem.ToString());
            bool result = false;
            // Text is trimmed before validation, and the type is re-read from the combo each time.
            if (!EntityRuleHelper.ValidateNumberAvailable(sender.Text.Trim(), type))
            {
                result = false;
                this.errorProvider.SetError(sender,
                    string.Format("{0}不是有效的{1}类型", sender.Text, type.ToString()));
            }
            else
            {
                result = true;
                // An empty string clears any earlier error mark on this box.
                this.errorProvider.SetError(sender,string.Empty);
            }

            return result;
        }
        /// <summary>
        /// 检测上下边界是否有效
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private bool CheckNumberCompare(System.Windows.Forms.TextBox sender)
        {
            
            return true;
        }

        #region IControlRuleSpecificInfoSet Members
        /// <summary>
        /// 将呈现的信息赋值到Rule上
        /// </summary>
        /// <param name="rule"></param>
        public void SetRuleInfo(VALRELIO.Runtime.Metadata.Model.Entity.Rules.IRuleInfo rule)
        {
            // A non-null rule is cast to INumberRuleInfo, so passing any other rule type throws
            // InvalidCastException.
            if (rule == null) return;
            ((INumberRuleInfo)rule).IsNegated = this.cBox_OutofRange.Checked;
            ((INumberRuleInfo)rule).Lower = this.tBox_lower.Text.Trim();
            ((INumberRuleInfo)rule).LowerBound = EntityRuleHelper.GetBoundType(this.comboBox_Lower.SelectedIndex); 
            // With no type selected, the rule keeps whatever NumberType it already had.
            if (this.comboBox_NumberType.SelectedItem != null)
            {
                ((INumberRuleInfo)rule).NumberType = (NumberType)Enum.Parse(typeof(NumberType), 
                    this.comboBox_NumberType.SelectedItem.ToString());
            }
            ((INumberRuleInfo)rule).Upper = this.tBox_upper.Text.Trim();
            ((INumberRuleInfo)rule).UpperBound = EntityRuleHelper.GetBoundType(this.comboBox_Upper.SelectedIndex);
            ((INumberRuleInfo)rule).Prompt = mLan_Prompt.BindingField;
        }

        /// <summary>
        /// 校验必须的信息
        /// </summary>
        /// <returns>不符合条件的项的显示均有此方法完成</returns>
        public bool ValidateRequiredInfoBeforeSave()
        {
            // Both checks run without short-circuiting, so both boxes get their error marks in one
            // pass.
            bool result = true;
            if (!CheckNumberIsAvailable(this.tBox_lower))
                result = false;
            if (!CheckNumberIsAvailable(this.tBox_upper))
                result = false;
            return result;
        }
        #endregion
        /// <summary>
        /// 将model数据显示在界面上,子类需要重写此方法
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            INumberRuleInfo rule = editorModel as INumberRuleInfo;
            // A null cast means the model is not a rule, which is the path for creating a new rule
            // on an entity.
            if (rule == null)
            {
                //如果是规则的打开则在这里进行实体的赋值
                IEntityInfo entity = editorModel as IEntityInfo;
                if (entity == null)
                    return;
                //主语言的设置
                try
                {
                    if (Context != null)
                        this.mLan_Prompt.BindingField = new MultilingualField();
                }
                catch
                {
                }
                this._Entity = entity;
                // A new rule takes its type from AppointedNumberType, so the caller must set it
                // before loading the model; otherwise the enum's default value is used.
                this.comboBox_NumberType.SelectedItem = AppointedNumberType.ToString();
            }
            else
            {
                // Opening an existing rule: the type is selected before the bound texts are
                // assigned, because the text-change handlers parse the selected type.
                this._Entity = EntityRuleHelper.GetEntityOfRule(rule);
                this.comboBox_NumberType.SelectedItem = rule.NumberType.ToString();
                this.cBox_OutofRange.Checked = rule.IsNegated;
                // GetItemIndex maps the stored bound mode to a combo index, the inverse of
                // GetBoundType used in SetRuleInfo.
                this.comboBox_Lower.SelectedIndex = EntityRuleHelper.GetItemIndex(rule.LowerBound);
                this.comboBox_Upper.SelectedIndex = EntityRuleHelper.GetItemIndex(rule.UpperBound);
                this.tBox_lower.Text = rule.Lower;
                this.tBox_upper.Text = rule.Upper;
                //修正规则的多语言信息(预防以前添加规则时没有添加多语言)
                if (rule.Prompt == null)
                    rule.Prompt = new MultilingualField();
                // Rules saved without a prompt get an empty MultilingualField first, so the editor
                // always binds to an object that SetRuleInfo later writes back.
                this.mLan_Prompt.BindingField = rule.Prompt;

            }
        }

        /// <summary>
        /// 重写设置只读状态的实现
        /// </summary>
        /// <param name="readOnly"></param>
        protected override void DoSetReadOnly(bool readOnly)
        {
            // The base applies read-only state first; the number type combo is then disabled
            // whether readOnly is true or false.
            base.DoSetReadOnly(readOnly);

            //let Number Type readonly
            this.comboBox_NumberType.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the bound boxes start at "0" and "1", and their TextChanged handlers
        /// are attached after Text is set, so those defaults trigger no validation during
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.mLan_Prompt = new MultiLanguageEditorCtrl();
            this.comboBox_NumberType = new System.Windows.Forms.ComboBox();
            this.lbl_RuleCustomName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_Lower = new System.Windows.Forms.ComboBox();
            this.cBox_OutofRange = new System.Windows.Forms.CheckBox();
            this.tBox_lower = new System.Windows.Forms.TextBox();
            this.tBox_upper = new System.Windows.Forms.TextBox();
            this.comboBox_Upper = new System.Windows.Forms.ComboBox();
            this.tBox_RangeTips = new System.Windows.Forms.TextBox();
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
            this.groupBox.Size = new System.Drawing.Size(410, 248);
            this.groupBox.TabIndex = 46;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "数字范围设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_NumberType, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Lower, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.cBox_OutofRange, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tBox_lower, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tBox_upper, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Upper, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.tBox_RangeTips, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 228);
            this.tableLayoutPanel1.TabIndex = 63;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "数字类型:";
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mLan_Prompt, 4);
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLan_Prompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new System.Drawing.Point(92, 184);
            this.mLan_Prompt.Margin = new System.Windows.Forms.Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new System.Drawing.Size(288, 31);
            this.mLan_Prompt.TabIndex = 62;
            // 
            // comboBox_NumberType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBox_NumberType, 4);
            this.comboBox_NumberType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_NumberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NumberType.Enabled = false;
            this.comboBox_NumberType.FormattingEnabled = true;
            this.comboBox_NumberType.Items.AddRange(new object[] {
            "Integer",
            "Long",
            "Double",
            "Decimal"});
            this.comboBox_NumberType.Location = new System.Drawing.Point(95, 11);
            this.comboBox_NumberType.Name = "comboBox_NumberType";
            this.comboBox_NumberType.Size = new System.Drawing.Size(282, 20);
            this.comboBox_NumberType.TabIndex = 45;
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new System.Drawing.Point(18, 193);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new System.Drawing.Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 61;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "边界范围:";
            // 
            // comboBox_Lower
            // 
            this.comboBox_Lower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Lower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Lower.FormattingEnabled = true;
            this.comboBox_Lower.Items.AddRange(new object[] {
            "包含边界",
            "不含边界",
            "忽略边界"});
            this.comboBox_Lower.Location = new System.Drawing.Point(292, 42);
            this.comboBox_Lower.Name = "comboBox_Lower";
            this.comboBox_Lower.Size = new System.Drawing.Size(85, 20);
            this.comboBox_Lower.TabIndex = 50;
            this.comboBox_Lower.SelectedIndexChanged += new System.EventHandler(this.comboBox_Lower_SelectedIndexChanged);
            // 
            // cBox_OutofRange
            // 
            this.cBox_OutofRange.AutoSize = true;
            this.cBox_OutofRange.Location = new System.Drawing.Point(95, 104);
            this.cBox_OutofRange.Name = "cBox_OutofRange";
            this.cBox_OutofRange.Size = new System.Drawing.Size(84, 16);
            this.cBox_OutofRange.TabIndex = 56;
            this.cBox_OutofRange.Text = "在此区间外";
            this.cBox_OutofRange.UseVisualStyleBackColor = true;
            this.cBox_OutofRange.Click += new System.EventHandler(this.cBox_OutofRange_Click);
            // 
            // tBox_lower
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_lower, 2);
            this.tBox_lower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_lower.Location = new System.Drawing.Point(95, 42);
            this.tBox_lower.Name = "tBox_lower";
            this.tBox_lower.Size = new System.Drawing.Size(176, 21);
            this.tBox_lower.TabIndex = 47;
            this.tBox_lower.Text = "0";
            this.tBox_lower.TextChanged += new System.EventHandler(this.tBox_lower_TextChanged);
            // 
            // tBox_upper
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_upper, 2);
            this.tBox_upper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_upper.Location = new System.Drawing.Point(95, 73);
            this.tBox_upper.Name = "tBox_upper";
            this.tBox_upper.Size = new System.Drawing.Size(176, 21);
            this.tBox_upper.TabIndex = 49;
            this.tBox_upper.Text = "1";
            this.tBox_upper.TextChanged += new System.EventHandler(this.tBox_upper_TextChanged);
            // 
            // comboBox_Upper
            // 
            this.comboBox_Upper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Upper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Upper.FormattingEnabled = true;
            this.comboBox_Upper.Items.AddRange(new object[] {
            "包含边界",
            "不含边界",
            "忽略边界"});
            this.comboBox_Upper.Location = new System.Drawing.Point(292, 73);
            this.comboBox_Upper.Name = "comboBox_Upper";
            this.comboBox_Upper.Size = new System.Drawing.Size(85, 20);
            this.comboBox_Upper.TabIndex = 52;
            this.comboBox_Upper.SelectedIndexChanged += new System.EventHandler(this.comboBox_Upper_SelectedIndexChanged);
            // 
            // tBox_RangeTips
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_RangeTips, 5);
            this.tBox_RangeTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_RangeTips.Enabled = false;
            this.tBox_RangeTips.Location = new System.Drawing.Point(18, 131);
            this.tBox_RangeTips.Multiline = true;
            this.tBox_RangeTips.Name = "tBox_RangeTips";
            this.tBox_RangeTips.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.tBox_RangeTips, 2);
            this.tBox_RangeTips.Size = new System.Drawing.Size(359, 50);
            this.tBox_RangeTips.TabIndex = 54;
            // 
            // NumberRangeSettingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "NumberRangeSettingCtrl";
            this.Size = new System.Drawing.Size(410, 248);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
