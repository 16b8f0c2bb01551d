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
                IMultilingualField title = _targetView is DataSouceBindingView ? ((DataSouceBindingView)_targetView).Title
                    : _targetView is TabViewInfo ? ((TabViewInfo)_targetView).Title : null;
                return (MultilingualField)(title != null && title.Values.Count > 0 ? title : _targetView.Alias);
            }
        }

        /// <summary>
        /// 按视图的种类封装: 表格、工具栏、页签、窗体, 其余为一般视图
        /// </summary>
        public static IBizPageViewInfo Create(BizPageInfo bizPage, IBaseView view)
        {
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
            get { return ((DataSouceBindingView)TargetView).DataSource; }
        }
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
            _tabs = new NoKeyNotifierList<IBizTabInfo>(this, "Tabs");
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
                var view = page == null || page.TargetPage == null ? null : page.TargetPage.Views.FirstOrDefault(v => v.Name == RefView);
                return view == null ? null : BizPageViewInfo.Create(page, view);
            }
        }
    }

    /// <summary>
    /// 弹出窗体: 大小和是否自动大小存于视图的组件属性
    /// </summary>
    public class BizWindowView : BizPageViewInfo
    {
        public BizWindowView(BizPageInfo bizPage, IBaseView targetView)
            : base(bizPage, targetView)
        {
        }

        public int Width { get { return GetInt("Width"); } set { TargetView.Properties["Width"].Value = value; } }
        public int Height { get { return GetInt("Height"); } set { TargetView.Properties["Height"].Value = value; } }
        public bool AutoWidth { get { return Convert.ToBoolean(TargetView.Properties["AutoWidth"].Value); } set { TargetView.Properties["AutoWidth"].Value = value; } }
        public bool AutoHeight { get { return Convert.ToBoolean(TargetView.Properties["AutoHeight"].Value); } set { TargetView.Properties["AutoHeight"].Value = value; } }

        private int GetInt(string name)
        {
            return Convert.ToInt32(TargetView.Properties[name].Value);
        }
    }

    public class BizToolbarCategoryInfo : IBizToolbarCategoryInfo
    {
        private readonly ToolbarCategoryInfo _targetCategory;

        public BizToolbarCategoryInfo(ToolbarCategoryInfo targetCategory)
        {
            _targetCategory = targetCategory;
        }

        public IToolbarCategoryInfo TargetCategory { get { return _targetCategory; } }

        public string Name { get { return _targetCategory.Name; } }

        public MultilingualField Text { get { return (MultilingualField)_targetCategory.Alias; } }
    }
}
