/*
 * Describes form-style entity views. An EntityViewInfo binds to a page data item and holds
 * categories, and each category's form fields are laid out in a table described by its
 * EntityLayoutInfo. Fields bind to data by Path and place themselves by Order, RowSpan and
 * ColSpan. The constructors set the component type and create the owned lists, and the defaults
 * give a three-column layout with single-cell fields.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 实体(表单)视图: 字段按分组排列
    /// </summary>
    public interface IEntityViewInfo : IBaseView
    {
        MetadataList<IEntityCategoryInfo> Categories { get; }
        IDataItem DataSourceObject { get; }
    }

    public class EntityViewInfo : DataSouceBindingView, IEntityViewInfo
    {
        private readonly MetadataList<IEntityCategoryInfo> _categories;

        public EntityViewInfo()
        {
            // QueryViewInfo derives from this class and overwrites this value in its own
            // constructor, which runs after this one.
            Type = ComponentType.EntityView;
            _categories = new MetadataList<IEntityCategoryInfo>(this, "Categories");
        }

        public MetadataList<IEntityCategoryInfo> Categories
        {
            get { return _categories; }
        }
    }

    /// <summary>
    /// 实体视图的字段分组, 字段按 Layout 的表格排列
    /// </summary>
    public interface IEntityCategoryInfo : IMetadataObject, IInheritSupport
    {
        /// <summary>
        /// Unlike other member lists here, this list is typed to the concrete FormFieldInfo class
        /// rather than an interface.
        /// </summary>
        MetadataList<FormFieldInfo> Fields { get; }
        EntityLayoutInfo Layout { get; set; }
        FieldEditMode EditMode { get; set; }
        bool HideLabels { get; set; }
        bool ShowBorder { get; set; }
    }

    public class EntityCategoryInfo : AbstractMetadataObject, IEntityCategoryInfo
    {
        private readonly MetadataList<FormFieldInfo> _fields;
        private EntityLayoutInfo _layout;
        /// <summary>
        /// When unset, EditMode is FieldEditMode.None (0).
        /// </summary>
        private FieldEditMode _editMode;
        private bool _hideLabels;
        private bool _showBorder;
        private bool _isInherited;

        public EntityCategoryInfo()
        {
            _fields = new MetadataList<FormFieldInfo>(this, "Fields");
            // Every new category gets its own EntityLayoutInfo, so Layout is non-null until a
            // caller assigns null.
            _layout = Adopt(new EntityLayoutInfo(), "Layout");
        }

        public MetadataList<FormFieldInfo> Fields
        {
            get { return _fields; }
        }

        public EntityLayoutInfo Layout
        {
            get { return _layout; }
            set { SetValue(ref _layout, value); }
        }

        public FieldEditMode EditMode
        {
            get { return _editMode; }
            set { SetValue(ref _editMode, value); }
        }

        public bool HideLabels
        {
            get { return _hideLabels; }
            set { SetValue(ref _hideLabels, value); }
        }

        public bool ShowBorder
        {
            get { return _showBorder; }
            set { SetValue(ref _showBorder, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }
    }

    /// <summary>
    /// 分组的表格布局: 列数, 行数, 各列宽(如 "[120,200]"), 标签宽; 新分组有三列(布局表格的列数和列宽)
    /// </summary>
    public class EntityLayoutInfo : Listener.ValueChangeNotifier
    {
        /// <summary>
        /// ColCount and ColWidths are independent. The defaults agree (three columns, three widths
        /// of 100), but setting one does not update the other, so changing the column count also
        /// means rewriting ColWidths.
        /// </summary>
        private int _colCount = 3;
        private int _rowCount;
        /// <summary>
        /// A bracketed, comma-separated list with one width per column.
        /// </summary>
        private string _colWidths = "[100,100,100]";
        /// <summary>
        /// LabelWidth and RowCount default to 0, and LayoutStyle defaults to Vertical.
        /// </summary>
        private int _labelWidth;
        private LayoutStyle _layoutStyle;

        public int ColCount
        {
            get { return _colCount; }
            set { SetValue(ref _colCount, value); }
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { SetValue(ref _rowCount, value); }
        }

        public string ColWidths
        {
            get { return _colWidths; }
            set { SetValue(ref _colWidths, value); }
        }

        public int LabelWidth
        {
            get { return _labelWidth; }
            set { SetValue(ref _labelWidth, value); }
        }

        public LayoutStyle LayoutStyle
        {
            get { return _layoutStyle; }
            set { SetValue(ref _layoutStyle, value); }
        }
    }

    /// <summary>
    /// 绑定数据字段(Path)的组件
    /// </summary>
    public interface IBaseField : IBaseComponent
    {
        string Path { get; set; }
    }

    public class BaseField : BaseComponent, IBaseField
    {
        /// <summary>
        /// Path of the bound data field; null until set.
        /// </summary>
        private string _path;

        public string Path
        {
            get { return _path; }
            set { SetValue(ref _path, value); }
        }
    }

    /// <summary>
    /// 表单字段: 在分组表格中的位置(Order)与跨行跨列
    /// </summary>
    public interface IFormFieldInfo : IBaseField, IOrderComponent
    {
        bool IsInGrid { get; set; }
        int RowSpan { get; set; }
        int ColSpan { get; set; }
        bool Hidden { get; set; }
    }

    public class FormFieldInfo : BaseField, IFormFieldInfo
    {
        /// <summary>
        /// Position of the field in its category's layout table; 0 when unset.
        /// </summary>
        private int _order;
        private bool _isInGrid;
        /// <summary>
        /// Both spans start at 1, so a new field fills exactly one cell. With a ColSpan of 2 in a
        /// three-column layout, the field takes two of the three columns in its row.
        /// </summary>
        private int _rowSpan = 1;
        private int _colSpan = 1;
        private bool _hidden;

        public int Order
        {
            get { return _order; }
            set { SetValue(ref _order, value); }
        }

        public bool IsInGrid
        {
            get { return _isInGrid; }
            set { SetValue(ref _isInGrid, value); }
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

        public bool Hidden
        {
            get { return _hidden; }
            set { SetValue(ref _hidden, value); }
        }
    }
}
