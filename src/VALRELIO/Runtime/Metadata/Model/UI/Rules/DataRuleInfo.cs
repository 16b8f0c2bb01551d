/*
 * Defines the data rule models a page applies to its data items. DataRuleInfo carries the target,
 * made of a data source path and a property, plus the Enabled switch and the IsRef and IsInherited
 * flags. ConstraintRuleInfo adds a multilingual prompt and negation. Each concrete class adds its
 * own parameters, a fixed RuleTypeName label and a ToString that renders the rule as one line.
 * Every rendering passes through Negate, so a negated rule always shows the same prefix before its
 * text.
 */
using System;

namespace VALRELIO.Runtime.Metadata.Model.UI.Rules
{
    /// <summary>
    /// 范围边界: 包含, 不含, 忽略(任何值都满足)
    /// </summary>
    public enum BoundType
    {
        /// <summary>
        /// IgnoreBound and AlwaysMatch share Ignore's value, so a switch can list only one of the
        /// three, and Enum.ToString on that value is not guaranteed to give "Ignore". Include is 0,
        /// the default, so a new range rule starts with both bounds inclusive.
        /// </summary>
        Include, NotInclude, Ignore, IgnoreBound = Ignore, AlwaysMatch = Ignore
    }

    public enum StringOperator
    {
        StartWith, EndWith, Include, Equal, NotEqual
    }

    public enum ComparisonType
    {
        /// <summary>
        /// Rendered by enum name in PropertyComparisionRuleInfo.ToString.
        /// </summary>
        Equal, NotEqual, Greater, GreaterOrEqual, Less, LessOrEqual
    }

    /// <summary>
    /// 页面数据规则: 作用于数据项(DataSource)的一个字段; IsRef 的规则由实体规则载入, 不可编辑
    /// </summary>
    public interface IDataRuleInfo : IMetadataObject, IInheritSupport
    {
        string DataSource { get; set; }
        string PropertyName { get; set; }
        bool Enabled { get; set; }
        bool IsRef { get; set; }
        string RuleTypeName { get; }
    }

    public abstract class DataRuleInfo : AbstractMetadataObject, IDataRuleInfo
    {
        private string _dataSource;
        private string _propertyName;
        /// <summary>
        /// Starts true, so a newly created rule is enabled without being set.
        /// </summary>
        private bool _enabled = true;
        private bool _isRef;
        private bool _isInherited;

