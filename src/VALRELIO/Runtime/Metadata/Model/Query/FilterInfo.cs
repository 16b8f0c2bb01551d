/*
 * Describes query filter and sort conditions as metadata objects. FilterInfo holds the queried
 * property and operator, and its two concrete kinds differ only in what that property is compared
 * against: ParameteredFilterInfo adds nothing and relies on its Name, while FixedFilterInfo stores
 * a literal CompareValue. SortInfo pairs a property with a direction. Every setter goes through
 * SetValue.
 */
namespace VALRELIO.Runtime.Metadata.Model.Query
{
    public interface IFilterInfo : IMetadataObject
    {
        /// <summary>被比较的查询属性名</summary>
        string QueryPropertyName { get; set; }
        /// <summary>比较运算符, 如 =, &gt;, like</summary>
        string Operator { get; set; }
    }

    /// <summary>
    /// 带参数的过滤条件: 与名为 Name 的查询参数比较
    /// </summary>
    public interface IParameteredFilterInfo : IFilterInfo
    {
    }

    /// <summary>
    /// 固定值过滤条件: 与 CompareValue 比较
    /// </summary>
    public interface IFixedFilterInfo : IFilterInfo
    {
        string CompareValue { get; set; }
    }

    /// <summary>
    /// Abstract, so a filter is always one of the two concrete kinds. The parameter list in
    /// QueryEntityInfoExtension tells them apart by type through
    /// OfType&lt;IParameteredFilterInfo&gt;.
    /// </summary>
    public abstract class FilterInfo : AbstractMetadataObject, IFilterInfo
    {
        private string _queryPropertyName;
        private string _operator;

        public string QueryPropertyName
        {
            get { return _queryPropertyName; }
            set { SetValue(ref _queryPropertyName, value); }
        }

        public string Operator
        {
            get { return _operator; }
            set { SetValue(ref _operator, value); }
        }
    }

    public class ParameteredFilterInfo : FilterInfo, IParameteredFilterInfo
    {
    }

    public class FixedFilterInfo : FilterInfo, IFixedFilterInfo
    {
        /// <summary>
        /// Stored as a string whatever the compared property's type.
        /// </summary>
        private string _compareValue;

        public string CompareValue
        {
            get { return _compareValue; }
            set { SetValue(ref _compareValue, value); }
        }
    }

    public interface ISortInfo : IMetadataObject
    {
        string QueryPropertyName { get; set; }
        bool IsAsc { get; set; }
    }

    /// <summary>
    /// 排序: 按查询属性升序或降序
    /// </summary>
    public class SortInfo : AbstractMetadataObject, ISortInfo
    {
        private string _queryPropertyName;
        /// <summary>
        /// Starts true, so a new sort is ascending until IsAsc is set to false.
        /// </summary>
        private bool _isAsc = true;

        public string QueryPropertyName
        {
            get { return _queryPropertyName; }
            set { SetValue(ref _queryPropertyName, value); }
        }

        public bool IsAsc
        {
            get { return _isAsc; }
            set { SetValue(ref _isAsc, value); }
        }
    }
}
