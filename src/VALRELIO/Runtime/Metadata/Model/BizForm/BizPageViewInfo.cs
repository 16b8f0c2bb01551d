/*
 * Wraps the views of a page for the business-form model. Each wrapper keeps the page view it
 * stands for and its BizPageInfo, and reads and writes view settings straight through the view's
 * component properties, so the wrapper stores nothing itself. Create chooses the wrapper class
 * from the view's type. Tab views wrap their TabInfo tabs, and each tab resolves its referenced
 * view by name on demand. Toolbar categories are wrapped separately, mapping their type and stored
 * alignment to the business enums.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务界面中的视图: 封装页面的一个视图, 标题为视图的标题(没有时为别名)
    /// </summary>
    public interface IBizPageViewInfo : IValueChangeNotifier, IOwnerAware
    {
        IBaseView TargetView { get; }
        BizPageInfo BizPage { get; }
        MultilingualField Text { get; }
    }

    public interface IBizGridViewInfo : IBizPageViewInfo
    {
        /// <summary>表格绑定的数据项名称</summary>
        string DataSourceName { get; }
    }

    public interface IBizToolbarViewInfo : IBizPageViewInfo
    {
    }

    public interface IBizTabViewInfo : IBizPageViewInfo
    {
        NoKeyNotifierList<IBizTabInfo> Tabs { get; }
    }

    /// <summary>
    /// 页签: 引用页面中的一个视图(按名称)
    /// </summary>
    public interface IBizTabInfo : IValueChangeNotifier, IOwnerAware
    {
        TabInfo TargetTab { get; }
        string RefView { get; }
        IBizPageViewInfo BizRefView { get; }
    }

    /// <summary>
    /// 工具栏分组的种类: 普通、分页、命令
    /// </summary>
    public enum BizToolbarCategoryType
    {
        Normal,
        Page,
        Command
    }

    public enum BizToolbarAlignType
    {
        Left,
        Center,
        Right
    }

    public interface IBizToolbarCategoryInfo
    {
        IToolbarCategoryInfo TargetCategory { get; }
        string Name { get; }
        MultilingualField Text { get; }
    }

    public interface IBizGridColumnInfo
    {
        IGridColumnInfo TargetGridColumn { get; }
    }

    public class BizPageViewInfo : ValueChangeNotifier, IBizPageViewInfo
    {
        private readonly BizPageInfo _bizPage;
        /// <summary>
        /// Held by reference and never replaced; every property of this wrapper reads or writes
        /// this view.
        /// </summary>
        private readonly IBaseView _targetView;

        public BizPageViewInfo(BizPageInfo bizPage, IBaseView targetView)
        {
            _bizPage = bizPage;
            _targetView = targetView;
        }

        public IBaseView TargetView { get { return _targetView; } }

        public BizPageInfo BizPage { get { return _bizPage; } }

        public string Name { get { return _targetView.Name; } }

        public MultilingualField Text
        {
            get
            {
                // Only data-bound views and tab views carry a Title; for any other view, title
                // stays null.
                IMultilingualField title = _targetView is DataSouceBindingView ? ((DataSouceBindingView)_targetView).Title
                    : _targetView is TabViewInfo ? ((TabViewInfo)_targetView).Title : null;
                // An empty title with no values also falls back to Alias. Whichever is chosen is
                // cast to the concrete MultilingualField.
                return (MultilingualField)(title != null && title.Values.Count > 0 ? title : _targetView.Alias);
            }
        }

        /// <summary>
        /// 大小、是否自动大小和只读存于视图的组件属性
        /// </summary>
        public int Width { get { return GetInt("Width"); } set { SetProperty("Width", value); } }
        public int Height { get { return GetInt("Height"); } set { SetProperty("Height", value); } }
        public bool AutoWidth { get { return GetBool("AutoWidth"); } set { SetProperty("AutoWidth", value); } }
        public bool AutoHeight { get { return GetBool("AutoHeight"); } set { SetProperty("AutoHeight", value); } }
        public bool ReadOnly { get { return GetBool("ReadOnly"); } set { SetProperty("ReadOnly", value); } }

        protected int GetInt(string name)
        {
            object value = _targetView.Properties.Contains(name) ? _targetView.Properties[name].Value : null;
            // A missing property or null value reads as 0; other values go through
            // Convert.ToInt32.
            return value == null ? 0 : Convert.ToInt32(value);
        }

        protected bool GetBool(string name)
        {
            object value = _targetView.Properties.Contains(name) ? _targetView.Properties[name].Value : null;
            // A missing or null value reads as false; a stored string true converts through
            // Convert.ToBoolean.
            return value != null && Convert.ToBoolean(value);
        }

        protected void SetProperty(string name, object value)
        {
            // All setters here and in derived classes route through this, so the value lands on
            // the target view's component property.
            _targetView.Properties[name].Value = value;
        }

        /// <summary>
        /// 按视图的种类封装: 表格、工具栏、页签、窗体, 其余为一般视图
        /// </summary>
        public static IBizPageViewInfo Create(BizPageInfo bizPage, IBaseView view)
        {
            // Checks run in this order, so a view matching more than one interface gets the first
            // wrapper; a grid that is also a tab view becomes BizGridViewInfo. Window views get
            // BizWindowView here too, though InitPageViews builds those directly.
            if (view is IGridViewInfo) return new BizGridViewInfo(bizPage, view);
            if (view is ToolbarViewInfo) return new BizToolbarViewInfo(bizPage, view);
            if (view is ITabViewInfo) return new BizTabViewInfo(bizPage, view);
            if (view is IWindowViewInfo) return new BizWindowView(bizPage, view);
            return new BizPageViewInfo(bizPage, view);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class BizGridViewInfo : BizPageViewInfo, IBizGridViewInfo
    {
        public BizGridViewInfo(BizPageInfo bizPage, IBaseView targetView)
            : base(bizPage, targetView)
        {
        }

        public string DataSourceName
        {
            // Casts TargetView to DataSouceBindingView, so the wrapped grid view must be that
            // class; the value is the view's DataSource.
            get { return ((DataSouceBindingView)TargetView).DataSource; }
        }

        public bool ShowRowNumber { get { return GetBool("ShowRowNumber"); } set { SetProperty("ShowRowNumber", value); } }
        public bool AllowMultiRowSelect { get { return GetBool("AllowMultiRowSelect"); } set { SetProperty("AllowMultiRowSelect", value); } }
        public bool ShowFootRow { get { return GetBool("ShowFootRow"); } set { SetProperty("ShowFootRow", value); } }
    }

    public class BizToolbarViewInfo : BizPageViewInfo, IBizToolbarViewInfo
    {
        public BizToolbarViewInfo(BizPageInfo bizPage, IBaseView targetView)
            : base(bizPage, targetView)
        {
        }
    }

    public class BizTabViewInfo : BizPageViewInfo, IBizTabViewInfo
    {
        private readonly NoKeyNotifierList<IBizTabInfo> _tabs;

        public BizTabViewInfo(BizPageInfo bizPage, IBaseView targetView)
            : base(bizPage, targetView)
        {
            // Created with this view and the name Tabs; BizRefView on each tab looks for an
            // IBizTabViewInfo parent.
            _tabs = new NoKeyNotifierList<IBizTabInfo>(this, "Tabs");
            // Only tabs of the concrete TabInfo type are wrapped, in their original order. The
            // list is filled once here and does not follow later changes to the view's tabs.
            foreach (TabInfo tab in ((ITabViewInfo)targetView).Tabs.OfType<TabInfo>())
                _tabs.Add(new BizTabInfo(tab));
        }

        public NoKeyNotifierList<IBizTabInfo> Tabs { get { return _tabs; } }
    }

    public class BizTabInfo : ValueChangeNotifier, IBizTabInfo
    {
        private readonly TabInfo _targetTab;

        public BizTabInfo(TabInfo targetTab)
        {
            _targetTab = targetTab;
        }

        public TabInfo TargetTab { get { return _targetTab; } }

        public string RefView { get { return _targetTab.ViewRef; } }

        /// <summary>
        /// 页签引用的视图, 从所属页签视图的页面中按名称找; 找不到时为 null
        /// </summary>
        public IBizPageViewInfo BizRefView
        {
            get
            {
                var tabView = this.GetParent<IBizTabViewInfo>();
                var page = tabView == null ? null : tabView.BizPage;
                // Searches all views of the page, including those InitPageViews left out of Views
                // because a tab refers to them; the first view with a matching name wins.
                var view = page == null || page.TargetPage == null ? null : page.TargetPage.Views.FirstOrDefault(v => v.Name == RefView);
                // A new wrapper is built on every read, so two reads return different objects for
                // the same view.
                return view == null ? null : BizPageViewInfo.Create(page, view);
            }
        }
    }

    /// <summary>
    /// 弹出窗体
    /// </summary>
    public class BizWindowView : BizPageViewInfo
    {
        /// <summary>
        /// Adds no members; the separate type marks window views, which BizPageInfo keeps in
        /// WindowViews.
        /// </summary>
        public BizWindowView(BizPageInfo bizPage, IBaseView targetView)
            : base(bizPage, targetView)
        {
        }

    }

    /// <summary>
    /// Not a change notifier: reads and writes go straight to the wrapped ToolbarCategoryInfo.
    /// </summary>
    public class BizToolbarCategoryInfo : IBizToolbarCategoryInfo
    {
        private readonly ToolbarCategoryInfo _targetCategory;

        public BizToolbarCategoryInfo(ToolbarCategoryInfo targetCategory)
        {
            _targetCategory = targetCategory;
        }

        public IToolbarCategoryInfo TargetCategory { get { return _targetCategory; } }

        public string Name { get { return _targetCategory.Name; } set { _targetCategory.Name = value; } }

        public MultilingualField Text { get { return (MultilingualField)_targetCategory.Alias; } }

        /// <summary>
        /// 分组种类, 即目标分组的类型(分页为 Paging, 其余非命令的为普通)
        /// </summary>
        public BizToolbarCategoryType CategoryType
        {
            // Paging maps to Page and Command to Command; every other category type reads as
            // Normal. Setting Normal writes CategoryType.Normal, so any such other type is
            // replaced when Normal is assigned.
            get { return _targetCategory.Type == UI.CategoryType.Paging ? BizToolbarCategoryType.Page : _targetCategory.Type == UI.CategoryType.Command ? BizToolbarCategoryType.Command : BizToolbarCategoryType.Normal; }
            set { _targetCategory.Type = value == BizToolbarCategoryType.Page ? UI.CategoryType.Paging : value == BizToolbarCategoryType.Command ? UI.CategoryType.Command : UI.CategoryType.Normal; }
        }

        /// <summary>
        /// 按钮对齐, 存于目标分组的扩展数据 AlignType
        /// </summary>
        public BizToolbarAlignType AlignType
        {
            get
            {
                BizToolbarAlignType value;
                // Missing or unparsable text reads as Left. Enum.TryParse is case-sensitive here
                // and also accepts a number, so 2 reads as Right.
                return Enum.TryParse(_targetCategory.ExtData.GetValue("AlignType"), out value) ? value : BizToolbarAlignType.Left;
            }
            // Stored as the enum name, for example Right.
            set { _targetCategory.ExtData.SetValue("AlignType", value.ToString()); }
        }
    }
}
