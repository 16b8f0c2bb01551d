/*
 * Describes grid views bound to a page data item. The view owns ordered columns and a multi-row
 * header whose rows hold spanned title cells. Each column binds a field by Path and carries its
 * display type, width, alignment, lock and hidden flags, an optional script renderer and an editor
 * field. QueryViewInfo reuses the entity view's categories for its condition fields and looks up
 * its query plan by name in the enclosing page on each read. FunctionInfo and FontInfo are small
 * value holders whose setters go through SetValue.
 */
using System.Linq;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 表格视图: 列与多行表头
    /// </summary>
    public interface IGridViewInfo : IBaseView
    {
        MetadataList<IGridColumnInfo> Columns { get; }
        IDataItem DataSourceObject { get; }
    }

    public class GridViewInfo : DataSouceBindingView, IGridViewInfo
    {
        private readonly MetadataList<IGridColumnInfo> _columns;
        private readonly NoKeyNotifierList<HeaderRowInfo> _header;

        public GridViewInfo()
        {
            Type = ComponentType.GridView;
            _columns = new MetadataList<IGridColumnInfo>(this, "Columns");
            // Both lists are created once with this view as owner and are never replaced, since
            // neither property has a setter.
            _header = new NoKeyNotifierList<HeaderRowInfo>(this, "Header");
        }

        public MetadataList<IGridColumnInfo> Columns { get { return _columns; } }

        /// <summary>
        /// 表头各行, 每行为若干跨行跨列的标题
        /// </summary>
        public NoKeyNotifierList<HeaderRowInfo> Header { get { return _header; } }
    }

    /// <summary>
    /// Each header row is itself a list of header cells. Example: a first row with Name (RowSpan 2)
    /// and Address (ColSpan 2), above a second row with City and Street, gives a two-level header
    /// over three columns.
    /// </summary>
    public class HeaderRowInfo : NoKeyNotifierList<HeaderColumnInfo>
    {
        /// <summary>
        /// This public parameterless constructor is the kind XmlSerializer requires for any type it
        /// creates. It leaves Owner unset.
        /// </summary>
        public HeaderRowInfo()
        {
        }

        /// <summary>
        /// 属于给定表头(行集合)的行
        /// </summary>
        public HeaderRowInfo(IOwnerAware header)
        {
            // Links the row to the header collection passed in. No list name is given here, unlike
            // the (owner, name) constructions of the other lists.
            Owner = header;
        }
    }

    public class HeaderColumnInfo : Listener.ValueChangeNotifier
    {
        private IMultilingualField _text;
        /// <summary>
        /// Both spans start at 1, so an untouched cell covers one row and one column.
        /// </summary>
        private int _rowSpan = 1;
        private int _colSpan = 1;

        public HeaderColumnInfo()
        {
            // The cell text starts as a new MultilingualField created through Adopt, so Text is
            // non-null until replaced.
            _text = Adopt(new MultilingualField(), "Text");
        }

        public IMultilingualField Text
        {
            get { return _text; }
            set { SetValue(ref _text, value); }
        }

        public int RowSpan
        {
            get { return _rowSpan; }
            set { SetValue(ref _rowSpan, value); }
        }

        public int ColSpan
        {
            get { return _colSpan; }
            set { SetValue(ref _colSpan, value); }
        }
    }

    /// <summary>
    /// 表格列: 绑定字段(Path), 列类型, 宽度, 对齐, 渲染函数与编辑器
    /// </summary>
    public interface IGridColumnInfo : IBaseField, IOrderComponent
    {
        GridColumnType ColumnType { get; set; }
        int Width { get; set; }
        AlignType Align { get; set; }
        bool Locked { get; set; }
        bool Hidden { get; set; }
        FunctionInfo Renderer { get; set; }
        IBaseField Editor { get; set; }
    }

    public class GridColumnInfo : BaseField, IGridColumnInfo
    {
        private GridColumnType _columnType;
        /// <summary>
        /// Width and Order default to 0 and Align defaults to Left. ColumnType defaults to
        /// TextColumn, the first GridColumnType member.
        /// </summary>
        private int _width;
        private AlignType _align;
        private bool _locked;
        private bool _hidden;
        /// <summary>
        /// ReadOnly and RenderHandler exist on this class only, so callers holding an
        /// IGridColumnInfo cannot reach them without a cast.
        /// </summary>
        private bool _readOnly;
        private int _order;
        private FunctionInfo _renderer;
        /// <summary>
        /// Holds only a function name, whereas Renderer holds a FunctionInfo with both name and
        /// body. Nothing here stops both from being set on one column.
        /// </summary>
        private string _renderHandler;
        /// <summary>
        /// The editor may be any IBaseField, and it is null until one is assigned.
        /// </summary>
        private IBaseField _editor;

        public GridColumnType ColumnType
        {
            get { return _columnType; }
            set { SetValue(ref _columnType, value); }
        }

        public int Width
        {
            get { return _width; }
            set { SetValue(ref _width, value); }
        }

        public AlignType Align
        {
            get { return _align; }
            set { SetValue(ref _align, value); }
        }

        public bool Locked
        {
            get { return _locked; }
            set { SetValue(ref _locked, value); }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { SetValue(ref _hidden, value); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { SetValue(ref _readOnly, value); }
        }

        public int Order
        {
            get { return _order; }
            set { SetValue(ref _order, value); }
        }

        public FunctionInfo Renderer
        {
            get { return _renderer; }
            set { SetValue(ref _renderer, value); }
        }

        /// <summary>
        /// 渲染函数名
        /// </summary>
        public string RenderHandler
        {
            get { return _renderHandler; }
            set { SetValue(ref _renderHandler, value); }
        }

        public IBaseField Editor
        {
            get { return _editor; }
            set { SetValue(ref _editor, value); }
        }
    }

    /// <summary>
    /// 脚本函数: 函数名与函数体(用于渲染、格式化)
    /// </summary>
    public class FunctionInfo : Listener.ValueChangeNotifier
    {
        private string _name;
        private string _body;

        public string Name
        {
            get { return _name; }
            set { SetValue(ref _name, value); }
        }

        public string Body
        {
            get { return _body; }
            set { SetValue(ref _body, value); }
        }
    }

    /// <summary>
    /// 字体设置
    /// </summary>
    public class FontInfo : Listener.ValueChangeNotifier
    {
        private string _family;
        /// <summary>
        /// Size is a float and stays 0 until set. Color is kept as a string, and no format is
        /// checked here.
        /// </summary>
        private float _size;
        private bool _bold;
        private bool _italic;
        private string _color;

        public string Family
        {
            get { return _family; }
            set { SetValue(ref _family, value); }
        }

        public float Size
        {
            get { return _size; }
            set { SetValue(ref _size, value); }
        }

        public bool Bold
        {
            get { return _bold; }
            set { SetValue(ref _bold, value); }
        }

        public bool Italic
        {
            get { return _italic; }
            set { SetValue(ref _italic, value); }
        }

        public string Color
        {
            get { return _color; }
            set { SetValue(ref _color, value); }
        }
    }

    /// <summary>
    /// 查询视图: 按查询方案(QueryPlanName)给出查询条件字段
    /// </summary>
    public interface IQueryViewInfo : IBaseView
    {
        string QueryPlanName { get; set; }
        IQueryPlan QueryPlan { get; }
        MetadataList<IEntityCategoryInfo> Categories { get; }
    }

    /// <summary>
    /// 查询视图的条件字段按实体视图的分组排列(其字段绑定页即实体视图的)
    /// </summary>
    public class QueryViewInfo : EntityViewInfo, IQueryViewInfo
    {
        private string _queryPlanName;

        public QueryViewInfo()
        {
            // Replaces the EntityView type set by the EntityViewInfo constructor, which runs
            // first. Categories and the data-source binding come from that base unchanged.
            Type = ComponentType.QueryView;
        }

        public string QueryPlanName
        {
            get { return _queryPlanName; }
            set { SetValue(ref _queryPlanName, value); }
        }

        [XmlIgnore]
        public IQueryPlan QueryPlan
        {
            get
            {
                // Resolved on every read through the page returned by GetParent<IPageInfo>(), and
                // null when there is no such page. [XmlIgnore] keeps this derived value out of the
                // serialized form, so the plan's name is what gets stored.
                var page = this.GetParent<IPageInfo>();
                return page == null ? null : page.QueryPlans[_queryPlanName];
            }
        }
    }
}
