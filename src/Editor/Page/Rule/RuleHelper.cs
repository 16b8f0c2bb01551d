/*
 * Chooses an editor control for a data rule and provides helpers for numeric rule settings. It
 * converts a basic data type to a number type, checks whether a string parses as that number type,
 * and exposes static option lists whose items pair display text with enum values for the rule
 * editors' list boxes.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    internal static class RuleHelper
    {
        /// <summary>
        /// Tests the rule's type in a fixed order, and the first match wins. A rule implementing
        /// both IStringRuleInfo and IStringLengthRuleInfo therefore gets StringRuleCtrl. If nothing
        /// matches, including a null rule, the result is null, and callers must handle that.
        /// </summary>
        public static RuleEditorBase GetEditorByRule(IDataRuleInfo rule)
        {
            RuleEditorBase editor = null;
            // The two concrete range classes are checked before any interface, so they take
            // precedence over an interface they might also implement.
            if (rule is NumberRangeRuleInfo)
            {
                editor = new NumberRangeSettingCtrl();
            }
            else if (rule is DateTimeRangeRuleInfo)
            {
                editor = new DateTimeRangeCtrl();
            }
            else if (rule is IStringRuleInfo)
            {
                editor = new StringRuleCtrl();
            }
            else if (rule is IStringLengthRuleInfo)
            {
                editor = new StringLengthRuleCtrl();
            }
            else if (rule is IPropertyComparisionRuleInfo)
            {
                editor = new PropertyComparisionCtrl();
            }
            else if (rule is IAggregationRuleInfo)
            {
                editor = new AggregationRuleCtrl();
            }
            else if (rule is IRegexRuleInfo)
            {
                editor = new RegexRuleCtrl();
            }
            else if (rule is IExpressionCalculationRuleInfo)
            {
                editor = new ExpressionCtrl();
            }
            else if (rule is ICustomRuleInfo)
            {
                editor = new CustomRuleCtrl();
            }
            else if (rule is INotNullRuleInfo)
            {
                editor = new NotNullRuleCtrl();
            }
            else if (rule is IExpressionConstraintRuleInfo)
            {
                // Expression constraint rules reuse the same ExpressionCtrl as expression
                // calculation rules.
                editor = new ExpressionCtrl();
            }
            return editor;
        }

        //int,long,double,decimal
        public static NumberType Convert2NumberType(this BasicDataType dataType)
        {
            // Only these four data types map to a NumberType. Every other value falls through to
            // the exception below.
            if (BasicDataType.Int == dataType) { return NumberType.Int; }
            if (BasicDataType.Long == dataType) { return NumberType.Long; }
            if (BasicDataType.Double == dataType) { return NumberType.Double; }
            if (BasicDataType.Decimal == dataType) { return NumberType.Decimal; }
            // The exception message embeds the data type's name, for example when a text-typed
            // field reaches this conversion.
            throw new Exception(string.Format("不支持将类型{0}转换为NumberType类型", dataType.ToString()));
        }

        /// <summary>
        /// Checks only that the string parses within the chosen type's range, and discards the
        /// parsed value. For example, "3000000000" fails for Int because it overflows, but passes
        /// for Long. A null or empty string makes TryParse return false, so the result is false.
        /// </summary>
        public static bool ValidateNumberAvailable(this string strNumber, NumberType numberType)
        {
            //检查输入格式是否有效
            int valueInt = int.MinValue;
            long valueLong = long.MinValue;
            double valueDouble = double.MinValue;
            decimal valueDecimal = decimal.MinValue;

            // Each TryParse call uses the overload that follows the current culture's default
            // number format.
            switch (numberType)
            {
                case NumberType.Int:
                    if (!int.TryParse(strNumber, out valueInt)) { return false; }
                    break;
                case NumberType.Long:
                    if (!long.TryParse(strNumber, out valueLong)) { return false; }
                    break;
                case NumberType.Double:
                    if (!double.TryParse(strNumber, out valueDouble)) { return false; }
                    break;
                case NumberType.Decimal:
                    if (!decimal.TryParse(strNumber, out valueDecimal)) { return false; }
                    break;
                // An unrecognised NumberType returns false instead of throwing, unlike
                // Convert2NumberType.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// These lists are single static instances shared by every caller, so a change to one list
        /// or item is seen by all editors using it.
        /// </summary>
        public static IList<ListBoxItemModel> StringOperator_Source = new List<ListBoxItemModel>() { 
            new ListBoxItemModel(){ Text="开头",Value=StringOperator.StartWith },
            new ListBoxItemModel(){ Text="结尾",Value=StringOperator.EndWith },
            new ListBoxItemModel(){ Text="包含",Value=StringOperator.Include },
            new ListBoxItemModel(){ Text="等于",Value=StringOperator.Equal },
            new ListBoxItemModel(){ Text="不等于",Value=StringOperator.NotEqual }
        };

        /// <summary>
        /// Each item's Value holds a BoundType enum value, and its Text holds the label shown to
        /// the user.
        /// </summary>
        public static IList<ListBoxItemModel> BoundType_Source = new List<ListBoxItemModel>() { 
            new ListBoxItemModel(){ Text="包含边界",Value = BoundType.Include },
            new ListBoxItemModel(){ Text="不含边界",Value=BoundType.NotInclude },
            new ListBoxItemModel(){ Text="忽略边界",Value=BoundType.Ignore }
        };

        /// <summary>
        /// Lists the six comparison operators in the order they are displayed.
        /// </summary>
        public static IList<ListBoxItemModel> ComparisonType_Source = new List<ListBoxItemModel>() { 
            new ListBoxItemModel(){ Text="等于",Value=ComparisonType.Equal },
            new ListBoxItemModel(){ Text="不等于",Value=ComparisonType.NotEqual },
            new ListBoxItemModel(){ Text="大于",Value=ComparisonType.Greater },
            new ListBoxItemModel(){ Text="大于等于",Value=ComparisonType.GreaterOrEqual },
            new ListBoxItemModel(){ Text="小于",Value=ComparisonType.Less },
            new ListBoxItemModel(){ Text="小于等于",Value=ComparisonType.LessOrEqual }
        };

        /// <summary>
        /// Holds exactly the four values Convert2NumberType accepts, so any member of this list
        /// converts without throwing.
        /// </summary>
        public static List<BasicDataType> NumbersTypes = new List<BasicDataType>() { 
            BasicDataType.Decimal,
            BasicDataType.Double,
            BasicDataType.Int,
            BasicDataType.Long
        };
    }
}
