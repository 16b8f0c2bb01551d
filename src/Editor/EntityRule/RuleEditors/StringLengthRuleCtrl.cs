/*
 * Lets the user edit a string-length rule: a lower and an upper length, each with a bound mode, an
 * out-of-range flag and a multilingual error prompt. ModelToUI loads either an existing
 * IStringLengthRuleInfo or, for a new rule, just the owning entity. SetRuleInfo later writes the
 * box values into a rule. Every change to a box, combo or the checkbox calls SetRangeTips, which
 * fills a scratch StringLengthRuleInfo through SetRuleInfo to show a summary text.
 * ValidateRequiredInfoBeforeSave checks both numbers before saving.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.EntityComponent.ExpressionEditor;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common.ExpressionCalculation;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 字符串长度规则编辑控件
    /// </summary>
    public partial class StringLengthRuleCtrl : StudioModelEditorBaseCtrl, IControlRuleSpecificInfoSet
    {
        /// <summary>
        /// 字符串长度规则编辑控件，默认构造函数
        /// </summary>
        public StringLengthRuleCtrl()
        {
            InitializeComponent();
            // InitControls must follow InitializeComponent, because the combos only get their
            // three items there and setting SelectedIndex to 0 would fail on an empty list.
            InitControls();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            //业务值范围初始要选择
            comboBox_Lower.SelectedIndex = 0;
            comboBox_Upper.SelectedIndex = 0;
            SetRangeTips();
        }

        private void comboBox_Lower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The third item's text contains "忽略", so choosing it disables the box. SetRuleInfo
            // still parses the disabled box, so it must keep holding an integer.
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
            SetRangeTips();
        }

        private void tBox_upper_TextChanged(object sender, EventArgs e)
        {
            SetRangeTips();
        }

        private void cBox_OutofRange_Click(object sender, EventArgs e)
        {
            SetRangeTips();
        }
        
        /// <summary>
        /// 更改数值范围提示信息：例如 1～3；x<1 或者 x>3
        /// </summary>
        private void SetRangeTips()
        {
            // The summary is rendered by a throwaway rule filled from the current UI, so it
            // matches exactly what would be saved. SetRuleInfo throws when either box does not
            // parse as an int, so both boxes are checked first and the summary is cleared while
            // either one is not a number.
            int value;
            if (!int.TryParse(tBox_lower.Text.Trim(), out value) || !int.TryParse(tBox_upper.Text.Trim(), out value))
            {
                tBox_RangeTips.Text = string.Empty;
                return;
            }
            IStringLengthRuleInfo rule = new StringLengthRuleInfo();
            SetRuleInfo(rule);
            tBox_RangeTips.Text = rule.ToString();
        }

        /// <summary>
        /// 验证规则设置中的数值是否有效
        /// </summary>
        /// <param name="textBox"></param>
        /// <returns></returns>
        private bool ValidateNumber(TextBox textBox)
        {
            bool result = true;
            int v1 = 0;
            //非法值提示：必须为数值
            if (!int.TryParse(textBox.Text.Trim(),out v1) || v1 < 0)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 设置规则实例对象的属性
        /// </summary>
        /// <param name="rule"></param>
        public void SetRuleInfo(IRuleInfo rule)
        {
            if (rule == null)
            {
               return;
            }

            int lower = 0;
            int upper = 0;
            // A non-integer lower such as "a" or "" stops the write before any property is set, so
            // the rule is left unchanged.
            if (!int.TryParse(tBox_lower.Text.Trim(), out lower))
            {
                throw new Exception("长度范围值必须为数字！");
            }

            if (!int.TryParse(tBox_upper.Text.Trim(), out upper))
            {
                throw new Exception("长度范围值必须为数字！");
            }
            ((IStringLengthRuleInfo)rule).Lower = lower;
            ((IStringLengthRuleInfo)rule).Upper = upper;

            ((IStringLengthRuleInfo)rule).IsNegated = cBox_OutofRange.Checked;
            ((IStringLengthRuleInfo)rule).LowerBound = EntityRuleHelper.GetBoundType(comboBox_Lower.SelectedIndex);
            ((IStringLengthRuleInfo)rule).UpperBound = EntityRuleHelper.GetBoundType(comboBox_Upper.SelectedIndex);
            ((IStringLengthRuleInfo)rule).Prompt = mLan_Prompt.BindingField;
        }

  
        /// <summary>
        /// 保证操作界面的数据合法性
        /// </summary>
        public bool ValidateRequiredInfoBeforeSave()
        {
            bool result = true;
            // Both boxes are checked and the result is false if either fails. Neither box is
            // marked, so callers only learn that something is invalid.
            if (!ValidateNumber(tBox_upper))
            {
                result = false;
            }
            if (!ValidateNumber(tBox_lower))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 将模型编辑器中的模型数据装载到模型编辑器基类中
        /// </summary>
        /// <param name="editorModel">模型编辑器中的模型数据</param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // editorModel is the rule in edit mode, or an IEntityInfo when a new rule is being
            // added.
            IStringLengthRuleInfo rule = editorModel as IStringLengthRuleInfo;
            if (rule == null)
            {
                IEntityInfo entity = editorModel as IEntityInfo;
                if (entity == null)
                {
                    return;
                }

                try
                {
                    // A new prompt field is created only when a Context is present. Any exception
                    // here is swallowed, so loading the entity still goes on.
                    if (this.Context != null)
                    {
                        mLan_Prompt.BindingField = new MultilingualField();
                    }
                }
                catch
                {

                }
                _Entity = entity;
                return;
            }

            //获取规则相关的实体信息
            _Entity = EntityRuleHelper.GetEntityOfRule(rule);

            //数据绑定
            comboBox_Lower.SelectedIndex = EntityRuleHelper.GetItemIndex(rule.LowerBound);
            comboBox_Upper.SelectedIndex = EntityRuleHelper.GetItemIndex(rule.UpperBound);
            // The old binding is cleared first because WinForms throws when a second binding
            // targets the same Text property.
            tBox_lower.DataBindings.Clear();
            // Binding pushes rule.Lower into the Text, which raises TextChanged and so refreshes
            // the range tips.
            tBox_lower.DataBindings.Add("Text", rule, "Lower");
            tBox_upper.DataBindings.Clear();
            tBox_upper.DataBindings.Add("Text", rule, "Upper");
            cBox_OutofRange.Checked = rule.IsNegated;
            if (rule.Prompt == null)
            {
                // A missing prompt is created and stored on the rule, so the multilingual editor
                // edits the rule's own field.
                rule.Prompt = new MultilingualField();
            }
            mLan_Prompt.BindingField = rule.Prompt;
        }

        /// <summary>
        /// Set by ModelToUI to the add-mode entity or to the entity found for the loaded rule.
        /// </summary>
        private IEntityInfo _Entity = null;


    }
}
