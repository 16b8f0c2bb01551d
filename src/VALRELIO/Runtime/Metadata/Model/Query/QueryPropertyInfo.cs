/*
 * Defines query properties, whose value comes from an expression over mapped entity properties
 * rather than from a stored value. Each mapping names an alias, resolved against the query's main
 * entity or its joins, and a property on that entity. The expression refers to mappings by their
 * position in Mappings. Flags control whether the property may be filtered, sorted or shown, and
 * Aggregator sets how it is aggregated.
 */
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.Query
{
    /// <summary>
    /// 由表达式和表达式引用的实体属性构成的值; 表达式以 #序号 引用 Mappings 中的项, 如 "#0"
    /// </summary>
    public interface IQueryExpressionMapping
    {
        string Expression { get; set; }
        MetadataList<IQueryPropertyMapping> Mappings { get; }
    }

    public interface IQueryPropertyInfo : IPropertyInfo, IQueryExpressionMapping
    {
        Aggregator Aggregator { get; set; }
        bool IsFilterable { get; set; }
        bool IsSortable { get; set; }
        bool IsVisible { get; set; }
    }

    /// <summary>
    /// 查询属性
    /// </summary>
    public class QueryPropertyInfo : PropertyInfo, IQueryPropertyInfo
    {
        private string _expression;
        private Aggregator _aggregator;
        /// <summary>
        /// All three flags start false, so a new query property is hidden and neither filterable
        /// nor sortable until they are set.
        /// </summary>
        private bool _isFilterable;
        private bool _isSortable;
        private bool _isVisible;

        public QueryPropertyInfo()
        {
            // Created once with this property as owner. The expression refers to mappings by
            // index, so in "#0 + #1" inserting a mapping at the front makes #0 point to the new
            // item and #1 to the old first one.
            Mappings = new MetadataList<IQueryPropertyMapping>(this, "Mappings");
        }

        public string Expression
        {
            get { return _expression; }
            set { SetValue(ref _expression, value); }
        }

        public MetadataList<IQueryPropertyMapping> Mappings { get; private set; }

        public Aggregator Aggregator
        {
            get { return _aggregator; }
            set { SetValue(ref _aggregator, value); }
        }

        public bool IsFilterable
        {
            get { return _isFilterable; }
            set { SetValue(ref _isFilterable, value); }
        }

        public bool IsSortable
        {
            get { return _isSortable; }
            set { SetValue(ref _isSortable, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetValue(ref _isVisible, value); }
        }
    }

    public interface IQueryPropertyMapping : IMetadataObject
    {
        /// <summary>所映射实体(主实体或关联)的别名</summary>
        string RelatedEntityAlias { get; set; }
        /// <summary>该实体的属性名</summary>
        string PropertyName { get; set; }
    }

    /// <summary>
    /// 查询属性表达式中的一项: 某别名实体的某属性
    /// </summary>
    public class QueryPropertyMapping : AbstractMetadataObject, IQueryPropertyMapping
    {
        private string _relatedEntityAlias;
        private string _propertyName;

        /// <summary>
        /// Matched against the query's EntityAlias or a JoinAlias. GetEntityByAlias treats a null
        /// or empty alias as the main entity.
        /// </summary>
        public string RelatedEntityAlias
        {
            get { return _relatedEntityAlias; }
            set { SetValue(ref _relatedEntityAlias, value); }
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { SetValue(ref _propertyName, value); }
        }
    }
}
