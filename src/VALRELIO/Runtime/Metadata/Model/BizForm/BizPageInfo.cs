/*
 * Models the pages of a business form. BizPageInfo stores the full name of a page and resolves it
 * through the form's engine on every read. It exposes page settings by reading and writing the
 * page's component properties and extension data. Its Views and WindowViews wrappers are built on
 * first read by InitPageViews. BizCustomPageInfo is a page opened by Url; it owns its own
 * ParamsInfo and names itself after its form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务表单中的界面: 数据界面(封装一个页面)或自定义界面
    /// </summary>
    public interface IBizPageBaseInfo : IValueChangeNotifier, IOwnerAware
    {
        string Name { get; }
        IMultilingualField Alias { get; }
        string FullName { get; }
        /// <summary>界面的输入、输出参数</summary>
        ParamsInfo Params { get; }
    }

    /// <summary>
    /// 数据界面: 封装一个页面元数据
    /// </summary>
    public interface IBizPageInfo : IBizPageBaseInfo, IBizMetadataWrapper
    {
        string TargetPageName { get; }
        IPageInfo TargetPage { get; }
        IBizFormInfo BizForm { get; }
    }

    public class BizPageInfo : ValueChangeNotifier, IBizPageInfo
    {
        private readonly IBizFormInfo _bizForm;
        private string _targetPageName;
        private readonly NoKeyNotifierList<IBizPageViewInfo> _views = new NoKeyNotifierList<IBizPageViewInfo>();
        private readonly NoKeyNotifierList<IBizPageViewInfo> _windowViews = new NoKeyNotifierList<IBizPageViewInfo>();
        /// <summary>
        /// Set by InitPageViews. Once true, Views and WindowViews return their cached lists even if
        /// the target page changes later, until InitPageViews is called again.
        /// </summary>
        private bool _viewsInitialized;

        public BizPageInfo()
        {
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one. BizForm uses the form given
        /// here before looking through the owner chain.
        /// </summary>
        public BizPageInfo(IBizFormInfo bizForm, string targetPageName)
        {
            _bizForm = bizForm;
            _targetPageName = targetPageName;
        }

        public string TargetPageName
        {
            get { return _targetPageName; }
            set { SetValue(ref _targetPageName, value); }
        }

        [XmlIgnore]
        public IBizFormInfo BizForm
        {
            get { return _bizForm ?? this.GetParent<IBizFormInfo>(); }
        }

        [XmlIgnore]
        public IPageInfo TargetPage
        {
            get
            {
                var form = BizForm;
                return string.IsNullOrEmpty(_targetPageName) || form == null || form.Engine == null
                    ? null : form.Engine.TryGetObject<IPageInfo>(_targetPageName);
            }
        }

        [XmlIgnore]
        public string Name
        {
            get
            {
                var page = TargetPage;
                if (page != null) return page.Name;
                // When the page does not resolve, the name falls back to the text after the last
                // dot of the stored name, or the whole name when there is no dot.
                return _targetPageName == null ? null : _targetPageName.Substring(_targetPageName.LastIndexOf('.') + 1);
            }
        }

        [XmlIgnore]
        public MultilingualField Alias
        {
            get
            {
                var page = TargetPage;
                // The page's alias is cast to the concrete MultilingualField. With no page, a
                // fresh field is returned and edits to it are not kept.
                return page == null ? new MultilingualField() : (MultilingualField)page.Alias;
            }
        }

        /// <summary>
        /// The explicit implementation lets the public property expose the concrete type while
        /// still meeting the interface.
        /// </summary>
        IMultilingualField IBizPageBaseInfo.Alias
        {
            get { return Alias; }
        }

        /// <summary>
        /// 页面上直接显示的视图(不含页签和弹出窗体引用的视图)
        /// </summary>
        [XmlIgnore]
        public NoKeyNotifierList<IBizPageViewInfo> Views
        {
            get
            {
                if (!_viewsInitialized) InitPageViews();
                return _views;
            }
        }

        /// <summary>
        /// 页面的弹出窗体
        /// </summary>
        [XmlIgnore]
        public NoKeyNotifierList<IBizPageViewInfo> WindowViews
        {
            get
            {
                if (!_viewsInitialized) InitPageViews();
                return _windowViews;
            }
        }

        /// <summary>
        /// 按目标页面的视图重建 Views 和 WindowViews
        /// </summary>
        public void InitPageViews()
        {
            _viewsInitialized = true;
            _views.BeginPauseEvent();
            _windowViews.BeginPauseEvent();
            // Both lists are cleared on every call, so calling this again rebuilds them from the
            // page's current views.
            _views.Clear();
            _windowViews.Clear();
            var page = TargetPage;
            if (page != null)
            {
                // Collects the view names that a tab points to by ViewRef or that a window view
                // names in ViewName, dropping empty names. Those views are reached through their
                // tab or window, so they are left out of Views.
                var referenced = new HashSet<string>(page.Views.OfType<ITabViewInfo>().SelectMany(t => t.Tabs.Select(tab => tab.ViewRef))
                    .Concat(page.Views.OfType<IWindowViewInfo>().Select(w => w.ViewName)).Where(n => !string.IsNullOrEmpty(n)));
                foreach (IBaseView view in page.Views)
                {
                    // Window views always go to WindowViews, even when their own name is
                    // referenced; other views go to Views only when unreferenced. Example: Grid1,
                    // Tab1 with a tab on Grid1, Win1 naming Form1, and Form1 give Views = {Tab1}
                    // and WindowViews = {Win1}.
                    if (view is IWindowViewInfo) _windowViews.Add(new BizWindowView(this, view));
                    else if (!referenced.Contains(view.Name)) _views.Add(BizPageViewInfo.Create(this, view));
                }
            }
            _views.EndPauseEvent();
            _windowViews.EndPauseEvent();
        }

        /// <summary>
        /// 页面的宽和高, 存于目标页面的组件属性 Width/Height, 未设时为 800x600
        /// </summary>
        [XmlIgnore]
        public int PageWidth
        {
            get { return GetPageProperty("Width", 800); }
            // Writes straight to the page's Width component property, so a target page must
            // resolve.
            set { TargetPage.Properties["Width"].Value = value; }
        }

        [XmlIgnore]
        public int PageHeight
        {
            get { return GetPageProperty("Height", 600); }
            set { TargetPage.Properties["Height"].Value = value; }
        }

        /// <summary>
        /// 是否以弹出窗口打开
        /// </summary>
        [XmlIgnore]
        public bool IsPopupWindow
        {
            get { return GetPageProperty("IsPopupWindow", 0) != 0; }
            // Stores a bool. GetPageProperty turns a stored true into 1, so the getter reads it
            // back as true.
            set { TargetPage.Properties["IsPopupWindow"].Value = value; }
        }

        /// <summary>
        /// 页面主数据项的类型(实体或查询的全名)
        /// </summary>
        [XmlIgnore]
        public string DataSourceName
        {
            get
            {
                var page = TargetPage;
                var item = page == null ? null : page.DataContext.FirstOrDefault();
                // Only the first data context item counts. With none, or one without a DataType,
                // the result is null.
                return item == null || item.DataType == null ? null : item.DataType.FullTypeName;
            }
        }

        /// <summary>
        /// 明细页面的明细实体全名(目标页面的扩展数据 DetailEntityName)
        /// </summary>
        [XmlIgnore]
        public string DetailEntityName
        {
            get
            {
                var page = TargetPage;
                return page == null ? null : page.ExtData.GetValue("DetailEntityName");
            }
        }

        private int GetPageProperty(string name, int defaultValue)
        {
            var page = TargetPage;
            object value = page == null || !page.Properties.Contains(name) ? null : page.Properties[name].Value;
            // A missing property or null value gives the default. A bool becomes 1 or 0, and
            // anything else goes through Convert.ToInt32, so a stored string 1024 yields 1024.
            return value == null ? defaultValue : value is bool ? ((bool)value ? 1 : 0) : Convert.ToInt32(value);
        }

        [XmlIgnore]
        public string FullName
        {
            // Unlike the custom page, this is the stored target name itself, not a name built from
            // the form.
            get { return _targetPageName; }
        }

        [XmlIgnore]
        public string[] TargetMetadataNames
        {
            get { return string.IsNullOrEmpty(_targetPageName) ? new string[0] : new[] { _targetPageName }; }
        }

        /// <summary>
        /// 目标页面的参数
        /// </summary>
        [XmlIgnore]
        public ParamsInfo Params
        {
            get
            {
                var page = TargetPage;
                // Returns a fresh empty ParamsInfo when the page does not resolve, so changes to
                // it are not kept.
                return page == null ? new ParamsInfo() : page.Params;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 自定义界面: 以地址打开的界面, 不对应页面元数据
    /// </summary>
    public interface IBizCustomPageInfo : IBizPageBaseInfo
    {
        string Url { get; set; }
    }

    public class BizCustomPageInfo : AbstractMetadataObject, IBizCustomPageInfo
    {
        private string _url;
        private ParamsInfo _params;

        public BizCustomPageInfo()
        {
            _params = Adopt(new ParamsInfo(), "Params");
        }

        /// <summary>
        /// 地址的参数
        /// </summary>
        public ParamsInfo Params
        {
            get { return _params; }
            set { SetValue(ref _params, value); }
        }

        public string Url
        {
            get { return _url; }
            set { SetValue(ref _url, value); }
        }

        /// <summary>
        /// 全名: 业务表单全名.界面名称
        /// </summary>
        [XmlIgnore]
        public string FullName
        {
            get
            {
                var form = this.GetParent<IBizFormInfo>();
                // Example: a form with FullName Sales.OrderForm and a page named Print give
                // Sales.OrderForm.Print. With no parent form, the bare Name is used.
                return form == null ? Name : form.FullName + "." + Name;
            }
        }
    }
}
