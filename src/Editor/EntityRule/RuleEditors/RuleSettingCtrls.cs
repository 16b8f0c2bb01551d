/*
 * Editor panels for the specific settings of each rule kind, all built on RuleSettingCtrl. Each
 * constructor stacks labelled input rows through AddRow. LoadRule copies a rule's values into
 * those inputs, SaveRule writes them back, and ValidateRequiredInfoBeforeSave decides whether the
 * input is complete enough to save. LoadRule accepts a null rule or a rule of another kind, but
 * SaveRule casts directly and so needs the matching rule interface. The aggregation panel also
 * reads the edited Entity to fill its lists and refills its property list whenever the chosen link
 * changes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 字符串匹配规则设置: 匹配方式、匹配文本、是否忽略大小写
    /// </summary>
    public class StringRuleCtrl : RuleSettingCtrl
    {
        private readonly ComboBox _matchType;
        private readonly TextBox _text;
        private readonly CheckBox _ignoreCase;

        public StringRuleCtrl()
            : base(true)
        {
            _matchType = AddRow("匹配方式:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // The item order must match the numeric values of StringMatchType, because the
            // selected index is cast straight to and from that enum.
            _matchType.Items.AddRange(new object[] { "等于", "包含", "开头为", "结尾为" });
            _matchType.SelectedIndex = 0;
            _text = AddRow("匹配文本:", new TextBox());
            _ignoreCase = AddRow(string.Empty, new CheckBox { Text = "忽略大小写" });
        }

        protected override void LoadRule(IRuleInfo rule)
        {
            var r = rule as IStringRuleInfo;
            // Without a string rule the panel resets to the first match type, empty text and
            // case-sensitive matching. A MatchType value outside the four items would make the
            // SelectedIndex assignment throw.
            _matchType.SelectedIndex = r == null ? 0 : (int)r.MatchType;
            _text.Text = r == null ? string.Empty : r.Text;
            _ignoreCase.Checked = r != null && r.IgnoreCase;
        }

        protected override void SaveRule(IRuleInfo rule)
        {
            var r = (IStringRuleInfo)rule;
            r.MatchType = (StringMatchType)_matchType.SelectedIndex;
            r.Text = _text.Text;
            r.IgnoreCase = _ignoreCase.Checked;
        }

        public override bool ValidateRequiredInfoBeforeSave()
        {
            // Only the match text is required. It is neither trimmed here nor on save, so text
            // made only of spaces passes and is stored as typed.
            return _text.Text.Length > 0;
        }
    }

    /// <summary>
    /// 自定义规则的实现类型名
    /// </summary>
    public class CustomRuleTypeNameCtrl : RuleSettingCtrl
    {
        private readonly TextBox _typeName;

        public CustomRuleTypeNameCtrl()
            : base(false)
        {
            _typeName = AddRow("类型名称:", new TextBox());
        }

        protected override void LoadRule(IRuleInfo rule)
        {
            var r = rule as ICustomRuleInfo;
            _typeName.Text = r == null ? string.Empty : r.TypeName;
        }

        /// <summary>
        /// The name is trimmed on save, and validation trims the same way, so a whitespace-only
        /// name is rejected while "  Foo " is stored as "Foo".
        /// </summary>
        protected override void SaveRule(IRuleInfo rule)
        {
            ((ICustomRuleInfo)rule).TypeName = _typeName.Text.Trim();
        }

        public override bool ValidateRequiredInfoBeforeSave()
        {
            return _typeName.Text.Trim().Length > 0;
        }
    }

    /// <summary>
    /// 正则表达式规则设置; 表达式须能解析
    /// </summary>
    public class RegexRuleCtrl : RuleSettingCtrl
    {
        private readonly TextBox _pattern;

        public RegexRuleCtrl()
            : base(true)
        {
            _pattern = AddRow("正则表达式:", new TextBox());
        }

        protected override void LoadRule(IRuleInfo rule)
        {
            var r = rule as IRegexRuleInfo;
            _pattern.Text = r == null ? string.Empty : r.Pattern;
        }

        protected override void SaveRule(IRuleInfo rule)
        {
            ((IRegexRuleInfo)rule).Pattern = _pattern.Text;
        }

        public override bool ValidateRequiredInfoBeforeSave()
        {
            if (_pattern.Text.Length == 0)
                return false;
            // A pattern the Regex constructor cannot parse raises ArgumentException, which maps to
            // false: "a(b" fails while "a.b" passes.
            try
            {
                new Regex(_pattern.Text);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 日期范围规则设置: 上下限(日期文本)、边界、是否取范围之外
    /// </summary>
    public class DateTimeRangeRuleCtrl : RuleSettingCtrl
    {
        private readonly TextBox _lower;
        private readonly ComboBox _lowerBound;
        private readonly TextBox _upper;
        private readonly ComboBox _upperBound;
        private readonly CheckBox _negated;

        public DateTimeRangeRuleCtrl()
            : base(true)
        {
            _lower = AddRow("下限:", new TextBox());
            _lowerBound = AddRow("下限边界:", BoundCombo());
            _upper = AddRow("上限:", new TextBox());
            _upperBound = AddRow("上限边界:", BoundCombo());
            _negated = AddRow(string.Empty, new CheckBox { Text = "取范围之外" });
        }

        /// <summary>
        /// Both bound pickers share this item order. Validation treats index 2 as an ignored limit,
        /// and EntityRuleHelper converts between index and bound type in both directions, so the
        /// order must stay aligned with that helper.
        /// </summary>
        private static ComboBox BoundCombo()
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(new object[] { "包含", "不包含", "忽略" });
            combo.SelectedIndex = 0;
            return combo;
        }

        protected override void LoadRule(IRuleInfo rule)
        {
            var r = rule as IDateTimeRangeRuleInfo;
            // A rule that is not a date-range rule leaves every input unchanged, so values from an
            // earlier load stay visible.
            if (r == null)
                return;
            _lower.Text = r.Lower;
            _upper.Text = r.Upper;
            _lowerBound.SelectedIndex = EntityRuleHelper.GetItemIndex(r.LowerBound);
            _upperBound.SelectedIndex = EntityRuleHelper.GetItemIndex(r.UpperBound);
            _negated.Checked = r.IsNegated;
        }

        protected override void SaveRule(IRuleInfo rule)
        {
            var r = (IDateTimeRangeRuleInfo)rule;
            // Limits are stored as trimmed text rather than as parsed dates, so the format the
            // user entered is kept.
            r.Lower = _lower.Text.Trim();
            r.Upper = _upper.Text.Trim();
            r.LowerBound = EntityRuleHelper.GetBoundType(_lowerBound.SelectedIndex);
            r.UpperBound = EntityRuleHelper.GetBoundType(_upperBound.SelectedIndex);
            r.IsNegated = _negated.Checked;
        }

        /// <summary>
        /// 未忽略的边界须是日期, 两个都有时下限不大于上限
        /// </summary>
        public override bool ValidateRequiredInfoBeforeSave()
        {
            DateTime lower, upper;
            // A limit takes part only when its bound is not set to ignore; an ignored limit may
            // hold any text.
            bool hasLower = _lowerBound.SelectedIndex != 2, hasUpper = _upperBound.SelectedIndex != 2;
            if (hasLower && !DateTime.TryParse(_lower.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out lower)
                || hasUpper && !DateTime.TryParse(_upper.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out upper))
                return false;
            // Both limits parsed above, so these Parse calls, which also use the current culture,
            // succeed. A lower limit later than the upper fails, and equal limits pass.
            return !(hasLower && hasUpper) || DateTime.Parse(_lower.Text) <= DateTime.Parse(_upper.Text);
        }
    }

    /// <summary>
    /// 聚合规则设置: 指向组合子实体的连接属性、子实体中被聚合的数值属性、聚合方式
    /// </summary>
    public class AggregationRuleCtrl : RuleSettingCtrl
    {
        private readonly ComboBox _linkProperty;
        private readonly ComboBox _aggregatedProperty;
        private readonly ComboBox _aggregationType;

        public AggregationRuleCtrl()
            : base(false)
        {
            _linkProperty = AddRow("子实体:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            _aggregatedProperty = AddRow("聚合属性:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // The type picker lists the enum names and saving parses the selected name back, so
            // the list and AggregationType stay in step without a mapping table.
            _aggregationType = AddRow("聚合方式:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetNames(typeof(AggregationType)) });
            // Changing the link refills the aggregated-property list with the candidates of that
            // sub-entity.
            _linkProperty.SelectedIndexChanged += (sender, e) => LoadAggregatedProperties();
        }

        protected override void LoadRule(IRuleInfo rule)
        {
            var r = rule as IAggregationRuleInfo;
            // The link list is rebuilt from the entity even when the rule is not an aggregation
            // rule; with no Entity it is emptied.
            _linkProperty.DataSource = Entity == null ? null : Entity.GetOptionalEntitiesOfAggregationRuleLinkProperty().Keys.ToList();
            if (r == null)
                return;
            _linkProperty.SelectedItem = r.LinkPropertyName;
            // The explicit reload makes the property list match the selected link before the saved
            // aggregated property is picked from it.
            LoadAggregatedProperties();
            _aggregatedProperty.SelectedItem = r.AggregatedPropertyName;
            _aggregationType.SelectedItem = r.AggregationType.ToString();
        }

        private void LoadAggregatedProperties()
        {
            string link = _linkProperty.SelectedItem as string;
            var subEntities = Entity == null ? null : Entity.GetOptionalEntitiesOfAggregationRuleLinkProperty();
            // A missing piece, such as no selected link, no entity, or a link no longer among the
            // candidates, leaves the property list empty instead of throwing.
            var properties = link == null || subEntities == null || !subEntities.ContainsKey(link) ? null : subEntities[link].GetOptionalAggregationProperties();
            _aggregatedProperty.DataSource = properties == null ? null : properties.Select(p => p.Name).ToList();
        }

        protected override void SaveRule(IRuleInfo rule)
        {
            var r = (IAggregationRuleInfo)rule;
            r.LinkPropertyName = _linkProperty.SelectedItem as string;
            r.AggregatedPropertyName = _aggregatedProperty.SelectedItem as string;
            r.AggregationType = (AggregationType)Enum.Parse(typeof(AggregationType), (string)_aggregationType.SelectedItem);
        }

        public override bool ValidateRequiredInfoBeforeSave()
        {
            // Both the link and the aggregated property must be chosen; an empty candidate list
            // leaves them null and blocks saving.
            return _linkProperty.SelectedItem != null && _aggregatedProperty.SelectedItem != null;
        }
    }
}
