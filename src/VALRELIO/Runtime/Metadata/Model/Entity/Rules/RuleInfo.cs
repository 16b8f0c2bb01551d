/*
 * Defines the rule metadata an entity can carry: constraint rules that give a prompt when a value
 * fails, calculation and aggregation rules that produce a value, and custom rules backed by a
 * named type. Every rule targets one property, can be switched off, and lists the event names that
 * trigger it. The classes only store settings and raise change notifications. Each class builds a
 * readable description through Describe, which RuleInfo.ToString prefixes with the property name,
 * and the range rules share DescribeRange for bounds and negation.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Runtime.Metadata.Model.Entity.Rules
{
    /// <summary>
    /// 规则执行的位置: 仅服务端, 或服务端和客户端
    /// </summary>
    public enum RunAt
    {
        /// <summary>
        /// Server is the zero value, so a new rule runs at Server until RunAt is set.
        /// </summary>
        Server,
        Client
    }

    /// <summary>
    /// 范围的边界: 包含、不包含、忽略(无此边界)
    /// </summary>
    public enum BoundType
    {
        /// <summary>
        /// Included is the zero value, so a new range rule has both bounds included until they are
        /// set.
        /// </summary>
        Included,
        NotIncluded,
        Ignored
    }

    /// <summary>
    /// 属性比较的运算符
    /// </summary>
    public enum ComparisonType
    {
        /// <summary>
        /// Member order is used as the index into PropertyComparisionRuleInfo.Operators, so any
        /// added or reordered member must be matched there.
        /// </summary>
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual
    }

    /// <summary>
    /// 字符串匹配方式
    /// </summary>
    public enum StringMatchType
    {
        /// <summary>
        /// Member order is used as the index into StringRuleInfo.MatchNames, so both lists must
        /// stay aligned.
        /// </summary>
        Equals,
        Contains,
        StartsWith,
        EndsWith
    }

    /// <summary>
    /// 聚合方式
    /// </summary>
    public enum AggregationType
    {
        /// <summary>
        /// AggregationRuleInfo.Describe prints the member name itself, so renaming a member changes
        /// the description text.
        /// </summary>
        Sum,
        Count,
        Avg,
        Max,
        Min
    }

    /// <summary>
    /// 实体规则: 作用于一个属性, 由事件(名称)触发
    /// </summary>
    public interface IRuleInfo : IMetadataObject
    {
        string PropertyName { get; set; }
        bool Enable { get; set; }
        RunAt RunAt { get; set; }
        NoKeyNotifierList<string> Events { get; }
    }

    /// <summary>
    /// 约束规则: 不满足时给出提示
    /// </summary>
    public interface IConstraintRuleInfo : IRuleInfo
    {
        MultilingualField Prompt { get; set; }
    }

    public interface INumberRuleInfo : IConstraintRuleInfo
    {
        NumberType NumberType { get; set; }
        /// <summary>
        /// Lower and Upper are stored as text and are not parsed or checked here; DescribeRange
        /// prints them as given.
        /// </summary>
        string Lower { get; set; }
        string Upper { get; set; }
        BoundType LowerBound { get; set; }
        BoundType UpperBound { get; set; }
        /// <summary>取范围之外</summary>
        bool IsNegated { get; set; }
    }

    public interface IStringLengthRuleInfo : IConstraintRuleInfo
    {
        /// <summary>
        /// Length bounds are ints, unlike the text bounds of the number and date rules, so an unset
        /// bound reads as 0.
        /// </summary>
        int Lower { get; set; }
        int Upper { get; set; }
        BoundType LowerBound { get; set; }
        BoundType UpperBound { get; set; }
        bool IsNegated { get; set; }
    }

    public interface IDateTimeRangeRuleInfo : IConstraintRuleInfo
    {
        string Lower { get; set; }
        string Upper { get; set; }
        BoundType LowerBound { get; set; }
        BoundType UpperBound { get; set; }
        bool IsNegated { get; set; }
    }

    public interface IPropertyComparisionRuleInfo : IConstraintRuleInfo
    {
        string PropertyToCompare { get; set; }
        ComparisonType ComparisonOperator { get; set; }
    }

    public interface IStringRuleInfo : IConstraintRuleInfo
    {
        string Text { get; set; }
        StringMatchType MatchType { get; set; }
        bool IgnoreCase { get; set; }
    }

    public interface IRegexRuleInfo : IConstraintRuleInfo
    {
        string Pattern { get; set; }
    }

    public interface IUniqueRuleInfo : IConstraintRuleInfo
    {
        /// <summary>联合唯一的其他属性</summary>
        NoKeyNotifierList<string> UniquePropertyNames { get; }
    }

    public interface IExpressionConstraintRuleInfo : IConstraintRuleInfo
    {
        string Expression { get; set; }
    }

    public interface ICustomRuleInfo : IRuleInfo
    {
        /// <summary>规则实现类的类型名</summary>
        string TypeName { get; set; }
        ExtendDataList Arguments { get; }
    }

    /// <summary>
    /// 计算规则: 属性值由表达式算出
    /// </summary>
    public interface IExpressionCalculationRuleInfo : IRuleInfo
    {
        string Expression { get; set; }
    }

    /// <summary>
    /// 聚合规则: 属性值为组合子实体某属性的聚合
    /// </summary>
    public interface IAggregationRuleInfo : IRuleInfo
    {
        /// <summary>指向子实体的连接属性</summary>
        string LinkPropertyName { get; set; }
        /// <summary>子实体中被聚合的属性</summary>
        string AggregatedPropertyName { get; set; }
        AggregationType AggregationType { get; set; }
    }

    /// <summary>
    /// 实体的规则集合, 可按规则名称移除
    /// </summary>
    public class RuleInfoList : MetadataList<IRuleInfo>
    {
        public RuleInfoList()
        {
        }

        public RuleInfoList(IOwnerAware owner, string memberName)
            : base(owner, memberName)
        {
        }

        public bool Remove(string ruleName)
        {
            // Removes by rule name through NotifierListExtension rather than by object reference.
            return NotifierListExtension.Remove(this, ruleName);
        }
    }

    public abstract class RuleInfo : AbstractMetadataObject, IRuleInfo
    {
        private string _propertyName;
        /// <summary>
        /// Rules start enabled.
        /// </summary>
        private bool _enable = true;
        private RunAt _runAt;

        protected RuleInfo()
        {
            // Name is set to an empty string so that it is never null on a new rule.
            Name = string.Empty;
            // Events is created once, owned by this rule under the member name "Events".
            Events = new NoKeyNotifierList<string>(this, "Events");
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { SetValue(ref _propertyName, value); }
        }

        public bool Enable
        {
            get { return _enable; }
            set { SetValue(ref _enable, value); }
        }

        public RunAt RunAt
        {
            get { return _runAt; }
            set { SetValue(ref _runAt, value); }
        }

        public NoKeyNotifierList<string> Events { get; private set; }

        /// <summary>
        /// 规则说明: 属性名和规则内容
        /// </summary>
        public override string ToString()
        {
            // Example: a string length rule on "Name" with bounds 1 and 50 would read "[Name] 长度
            // 1～50", except where a subclass overrides ToString itself.
            return string.Format("[{0}] {1}", PropertyName, Describe());
        }

        protected abstract string Describe();

        /// <summary>
        /// 范围的说明: 范围之内如 1～3 或 x>1 且 x&lt;=3, 范围之外如 x&lt;1 或者 x>3
        /// </summary>
        protected static string DescribeRange(object lower, BoundType lowerBound, object upper, BoundType upperBound, bool isNegated)
        {
            var parts = new List<string>();
            if (!isNegated)
            {
                // When both ends are included the range collapses to lower～upper, so 1 and 3 give
                // "1～3".
                if (lowerBound == BoundType.Included && upperBound == BoundType.Included)
                    return lower + "～" + upper;
                // Example: lower 1 NotIncluded and upper 3 Included give "x>1 且 x<=3". An Ignored
                // bound is left out, and with both ignored the result is "不限".
                if (lowerBound != BoundType.Ignored) parts.Add((lowerBound == BoundType.Included ? "x>=" : "x>") + lower);
                if (upperBound != BoundType.Ignored) parts.Add((upperBound == BoundType.Included ? "x<=" : "x<") + upper);
                return parts.Count == 0 ? "不限" : string.Join(" 且 ", parts);
            }
            // Negation flips each bound, so an included lower 1 gives "x<1" and an included upper
            // 3 gives "x>3", joined as "x<1 或者 x>3". A not-included bound becomes "x<=1" or
            // "x>=3".
            if (lowerBound != BoundType.Ignored) parts.Add((lowerBound == BoundType.Included ? "x<" : "x<=") + lower);
            if (upperBound != BoundType.Ignored) parts.Add((upperBound == BoundType.Included ? "x>" : "x>=") + upper);
            return parts.Count == 0 ? "不限" : string.Join(" 或者 ", parts);
        }
    }

    public abstract class ConstraintRuleInfo : RuleInfo, IConstraintRuleInfo
    {
        private MultilingualField _prompt;

        public MultilingualField Prompt
        {
            get { return _prompt; }
            set { SetValue(ref _prompt, value); }
        }
    }

    public class NumberRangeRuleInfo : ConstraintRuleInfo, INumberRuleInfo
    {
        private NumberType _numberType;
        private string _lower;
        private string _upper;
        private BoundType _lowerBound;
        private BoundType _upperBound;
        private bool _isNegated;

        public NumberType NumberType { get { return _numberType; } set { SetValue(ref _numberType, value); } }
        public string Lower { get { return _lower; } set { SetValue(ref _lower, value); } }
        public string Upper { get { return _upper; } set { SetValue(ref _upper, value); } }
        public BoundType LowerBound { get { return _lowerBound; } set { SetValue(ref _lowerBound, value); } }
        public BoundType UpperBound { get { return _upperBound; } set { SetValue(ref _upperBound, value); } }
        public bool IsNegated { get { return _isNegated; } set { SetValue(ref _isNegated, value); } }

        public override string ToString()
        {
            // This override replaces RuleInfo.ToString, so this type's text is the bare range
            // without the property prefix; for example, lower 0 Included with upper Ignored gives
            // "x>=0".
            return DescribeRange(_lower, _lowerBound, _upper, _upperBound, _isNegated);
        }

        protected override string Describe()
        {
            // Describe defers to ToString, which calls DescribeRange directly, so the two never
            // call each other in a loop.
            return ToString();
        }
    }

    public class StringLengthRuleInfo : ConstraintRuleInfo, IStringLengthRuleInfo
    {
        private int _lower;
        private int _upper;
        private BoundType _lowerBound;
        private BoundType _upperBound;
        private bool _isNegated;

        public int Lower { get { return _lower; } set { SetValue(ref _lower, value); } }
        public int Upper { get { return _upper; } set { SetValue(ref _upper, value); } }
        public BoundType LowerBound { get { return _lowerBound; } set { SetValue(ref _lowerBound, value); } }
        public BoundType UpperBound { get { return _upperBound; } set { SetValue(ref _upperBound, value); } }
        public bool IsNegated { get { return _isNegated; } set { SetValue(ref _isNegated, value); } }

        public override string ToString()
        {
            // Example: Lower 1 and Upper 50, both Included, give "长度 1～50". Like the number rule,
            // this override drops the property prefix.
            return "长度 " + DescribeRange(_lower, _lowerBound, _upper, _upperBound, _isNegated);
        }

        protected override string Describe()
        {
            return ToString();
        }
    }

    public class DateTimeRangeRuleInfo : ConstraintRuleInfo, IDateTimeRangeRuleInfo
    {
        private string _lower;
        private string _upper;
        private BoundType _lowerBound;
        private BoundType _upperBound;
        private bool _isNegated;

        public string Lower { get { return _lower; } set { SetValue(ref _lower, value); } }
        public string Upper { get { return _upper; } set { SetValue(ref _upper, value); } }
        public BoundType LowerBound { get { return _lowerBound; } set { SetValue(ref _lowerBound, value); } }
        public BoundType UpperBound { get { return _upperBound; } set { SetValue(ref _upperBound, value); } }
        public bool IsNegated { get { return _isNegated; } set { SetValue(ref _isNegated, value); } }

        protected override string Describe()
        {
            // This class keeps the base ToString, so it shows as "[Property] 日期 " followed by the
            // range, with the date strings printed as stored.
            return "日期 " + DescribeRange(_lower, _lowerBound, _upper, _upperBound, _isNegated);
        }
    }

    public class PropertyComparisionRuleInfo : ConstraintRuleInfo, IPropertyComparisionRuleInfo
    {
        /// <summary>
        /// Indexed by the ComparisonType value, Equal 0 through LessThanOrEqual 5; an undefined
        /// value outside that range makes the lookup throw IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=" };
        private string _propertyToCompare;
        private ComparisonType _comparisonOperator;

        public string PropertyToCompare { get { return _propertyToCompare; } set { SetValue(ref _propertyToCompare, value); } }
        public ComparisonType ComparisonOperator { get { return _comparisonOperator; } set { SetValue(ref _comparisonOperator, value); } }

        protected override string Describe()
        {
            // Example: a rule on EndDate compared with StartDate by GreaterThanOrEqual gives
            // "EndDate >= StartDate", and ToString prints "[EndDate] EndDate >= StartDate".
            return string.Format("{0} {1} {2}", PropertyName, Operators[(int)_comparisonOperator], _propertyToCompare);
        }
    }

    public class StringRuleInfo : ConstraintRuleInfo, IStringRuleInfo
    {
        /// <summary>
        /// Indexed by StringMatchType in declaration order, from Equals at 0 to EndsWith at 3.
        /// </summary>
        private static readonly string[] MatchNames = { "等于", "包含", "开头为", "结尾为" };
        private string _text;
        private StringMatchType _matchType;
        private bool _ignoreCase;

        public string Text { get { return _text; } set { SetValue(ref _text, value); } }
        public StringMatchType MatchType { get { return _matchType; } set { SetValue(ref _matchType, value); } }
        public bool IgnoreCase { get { return _ignoreCase; } set { SetValue(ref _ignoreCase, value); } }

        protected override string Describe()
        {
            // Example: Contains with text "abc" and IgnoreCase set gives 包含"abc"(忽略大小写).
            return string.Format("{0}\"{1}\"{2}", MatchNames[(int)_matchType], _text, _ignoreCase ? "(忽略大小写)" : string.Empty);
        }
    }

    public class RegexRuleInfo : ConstraintRuleInfo, IRegexRuleInfo
    {
        private string _pattern;

        public string Pattern { get { return _pattern; } set { SetValue(ref _pattern, value); } }

        protected override string Describe()
        {
            return "匹配正则表达式 " + _pattern;
        }
    }

    public class UniqueRuleInfo : ConstraintRuleInfo, IUniqueRuleInfo
    {
        public UniqueRuleInfo()
        {
            // The list is created once, owned by this rule under the member name
            // "UniquePropertyNames".
            UniquePropertyNames = new NoKeyNotifierList<string>(this, "UniquePropertyNames");
        }

        public NoKeyNotifierList<string> UniquePropertyNames { get; private set; }

        protected override string Describe()
        {
            // Example: with no extra names the text is "唯一"; with "A" and "B" it is "唯一, 联合属性: A,
            // B".
            return "唯一" + (UniquePropertyNames.Count == 0 ? string.Empty : ", 联合属性: " + string.Join(", ", UniquePropertyNames.ToArray()));
        }
    }

    public class ExpressionConstraintRuleInfo : ConstraintRuleInfo, IExpressionConstraintRuleInfo
    {
        private string _expression;

        public string Expression { get { return _expression; } set { SetValue(ref _expression, value); } }

        protected override string Describe()
        {
            return "满足表达式 " + _expression;
        }
    }

    public class CustomRuleInfo : RuleInfo, ICustomRuleInfo
    {
        private string _typeName;

        public CustomRuleInfo()
        {
            // Adopt attaches the new list to this rule under the member name "Arguments"; it is
            // assigned once here and never replaced.
            Arguments = Adopt(new ExtendDataList(), "Arguments");
        }

        public string TypeName { get { return _typeName; } set { SetValue(ref _typeName, value); } }
        public ExtendDataList Arguments { get; private set; }

        protected override string Describe()
        {
            // Each argument prints as Key=Value, so TypeName "MyRule" with one argument a=1 gives
            // "自定义规则 MyRule(a=1)"; with no arguments the parentheses are left out.
            return "自定义规则 " + _typeName + (Arguments.Count == 0 ? string.Empty : "(" + string.Join(", ", Enumerable.Select<ExtendDataItem, string>(Arguments, a => a.Key + "=" + a.Value)) + ")");
        }
    }

    public class ExpressionCalculationRuleInfo : RuleInfo, IExpressionCalculationRuleInfo
    {
        private string _expression;

        public string Expression { get { return _expression; } set { SetValue(ref _expression, value); } }

        protected override string Describe()
        {
            // Example: a rule on Total with expression "Price * Qty" gives "Total = Price * Qty".
            return PropertyName + " = " + _expression;
        }
    }

    public class AggregationRuleInfo : RuleInfo, IAggregationRuleInfo
    {
        private string _linkPropertyName;
        private string _aggregatedPropertyName;
        private AggregationType _aggregationType;

        public string LinkPropertyName { get { return _linkPropertyName; } set { SetValue(ref _linkPropertyName, value); } }
        public string AggregatedPropertyName { get { return _aggregatedPropertyName; } set { SetValue(ref _aggregatedPropertyName, value); } }
        public AggregationType AggregationType { get { return _aggregationType; } set { SetValue(ref _aggregationType, value); } }

        protected override string Describe()
        {
            // Example: Sum over link "Lines" and property "Amount" on "Total" gives "Total =
            // Sum(Lines.Amount)", with the enum member name printed as is.
            return string.Format("{0} = {1}({2}.{3})", PropertyName, _aggregationType, _linkPropertyName, _aggregatedPropertyName);
        }
    }
}
