/*
 * Describes tabbed views: a TabViewInfo owns a multilingual title and a list of tabs. Each TabInfo
 * points at one view of the page by name through ViewRef and can be hidden or disabled.
 * Constructors fix the component type and create the owned title and list.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.TabView
{
    public enum TabPosition
    {
        /// <summary>
        /// TOP and BOTTOM are aliases with the same values as Top and Bottom, so either spelling
        /// parses to the same position.
        /// </summary>
        Top, Bottom, TOP = Top, BOTTOM = Bottom
    }

    /// <summary>
    /// 选项卡视图: 各页引用页面的一个视图(ViewRef)
    /// </summary>
    public interface ITabViewInfo : IBaseView
    {
        MetadataList<ITabInfo> Tabs { get; }
    }

    public class TabViewInfo : BaseView, ITabViewInfo
    {
        private IMultilingualField _title;
        private readonly MetadataList<ITabInfo> _tabs;

        public TabViewInfo()
        {
            Type = ComponentType.TabControlView;
            _title = Adopt(new MultilingualField(), "Title");
            _tabs = new MetadataList<ITabInfo>(this, "Tabs");
        }

        public IMultilingualField Title
        {
            get { return _title; }
            set { SetValue(ref _title, value); }
        }

        public MetadataList<ITabInfo> Tabs { get { return _tabs; } }
    }

    public interface ITabInfo : IBaseComponent
    {
        string ViewRef { get; set; }
        bool Hidden { get; set; }
    }

    public class TabInfo : BaseComponent, ITabInfo
    {
        private string _viewRef;
        private bool _hidden;
        /// <summary>
        /// Disabled exists only on the class, so code holding an ITabInfo cannot read it without a
        /// cast.
        /// </summary>
        private bool _disabled;

        public string ViewRef
        {
            get { return _viewRef; }
            set { SetValue(ref _viewRef, value); }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { SetValue(ref _hidden, value); }
        }

        public bool Disabled
        {
            get { return _disabled; }
            set { SetValue(ref _disabled, value); }
        }
    }
}