        public string DataSource
        {
            get { return _dataSource; }
            set { SetValue(ref _dataSource, value); }
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { SetValue(ref _propertyName, value); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { SetValue(ref _enabled, value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsRef
        {
            get { return _isRef; }
            // Unlike every other setter here, this one bypasses SetValue. Because the property is
            // XmlIgnore, the flag lives only in memory.
            set { _isRef = value; }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        /// <summary>
        /// Fixed display label for the rule kind, supplied by each concrete class.
        /// </summary>
        public abstract string RuleTypeName { get; }
    }

    /// <summary>
    /// 约束规则: 不满足时显示提示(Prompt); IsNegated 时取反
    /// </summary>
    public interface IConstraintRuleInfo : IDataRuleInfo
    {
        MultilingualField Prompt { get; set; }
        bool IsNegated { get; set; }
    }

    public abstract class ConstraintRuleInfo : DataRuleInfo, IConstraintRuleInfo
    {
        private MultilingualField _prompt;
        private bool _isNegated;

        protected ConstraintRuleInfo()
        {
            // Prompt starts as a new adopted field, so it is non-null until replaced.
            _prompt = Adopt(new MultilingualField(), "Prompt");
        }

        public MultilingualField Prompt
        {
            get { return _prompt; }
            set { SetValue(ref _prompt, value); }
        }

        public bool IsNegated
        {
            get { return _isNegated; }
            set { SetValue(ref _isNegated, value); }
        }

        protected string Negate(string text)
        {
            // Adds a fixed prefix only when IsNegated and otherwise returns text unchanged. A null
            // text yields the prefix alone or an empty string, because string concatenation treats
            // null as empty.
            return (IsNegated ? "不满足: " : "") + text;
        }
    }

    /// <summary>
    /// 范围规则: 下界、上界及其边界方式
    /// </summary>
    public abstract class RangeRuleInfo<T> : ConstraintRuleInfo
    {
        /// <summary>
        /// Unset bounds hold default(T): null for string, 0 for int and DateTime.MinValue for
        /// dates.
        /// </summary>
        private T _lower;
        private T _upper;
        private BoundType _lowerBound;
        private BoundType _upperBound;

        public T Lower
        {
            get { return _lower; }
            set { SetValue(ref _lower, value); }
        }

        public T Upper
        {
            get { return _upper; }
            set { SetValue(ref _upper, value); }
        }

        public BoundType LowerBound
        {
            get { return _lowerBound; }
            set { SetValue(ref _lowerBound, value); }
        }

        public BoundType UpperBound
        {
            get { return _upperBound; }
            set { SetValue(ref _upperBound, value); }
        }

        /// <summary>
        /// Convert.ToString returns an empty string for null, so an unset string bound prints as
        /// nothing. Other values are formatted with the current culture.
        /// </summary>
        protected virtual string Format(T value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// 如 "Age: 0 &lt;= 值 &lt; 100"; 忽略的边界不写
        /// </summary>
        public override string ToString()
        {
            // Example: PropertyName Age, Lower 0 with Include and Upper 100 with NotInclude build
            // "Age: 0 <= ", then the value word, then " < 100". A bound set to Ignore drops its
            // part entirely, including the operator.
            string text = PropertyName + ": ";
            // Any bound that is neither Ignore nor Include, i.e. NotInclude, renders as a strict
            // "<".
            if (_lowerBound != BoundType.Ignore) text += Format(_lower) + (_lowerBound == BoundType.Include ? " <= " : " < ");
            text += "值";
            if (_upperBound != BoundType.Ignore) text += (_upperBound == BoundType.Include ? " <= " : " < ") + Format(_upper);
            return Negate(text);
        }
    }

    /// <summary>
    /// 数值范围规则; 界值以文本保存, 按 NumberType 解释
    /// </summary>
    public class NumberRangeRuleInfo : RangeRuleInfo<string>
    {
        /// <summary>
        /// Bounds stay strings, so they print exactly as entered, and nothing here checks that they
        /// parse under NumberType.
        /// </summary>
        private NumberType _numberType;

        public NumberType NumberType
        {
            get { return _numberType; }
            set { SetValue(ref _numberType, value); }
        }

        public override string RuleTypeName { get { return "数值范围"; } }
    }

    public interface IDateTimeRangeRuleInfo : IConstraintRuleInfo
    {
        DateTime Lower { get; set; }
        DateTime Upper { get; set; }
        BoundType LowerBound { get; set; }
        BoundType UpperBound { get; set; }
    }

    public class DateTimeRangeRuleInfo : RangeRuleInfo<DateTime>, IDateTimeRangeRuleInfo
    {
        public override string RuleTypeName { get { return "日期范围"; } }

        protected override string Format(DateTime value)
        {
            // Prints only the date part, so bounds that differ only in time of day look identical.
            return value.ToString("yyyy-MM-dd");
        }
    }

    public interface IStringLengthRuleInfo : IConstraintRuleInfo
    {
        int Lower { get; set; }
        int Upper { get; set; }
        BoundType LowerBound { get; set; }
        BoundType UpperBound { get; set; }
    }

    public class StringLengthRuleInfo : RangeRuleInfo<int>, IStringLengthRuleInfo
    {
        public override string RuleTypeName { get { return "字符串长度"; } }

        public override string ToString()
        {
            // Replace acts on the whole rendered line, so the value word is also replaced anywhere
            // else it occurs, such as inside PropertyName.
            return base.ToString().Replace("值", "长度");
        }
    }

    /// <summary>
    /// 字符串规则: 值以 Value 开头/结尾/包含/等于/不等于
    /// </summary>
    public interface IStringRuleInfo : IConstraintRuleInfo
    {
        StringOperator Operator { get; set; }
        string Value { get; set; }
        bool IgnoreCase { get; set; }
    }

    public class StringRuleInfo : ConstraintRuleInfo, IStringRuleInfo
    {
        private StringOperator _operator;
        private string _value;
        private bool _ignoreCase;

        public StringOperator Operator
        {
            get { return _operator; }
            set { SetValue(ref _operator, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        public bool IgnoreCase
        {
            get { return _ignoreCase; }
            set { SetValue(ref _ignoreCase, value); }
        }

        public override string RuleTypeName { get { return "字符串"; } }

        public override string ToString()
        {
            // Operator renders by enum name and Value is quoted, e.g. Code StartWith "A".
            // IgnoreCase does not appear in the text.
            return Negate(PropertyName + " " + _operator + " \"" + _value + "\"");
        }
    }

    /// <summary>
    /// 属性比较规则: 字段与同一数据项的另一字段比较
    /// </summary>
    public interface IPropertyComparisionRuleInfo : IConstraintRuleInfo
    {
        ComparisonType Comparison { get; set; }
        string OtherPropertyName { get; set; }
    }

    public class PropertyComparisionRuleInfo : ConstraintRuleInfo, IPropertyComparisionRuleInfo
    {
        private ComparisonType _comparison;
        private string _otherPropertyName;

        public ComparisonType Comparison
        {
            get { return _comparison; }
            set { SetValue(ref _comparison, value); }
        }

        public string OtherPropertyName
        {
            get { return _otherPropertyName; }
            set { SetValue(ref _otherPropertyName, value); }
        }

        public override string RuleTypeName { get { return "属性比较"; } }

        public override string ToString()
        {
            // Renders, for example, as "EndDate GreaterOrEqual StartDate", using the enum name.
            return Negate(PropertyName + " " + _comparison + " " + _otherPropertyName);
        }
    }

    /// <summary>
    /// 正则表达式规则
    /// </summary>
    public interface IRegexRuleInfo : IConstraintRuleInfo
    {
        string Pattern { get; set; }
    }

    public class RegexRuleInfo : ConstraintRuleInfo, IRegexRuleInfo
    {
        private string _pattern;

        public string Pattern
        {
            get { return _pattern; }
            set { SetValue(ref _pattern, value); }
        }

        public override string RuleTypeName { get { return "正则表达式"; } }

        public override string ToString()
        {
            // The pattern appears unquoted, exactly as stored.
            return Negate(PropertyName + " 匹配 " + _pattern);
        }
    }

    /// <summary>
    /// 自定义规则: 由类型(TypeName)实现, 带参数
    /// </summary>
    public interface ICustomRuleInfo : IConstraintRuleInfo
    {
        string TypeName { get; set; }
        IExtendDataList Arguments { get; }
    }

    public class CustomRuleInfo : ConstraintRuleInfo, ICustomRuleInfo
    {
        private string _typeName;
        private readonly ExtendDataList _arguments;

        public CustomRuleInfo()
        {
            // Stored as the concrete ExtendDataList and adopted under "Arguments", but exposed
            // only through the interface.
            _arguments = Adopt(new ExtendDataList(), "Arguments");
        }

        public string TypeName
        {
            get { return _typeName; }
            set { SetValue(ref _typeName, value); }
        }

        public IExtendDataList Arguments { get { return _arguments; } }

        public override string RuleTypeName { get { return "自定义"; } }

        public override string ToString()
        {
            // Shows the implementing type name only, not the arguments.
            return Negate(PropertyName + ": " + _typeName);
        }
    }

    /// <summary>
    /// 表达式规则: 约束(表达式为真)或计算(以表达式的值给字段赋值)
    /// </summary>
    public interface IExpressionRuleInfo : IConstraintRuleInfo
    {
        string Expression { get; set; }
    }

    /// <summary>
    /// Adds no members; the kind of expression rule is told apart by which of these two interfaces
    /// a class implements.
    /// </summary>
    public interface IExpressionConstraintRuleInfo : IExpressionRuleInfo
    {
    }

    public interface IExpressionCalculationRuleInfo : IExpressionRuleInfo
    {
    }

    public class ExpressionConstraintRuleInfo : ConstraintRuleInfo, IExpressionConstraintRuleInfo
    {
        private string _expression;

        public string Expression
        {
            get { return _expression; }
            set { SetValue(ref _expression, value); }
        }

        public override string RuleTypeName { get { return "表达式约束"; } }

        public override string ToString()
        {
            // Renders the expression alone, without PropertyName or DataSource.
            return Negate(_expression);
        }
    }

    /// <summary>
    /// 非空规则
    /// </summary>
    public interface INotNullRuleInfo : IConstraintRuleInfo
    {
    }

    /// <summary>
    /// 聚合规则: 子数据项(集合)某字段的聚合值与界值比较
    /// </summary>
    public interface IAggregationRuleInfo : IConstraintRuleInfo
    {
    }
}
