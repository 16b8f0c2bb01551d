/*
 * Dialogs for six rule kinds, each pairing SpecificRuleDialog with its own setting control, add
 * command id, title and NewRule type. Every class has one constructor that takes an entity and an
 * optional property name for adding, and another that takes an existing rule for editing. Only the
 * number range dialog adds behaviour. While adding, it sets the control's number type from the
 * chosen property's basic data type, both at construction and whenever the base settings report a
 * property change.
 */
using System.ComponentModel;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common.ExpressionCalculation;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 数值范围规则对话框; 添加时数值类型随所选属性的数据类型
    /// </summary>
    public class NumberRangeDialog : SpecificRuleDialog
    {
        private const string Title = "数值范围规则";

        public NumberRangeDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new NumberRangeSettingCtrl(), AddNumberRangeRuleCmd.CmdId, propertyName, Title)
        {
            // Applies the number type right away when the caller already names a property.
            AppointNumberType(propertyName);
        }

        public NumberRangeDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new NumberRangeSettingCtrl(), Title)
        {
            Name = "NumberRangeDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new NumberRangeRuleInfo();
        }

        protected override void RuleBaseSettingsCtrl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.RuleBaseSettingsCtrl_PropertyChanged(sender, e);
            // The changed name is treated as a display name and converted to a property name
            // inside AppointNumberType.
            AppointNumberType(e.PropertyName);
        }

        private void AppointNumberType(string displayName)
        {
            // The setting control is looked up among this form's direct children; if none is
            // found, nothing changes.
            var ctrl = Controls.OfType<NumberRangeSettingCtrl>().FirstOrDefault();
            // A missing entity or an empty name yields no property, so the number type is left
            // alone.
            var property = _PersistentEntity == null || string.IsNullOrEmpty(displayName) ? null : _PersistentEntity[EntityRuleHelper.GetPropertyName(displayName)];
            // In edit mode the number type is never overridden here; only a rule being added
            // follows the property's data type.
            if (ctrl != null && property != null && !_IsEditMode)
                ctrl.AppointedNumberType = property.DataType.BasicType.Convert2NumberType();
        }
    }

    /// <summary>
    /// String length rule dialog using StringLengthRuleCtrl, with no type-dependent behaviour.
    /// </summary>
    public class StringLengthRuleDialog : SpecificRuleDialog
    {
        private const string Title = "字符串长度规则";

        public StringLengthRuleDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new StringLengthRuleCtrl(), AddStringLengthRuleCmd.CmdId, propertyName, Title)
        {
            Name = "StringLengthRuleDialog";
        }

        public StringLengthRuleDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new StringLengthRuleCtrl(), Title)
        {
            Name = "StringLengthRuleDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new StringLengthRuleInfo();
        }
    }

    /// <summary>
    /// Date range rule dialog using DateTimeRangeRuleCtrl.
    /// </summary>
    public class DateTimeRangeRuleDialog : SpecificRuleDialog
    {
        private const string Title = "日期范围规则";

        public DateTimeRangeRuleDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new DateTimeRangeRuleCtrl(), AddDateTimeRangeRuleCmd.CmdId, propertyName, Title)
        {
            Name = "DateTimeRangeRuleDialog";
        }

        public DateTimeRangeRuleDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new DateTimeRangeRuleCtrl(), Title)
        {
            Name = "DateTimeRangeRuleDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new DateTimeRangeRuleInfo();
        }
    }

    /// <summary>
    /// Regular expression rule dialog using RegexRuleCtrl.
    /// </summary>
    public class RegexRuleDialog : SpecificRuleDialog
    {
        private const string Title = "正则表达式规则";

        public RegexRuleDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new RegexRuleCtrl(), AddRegexRuleCmd.CmdId, propertyName, Title)
        {
            Name = "RegexRuleDialog";
        }

        public RegexRuleDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new RegexRuleCtrl(), Title)
        {
            Name = "RegexRuleDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new RegexRuleInfo();
        }
    }

    public class ExpressionCalculationRuleDialog : SpecificRuleDialog
    {
        private const string Title = "计算规则";

        /// <summary>
        /// Passing false builds the expression control without a prompt row, so SetRuleInfo never
        /// casts a calculation rule to IConstraintRuleInfo.
        /// </summary>
        public ExpressionCalculationRuleDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new ExpressionRuleCtrl(false), AddExpressionCalculationRuleCmd.CmdId, propertyName, Title)
        {
            Name = "ExpressionCalculationRuleDialog";
        }

        public ExpressionCalculationRuleDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new ExpressionRuleCtrl(false), Title)
        {
            Name = "ExpressionCalculationRuleDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new ExpressionCalculationRuleInfo();
        }
    }

    /// <summary>
    /// Aggregation rule dialog using AggregationRuleCtrl.
    /// </summary>
    public class AggregationRuleDialog : SpecificRuleDialog
    {
        private const string Title = "聚合规则";

        public AggregationRuleDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new AggregationRuleCtrl(), AddAggregationRuleCmd.CmdId, propertyName, Title)
        {
            Name = "AggregationRuleDialog";
        }

        public AggregationRuleDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new AggregationRuleCtrl(), Title)
        {
            Name = "AggregationRuleDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new AggregationRuleInfo();
        }
    }
}
