/*
 * Models page data items as trees. Each DataItem has fields and child items, and a field that is a
 * single-valued association carries its own DataItem holding the related entity's fields. Dotted
 * path strings are resolved one segment per level: the walk takes a field's DataItem first and
 * falls back to a child item of the same name. GetDataItemAllSubFields flattens every reachable
 * field into one list. Find starts the walk from a page's data context rather than from a single
 * item.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 页面数据项: 一个数据类型(实体、实体集合或简单类型)的字段, 以及子数据项(集合关联)
    /// </summary>
    public interface IDataItem : IMetadataObject, IInheritSupport
    {
        DataType DataType { get; set; }
        IExtendDataList ExtData { get; }
        MetadataList<IDataFieldInfo> Fields { get; }
        MetadataList<IDataItem> Items { get; }
        IDataFieldInfo GetFieldByName(string path);
        List<IDataFieldInfo> GetDataItemAllSubFields();
    }

    public class DataItem : AbstractMetadataObject, IDataItem
    {
        private DataType _dataType;
        private bool _isInherited;
        private readonly MetadataList<IDataFieldInfo> _fields;
        private readonly MetadataList<IDataItem> _items;

        public DataItem()
        {
            // DataType starts as a new DataType created through Adopt, so it is non-null on a
            // freshly built item.
            _dataType = Adopt(new DataType(), "DataType");
            _fields = new MetadataList<IDataFieldInfo>(this, "Fields");
            _items = new MetadataList<IDataItem>(this, "Items");
        }

        public DataType DataType
        {
            get { return _dataType; }
            set { SetValue(ref _dataType, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        public MetadataList<IDataFieldInfo> Fields
        {
            get { return _fields; }
        }

        public MetadataList<IDataItem> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// 按路径(如 dept.Name)取字段: 前面各段经单值关联字段的数据项或子数据项逐级下行
        /// </summary>
        public IDataFieldInfo GetFieldByName(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            int dot = path.IndexOf('.');
            // The last segment is looked up only among this item's own fields, never among its
            // child items.
            if (dot < 0) return _fields[path];
            string head = path.Substring(0, dot), rest = path.Substring(dot + 1);
            var field = _fields[head];
            // Example for "dept.Name": head is "dept" and rest is "Name". If field dept exists and
            // has a DataItem, the walk continues there; otherwise it continues in the child item
            // named dept. A miss on both gives null.
            IDataItem next = field != null && field.DataItem != null ? field.DataItem : _items[head];
            return next == null ? null : next.GetFieldByName(rest);
        }

        /// <summary>
        /// 本数据项的字段, 以及经单值关联字段逐级可达的字段: 后者为以路径命名(如 dept.Name)的副本,
        /// 其所有者为所在的关联数据项
        /// </summary>
        public List<IDataFieldInfo> GetDataItemAllSubFields()
        {
            var result = new List<IDataFieldInfo>();
            AddSubFields(this, "", result);
            return result;
        }

        private static void AddSubFields(IDataItem item, string prefix, List<IDataFieldInfo> result)
        {
            // The walk is depth-first: each field is followed at once by the fields reachable
            // through it. A root with fields dept and code, where dept's DataItem holds Name,
            // yields dept, dept.Name, code.
            foreach (var field in item.Fields)
            {
                // Root-level fields are returned as the original objects, not copies, so changes
                // made to them act on this item.
                if (prefix.Length == 0)
                    result.Add(field);
                else
                {
                    var copy = field.DeepClone();
                    // The copy's association is cleared so the copy stands as a leaf. The fields
                    // behind it are already listed under longer paths by the recursion below.
                    copy.DataItem = null;
                    copy.Name = prefix + field.Name;
                    copy.Owner = item;
                    result.Add(copy);
                }
                // Recursion follows the original field's DataItem, not the copy's. Child items in
                // Items are never visited; only association fields are.
                if (field.DataItem != null) AddSubFields(field.DataItem, prefix + field.Name + ".", result);
            }
        }

        /// <summary>
        /// 按路径(如 master.detail)在页面数据上下文中找数据项, 找不到时为 null
        /// </summary>
        public static IDataItem Find(IPageInfo page, string path)
        {
            if (page == null || string.IsNullOrEmpty(path)) return null;
            string[] names = path.Split('.');
            // The first segment is resolved in the page's DataContext, not among any item's
            // fields.
            IDataItem item = page.DataContext[names[0]];
            foreach (string name in names.Skip(1))
            {
                // Checked at the top of each step so that a null from DataContext or from an
                // earlier step stops the walk. A miss on the final segment leaves item null, and
                // that null is returned.
                if (item == null) return null;
                var field = item.Fields[name];
                item = field != null && field.DataItem != null ? field.DataItem : item.Items[name];
            }
            return item;
        }
    }

    /// <summary>
    /// 数据项的字段; 单值关联字段的 DataItem 含被关联实体的字段
    /// </summary>
    public interface IDataFieldInfo : IMetadataObject, IInheritSupport
    {
        DataType DataType { get; set; }
        DataItem DataItem { get; set; }
        bool AllowBlank { get; set; }
        bool IsI18n { get; set; }
        int Length { get; set; }
        bool PrimaryKey { get; set; }
        bool IsCustomField { get; set; }
        bool IsLinkProperty { get; set; }
    }

    public class DataFieldInfo : AbstractMetadataObject, IDataFieldInfo
    {
        private DataType _dataType;
        private DataItem _dataItem;
        /// <summary>
        /// AllowBlank starts true, so a new field is optional until set otherwise.
        /// </summary>
        private bool _allowBlank = true;
        private bool _isI18n;
        private int _length;
        private bool _primaryKey;
        private bool _isCustomField;
        private bool _isLinkProperty;
        private bool _isInherited;

        public DataFieldInfo()
        {
            _dataType = Adopt(new DataType(), "DataType");
        }

        public DataType DataType
        {
            get { return _dataType; }
            set { SetValue(ref _dataType, value); }
        }

        public DataItem DataItem
        {
            get { return _dataItem; }
            set { SetValue(ref _dataItem, value); }
        }

        public bool AllowBlank
        {
            get { return _allowBlank; }
            set { SetValue(ref _allowBlank, value); }
        }

        public bool IsI18n
        {
            get { return _isI18n; }
            set { SetValue(ref _isI18n, value); }
        }

        public int Length
        {
            get { return _length; }
            set { SetValue(ref _length, value); }
        }

        public bool PrimaryKey
        {
            get { return _primaryKey; }
            set { SetValue(ref _primaryKey, value); }
        }

        public bool IsCustomField
        {
            get { return _isCustomField; }
            set { SetValue(ref _isCustomField, value); }
        }

        public bool IsLinkProperty
        {
            get { return _isLinkProperty; }
            set { SetValue(ref _isLinkProperty, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }
    }
}
