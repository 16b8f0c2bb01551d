/*
 * Defines a query entity, an entity whose properties draw on a main entity and its joins. It
 * stores the main entity only by name and alias and resolves the object on each read through its
 * own engine. It keeps ordered lists of joins, filters and sorts, and FilterExpression combines
 * the filters by position. GetAllQueryProperties narrows the inherited properties to query
 * properties.
 */
using System.Linq;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.Query
{
    public interface IQueryEntityInfo : IEntityInfo
    {
        /// <summary>主实体全名</summary>
        string EntityName { get; set; }
        /// <summary>主实体(经引擎按 EntityName 取得), 没有时为 null</summary>
        IEntityInfo Entity { get; }
        /// <summary>主实体在查询中的别名</summary>
        string EntityAlias { get; set; }
        MetadataList<IJoinInfo> Joins { get; }
        MetadataList<IFilterInfo> Filters { get; }
        MetadataList<ISortInfo> Sorts { get; }
        /// <summary>过滤条件的组合表达式, 以 #序号 引用 Filters 中的条件, 如 "#0 and (#1 or #2)"</summary>
        string FilterExpression { get; set; }
        bool IsSupportGroup { get; set; }
        IQueryPropertyInfo[] GetAllQueryProperties();
    }

    /// <summary>
    /// 查询实体: 以主实体为根, 经关联取其他实体的属性, 带过滤条件和排序
    /// </summary>
    public class QueryEntityInfo : EntityInfo, IQueryEntityInfo
    {
        private string _entityName;
        private string _entityAlias;
        private string _filterExpression;
        private bool _isSupportGroup;

        public QueryEntityInfo()
        {
            // Each list is passed this object as owner. Order matters for Filters, because
            // FilterExpression refers to filters by position: removing the first filter makes #0
            // mean what was #1.
            Joins = new MetadataList<IJoinInfo>(this, "Joins");
            Filters = new MetadataList<IFilterInfo>(this, "Filters");
            Sorts = new MetadataList<ISortInfo>(this, "Sorts");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Query; }
        }

        public string EntityName
        {
            get { return _entityName; }
            set { SetValue(ref _entityName, value); }
        }

        [XmlIgnore]
        public IEntityInfo Entity
        {
            // Never cached. It is null when there is no engine or the name is null or empty, and
            // otherwise whatever TryGetObject returns.
            get { return Engine == null || string.IsNullOrEmpty(_entityName) ? null : Engine.TryGetObject<IEntityInfo>(_entityName); }
        }

        public string EntityAlias
        {
            get { return _entityAlias; }
            set { SetValue(ref _entityAlias, value); }
        }

        public MetadataList<IJoinInfo> Joins { get; private set; }
        public MetadataList<IFilterInfo> Filters { get; private set; }
        public MetadataList<ISortInfo> Sorts { get; private set; }

        public string FilterExpression
        {
            get { return _filterExpression; }
            set { SetValue(ref _filterExpression, value); }
        }

        public bool IsSupportGroup
        {
            get { return _isSupportGroup; }
            set { SetValue(ref _isSupportGroup, value); }
        }

        public IQueryPropertyInfo[] GetAllQueryProperties()
        {
            // OfType skips properties that are not IQueryPropertyInfo, so the result can be
            // shorter than GetAllProperties and is empty when none qualify.
            return GetAllProperties().OfType<IQueryPropertyInfo>().ToArray();
        }
    }
}
