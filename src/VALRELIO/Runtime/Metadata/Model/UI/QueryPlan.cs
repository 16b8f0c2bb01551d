/*
 * Describes saved query plans. A plan names one data item of its page by a path string and holds
 * filter and order lists for that item. The data item object is not stored; it is looked up from
 * the owning page each time DataSourceObject is read, so renaming the item breaks the link until
 * DataSource is updated. Filters form a flat list in which group entries and their members are
 * linked by name through Parent. GroupValue supplies the two strings a group may combine with.
 */
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 查询方案: 对一个数据项的过滤条件与排序
    /// </summary>
    public interface IQueryPlan : IMetadataObject, IInheritSupport
    {
        string DataSource { get; set; }
        IDataItem DataSourceObject { get; }
        MetadataList<IComponentFilterInfo> Filters { get; }
        MetadataList<IComponentOrderInfo> Orders { get; }
    }

    public class QueryPlan : AbstractMetadataObject, IQueryPlan
    {
        private string _dataSource;
        private bool _isInherited;
        private readonly MetadataList<IComponentFilterInfo> _filters;
        private readonly MetadataList<IComponentOrderInfo> _orders;

        public QueryPlan()
        {
            // Both lists are fixed at construction; callers change only their contents.
            _filters = new MetadataList<IComponentFilterInfo>(this, "Filters");
            _orders = new MetadataList<IComponentOrderInfo>(this, "Orders");
        }

        public string DataSource
        {
            get { return _dataSource; }
            set { SetValue(ref _dataSource, value); }
        }

        [XmlIgnore]
        public IDataItem DataSourceObject
        {
            // Resolved on every read. GetParent finds the enclosing page, and DataItem.Find looks
            // up the stored path in it. Being XmlIgnore, only the DataSource string is saved.
            get { return DataItem.Find(this.GetParent<IPageInfo>(), _dataSource); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        public MetadataList<IComponentFilterInfo> Filters
        {
            get { return _filters; }
        }

        public MetadataList<IComponentOrderInfo> Orders
        {
            get { return _orders; }
        }
    }

    /// <summary>
    /// 条件组的组合方式(组的 Value)
    /// </summary>
    public static class GroupValue
    {
        /// <summary>
        /// Compared as text: a group filter's Value holds one of these two strings.
        /// </summary>
        public const string And = "And";
        public const string Or = "Or";
    }

    /// <summary>
    /// 过滤条件: 字段(Path) 操作符 值; 条件组(IsGroup)的子条件以 Parent 指向组名
    /// </summary>
    public interface IComponentFilterInfo : IMetadataObject
    {
        string Path { get; set; }
        string Parent { get; set; }
        string Operation { get; set; }
        string Value { get; set; }
        bool IsGroup { get; set; }
        bool IsNot { get; set; }
    }

    public class ComponentFilterInfo : AbstractMetadataObject, IComponentFilterInfo
    {
        private string _path;
        private string _parent;
        private string _operation;
        private string _value;
        private bool _isGroup;
        private bool _isNot;

        public string Path
        {
            get { return _path; }
            set { SetValue(ref _path, value); }
        }

        /// <summary>
        /// Holds the Name of the group entry this filter belongs to. For example, two filters with
        /// Parent "g1" are members of the group entry named g1, combined by that entry's Value.
        /// </summary>
        public string Parent
        {
            get { return _parent; }
            set { SetValue(ref _parent, value); }
        }

        public string Operation
        {
            get { return _operation; }
            set { SetValue(ref _operation, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        /// <summary>
        /// When true, this entry is a group header rather than a field condition, and its Value
        /// holds a GroupValue string.
        /// </summary>
        public bool IsGroup
        {
            get { return _isGroup; }
            set { SetValue(ref _isGroup, value); }
        }

        public bool IsNot
        {
            get { return _isNot; }
            set { SetValue(ref _isNot, value); }
        }
    }

    /// <summary>
    /// 排序: 字段(Path), 是否降序, 排序所用的语言
    /// </summary>
    public interface IComponentOrderInfo : IMetadataObject
    {
        string Path { get; set; }
        bool IsDesc { get; set; }
        string CultureKey { get; set; }
    }

    public class ComponentOrderInfo : AbstractMetadataObject, IComponentOrderInfo
    {
        private string _path;
        private bool _isDesc;
        private string _cultureKey;

        public string Path
        {
            get { return _path; }
            set { SetValue(ref _path, value); }
        }

        public bool IsDesc
        {
            get { return _isDesc; }
            set { SetValue(ref _isDesc, value); }
        }

        public string CultureKey
        {
            get { return _cultureKey; }
            set { SetValue(ref _cultureKey, value); }
        }
    }
}
