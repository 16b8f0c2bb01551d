/*
 * Defines the page view models that carry a toolbar. BaseView owns an ordered list of toolbar
 * categories, and each category holds toolbar items. The subclasses differ mainly in the component
 * type their constructors set. DataSouceBindingView adds a data item path and a title, and
 * resolves that path against the enclosing page's data context on every read. A subclass
 * constructor runs after its base constructor, so the Type set by the most derived constructor is
 * the one kept.
 */
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 页面视图: 带工具栏的组件
    /// </summary>
    public interface IBaseView : IBaseComponent
    {
        MetadataList<IToolbarCategoryInfo> Toolbar { get; }
    }

    public class BaseView : BaseComponent, IBaseView
    {
        /// <summary>
        /// Created once in the constructor, with this view as owner and the name "Toolbar". There
        /// is no setter, so callers change the toolbar's contents but never the list instance.
        /// </summary>
        private readonly MetadataList<IToolbarCategoryInfo> _toolbar;

        public BaseView()
        {
            _toolbar = new MetadataList<IToolbarCategoryInfo>(this, "Toolbar");
        }

        public MetadataList<IToolbarCategoryInfo> Toolbar
        {
            get { return _toolbar; }
        }
    }

    /// <summary>
    /// 绑定到页面数据项的视图; DataSource 为数据项路径(如 master.detail)
    /// </summary>
    public class DataSouceBindingView : BaseView
    {
        private string _dataSource;
        private IMultilingualField _title;

        public DataSouceBindingView()
        {
            // Title starts as a new MultilingualField created through Adopt, so a new view has a
            // non-null title until a caller assigns another.
            _title = Adopt(new MultilingualField(), "Title");
        }

        public string DataSource
        {
            get { return _dataSource; }
            set { SetValue(ref _dataSource, value); }
        }

        public IMultilingualField Title
        {
            get { return _title; }
            set { SetValue(ref _title, value); }
        }

        /// <summary>
        /// DataSource 所指的页面数据项, 找不到时为 null
        /// </summary>
        [XmlIgnore]
        public IDataItem DataSourceObject
        {
            // Computed on each read and never stored: GetParent<IPageInfo>() supplies the page,
            // and DataItem.Find yields null when there is no page, when DataSource is null or
            // empty, or when a path segment does not resolve.
            get { return DataItem.Find(this.GetParent<IPageInfo>(), _dataSource); }
        }
    }

    /// <summary>
    /// 自定义视图
    /// </summary>
    public class CustomViewInfo : BaseView
    {
        public CustomViewInfo()
        {
            Type = ComponentType.CustomView;
        }
    }

    /// <summary>
    /// 图表视图: 没有专门的编辑器, 按自定义视图编辑(基本信息与工具栏)
    /// </summary>
    public class ChartViewInfo : CustomViewInfo
    {
        public ChartViewInfo()
        {
            // The CustomViewInfo constructor runs first and sets CustomView, then this assignment
            // replaces it, so a chart view reports ChartView.
            Type = ComponentType.ChartView;
        }
    }

    /// <summary>
    /// 工具栏视图
    /// </summary>
    public class ToolbarViewInfo : BaseView
    {
        public ToolbarViewInfo()
        {
            Type = ComponentType.ToolbarView;
        }
    }

    /// <summary>
    /// 工具栏分组
    /// </summary>
    public interface IToolbarCategoryInfo : IMetadataObject, IInheritSupport
    {
        CategoryType Type { get; set; }
        MetadataList<IToolbarItemInfo> Items { get; }
    }

    public class ToolbarCategoryInfo : AbstractMetadataObject, IToolbarCategoryInfo
    {
        private CategoryType _type;
        private bool _isInherited;
        private readonly MetadataList<IToolbarItemInfo> _items;

        public ToolbarCategoryInfo()
        {
            _items = new MetadataList<IToolbarItemInfo>(this, "Items");
        }

        public CategoryType Type
        {
            get { return _type; }
            set { SetValue(ref _type, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        public MetadataList<IToolbarItemInfo> Items
        {
            get { return _items; }
        }
    }

    /// <summary>
    /// 工具栏项
    /// </summary>
    public interface IToolbarItemInfo : IBaseComponent, IOrderComponent
    {
    }

    public class ToolbarItemInfo : BaseComponent, IToolbarItemInfo
    {
        /// <summary>
        /// Ordering key required by IOrderComponent; it is 0 for a new item until set.
        /// </summary>
        private int _order;

        public int Order
        {
            get { return _order; }
            set { SetValue(ref _order, value); }
        }
    }
}
