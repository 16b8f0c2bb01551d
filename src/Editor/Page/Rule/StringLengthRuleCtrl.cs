/*
 * Edits a rule that limits a string field's length: the user picks a string, ANSI string or char
 * field, a lower and upper length, a bound type for each side, an "outside this range" flag and a
 * multi-language error prompt. InitFields fills the field list, and ModelToUI loads a rule and
 * only then hooks the change handlers. After that, each edit copies the whole UI into the loaded
 * rule through SetRuleInfo and shows the rule's own ToString() as the range description.
 * ValidateInput runs the checks, ending with the lower-below-upper check that CheckNumberCompare
 * also runs live as the user types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    public partial class StringLengthRuleCtrl : RuleEditorBase
    {
        /// <summary>
        /// Set by ModelToUI and stays null until a rule of this type is loaded. Live edits write
        /// straight into this instance, so the model changes as the user types, not only on save.
        /// </summary>
        private IStringLengthRuleInfo rule;

        public StringLengthRuleCtrl()
        {
            InitializeComponent();

            // Every later read casts SelectedValue to BoundType, so this source must supply
            // BoundType values.
            ListControlHelper.Init(this.comboBox_Lower, RuleHelper.BoundType_Source, false);
            ListControlHelper.Init(this.comboBox_Upper, RuleHelper.BoundType_Source, false);
        }

        private void RegEvents()
        {
            this.comboBox_Lower.SelectedIndexChanged += comboBox_Lower_SelectedIndexChanged;
            this.comboBox_Upper.SelectedIndexChanged += comboBox_Upper_SelectedIndexChanged;
            this.tBox_lower.TextChanged += tBox_lower_TextChanged;
            this.tBox_upper.TextChanged += tBox_upper_TextChanged;
            this.cbIsNegated.Click += new EventHandler(cbIsNegated_Click);
        }

        /// <summary>
        /// 初始化字段
        /// </summary>
        public override void InitFields(IDataItem dataItem)
        {
            // The list shows the alias and stores the field name. If no field has a matching type,
            // SelectedValue stays null and ValidateInput reports the field as empty.
            DataItem = dataItem;
            List<ListBoxItemModel> models = new List<ListBoxItemModel>();


            //过滤字段
            foreach (var field in dataItem.Fields.Where(f => f.DataType.BasicType == BasicDataType.StringType || f.DataType.BasicType == BasicDataType.AnsiStringType || f.DataType.BasicType == BasicDataType.CharType))
            {
                var _ListItem = new ListBoxItemModel()
                {
                    Text = field.Alias.ToString(),
                    Value = field.Name
                };
                models.Add(_ListItem);
            }
            ListControlHelper.Init(this.cBoxPropertyName, models, IncludeEmptyStripe: true);
        }


        private void comboBox_Lower_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBoundTypeEnabled(sender as ComboBox, this.tBox_lower);
            SetRangeTips();

            this.CheckNumberCompare();
        }

        private void comboBox_Upper_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBoundTypeEnabled(sender as ComboBox, this.tBox_upper);

            SetRangeTips();
            this.CheckNumberCompare();
        }

        /// <summary>
        /// When a side is IgnoreBound, its box is disabled and reset to "0", so later int parsing
        /// in ValidateInput and SetRuleInfo still succeeds. Once handlers are hooked, the reset
        /// fires TextChanged, which refreshes the description again.
        /// </summary>
        private void SetBoundTypeEnabled(ComboBox combox, TextBox tBox)
        {
            tBox.Enabled = ((BoundType)combox.SelectedValue == BoundType.IgnoreBound) ? false : true;
            if ((BoundType)combox.SelectedValue == BoundType.IgnoreBound)
            {
                tBox.Text = "0";
            }
        }

        private void tBox_lower_TextChanged(object sender, EventArgs e)
        {
            SetRangeTips();
            this.CheckNumberCompare(); 
        }

        private void tBox_upper_TextChanged(object sender, EventArgs e)
        {
            SetRangeTips();
            this.CheckNumberCompare(); 
        }

        /// <summary>
        /// Runs only when neither side is ignored. Text that fails to parse counts as 0: lower
        /// "abc" with upper "5" passes (0 &lt; 5), while lower "5" with upper "" fails (5 &gt;= 0).
        /// Equal values such as 3 and 3 fail. The message always goes on the lower box, and any
        /// other path clears it.
        /// </summary>
        private bool CheckNumberCompare()
        {
            if (this.tBox_lower.Enabled && this.tBox_upper.Enabled)
            {
                decimal lower;
                decimal.TryParse(this.tBox_lower.Text, out lower);

                decimal upper;
                decimal.TryParse(this.tBox_upper.Text, out upper);

                if (lower >= upper)
                {
                    this.errorProvider.SetError(this.tBox_lower, "下限必须小于上限");

                    return false;
                }
            }
            this.errorProvider.SetError(this.tBox_lower, "");

            return true;
        }

        private void cbIsNegated_Click(object sender, EventArgs e)
        {
            SetRangeTips();
        }
        /// <summary>
        /// Both guards are needed: SetRuleInfo calls ToString() on the selected field value, so it
        /// must not run without a selection, and the description is read from the loaded rule.
        /// </summary>
        private void SetRangeTips()
        {
            if (this.rule == null || this.cBoxPropertyName.SelectedValue == null)
            {
                return;
            }
            SetRuleInfo(this.rule);
            this.tBox_RangeTips.Text = this.rule.ToString();
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure, so error icons on later controls
        /// are cleared only when the earlier checks pass.
        /// </summary>
        public override bool ValidateInput()
        {
            if (this.cBoxPropertyName.SelectedValue == null)
            {
                this.errorProvider.SetError(this.cBoxPropertyName, "字段为空(没有适用当前规则的字段)");

                return false;
            }


            int lower = 0;
            if (!int.TryParse(this.tBox_lower.Text.Trim(), out lower))
            {
                this.errorProvider.SetError(this.tBox_lower, "长度范围值必须为数字");

                return false;
            }
            int upper = 0;
            if (!int.TryParse(this.tBox_upper.Text.Trim(), out upper))
            {
                this.errorProvider.SetError(this.tBox_upper, "长度范围值必须为数字");

                return false;
            }

            // At least one side must constrain the length. Otherwise the rule would accept any
            // string.
            if ((BoundType)this.comboBox_Lower.SelectedValue == BoundType.IgnoreBound
                && (BoundType)this.comboBox_Upper.SelectedValue == BoundType.IgnoreBound)
            {
                this.errorProvider.SetError(this.comboBox_Lower, "上下限不能都是忽略");
                this.errorProvider.SetError(this.comboBox_Upper, "上下限不能都是忽略");

                return false;
            }
            this.errorProvider.SetError(this.comboBox_Lower, "");
            this.errorProvider.SetError(this.comboBox_Upper, "");

            if ((BoundType)this.comboBox_Lower.SelectedValue != BoundType.IgnoreBound
                && this.tBox_lower.Text == "")
            {
                this.errorProvider.SetError(this.tBox_lower, "下限必填");

                return false;
            }
            this.errorProvider.SetError(this.tBox_lower, "");

            if ((BoundType)this.comboBox_Upper.SelectedValue != BoundType.IgnoreBound
                && this.tBox_upper.Text == "")
            {
                this.errorProvider.SetError(this.tBox_upper, "上限必填");

                return false;
            }
            this.errorProvider.SetError(this.tBox_upper, "");

            return CheckNumberCompare();
        }

        /// <summary>
        /// The cast means only string-length rules can be passed in. Text that does not parse is
        /// stored as 0, and the caller must make sure a field is selected.
        /// </summary>
        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            if ((rule == null)) return;

            rule.PropertyName = this.cBoxPropertyName.SelectedValue.ToString();

            var lengthRule = (IStringLengthRuleInfo)rule;
            int lower;
            int.TryParse(this.tBox_lower.Text.Trim(), out lower);
            int upper;
            int.TryParse(this.tBox_upper.Text.Trim(), out upper);
            lengthRule.Lower = lower;
            lengthRule.Upper = upper;
            lengthRule.IsNegated = this.cbIsNegated.Checked;
            lengthRule.LowerBound = (BoundType)this.comboBox_Lower.SelectedValue;
            lengthRule.UpperBound = (BoundType)this.comboBox_Upper.SelectedValue;

            // Stores the prompt object held by the multi-language editor, not a copy made here.
            lengthRule.Prompt = this.mLan_Prompt.BindingField;
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // For any other model type, the method returns before handlers are detached or hooked,
            // and the controls keep whatever they showed before.
            this.rule = editorModel as IStringLengthRuleInfo;
            if (this.rule == null) return;

            this.comboBox_Lower.SelectedIndexChanged -= comboBox_Lower_SelectedIndexChanged;
            this.comboBox_Upper.SelectedIndexChanged -= comboBox_Upper_SelectedIndexChanged;
            this.tBox_lower.TextChanged -= tBox_lower_TextChanged;
            this.tBox_upper.TextChanged -= tBox_upper_TextChanged;
            this.cbIsNegated.Click -= cbIsNegated_Click;

            //始终按照最新计算规则显示，以免编辑器上显示的冲突方法描述与实际规则不一致
            this.tBox_RangeTips.Text = this.rule.ToString();

            this.mLan_Prompt.BindingField = this.rule.Prompt;

            // A rule with no field name keeps the designer defaults of "0" and "1" in the length
            // boxes.
            if (!string.IsNullOrEmpty(this.rule.PropertyName))
            {
                this.cBoxPropertyName.SelectedValue = this.rule.PropertyName;
                this.comboBox_Lower.SelectedValue = this.rule.LowerBound;
                this.comboBox_Upper.SelectedValue = this.rule.UpperBound;
                this.tBox_lower.Text = this.rule.Lower.ToString();
                this.tBox_upper.Text = this.rule.Upper.ToString();
                this.cbIsNegated.Checked = this.rule.IsNegated;
                this.mLan_Prompt.BindingField = this.rule.Prompt;

                // These calls run after the text boxes are filled, so an ignored side ends up
                // disabled and showing "0" whatever value was stored.
                SetBoundTypeEnabled(this.comboBox_Lower, this.tBox_lower);
                SetBoundTypeEnabled(this.comboBox_Upper, this.tBox_upper);
            }
            // Events are hooked only after the controls are populated, so loading does not trigger
            // SetRuleInfo and overwrite the model. Handlers from an earlier load are removed
            // above, so calling ModelToUI twice does not double them.
            RegEvents();
        }

    }
}
