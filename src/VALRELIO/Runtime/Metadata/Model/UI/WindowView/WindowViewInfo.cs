/*
 * Two views that place other views. WindowViewInfo names one view of the page by string, while
 * ContainerViewInfo owns its child views in a list and a LayoutInfo created in its constructor.
 * Each constructor fixes the component type.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.WindowView
{
    /// <summary>
    /// 窗口视图: 以弹出窗口显示页面的一个视图(ViewName)
    /// </summary>
    public interface IWindowViewInfo : IBaseView
    {
        string ViewName { get; set; }
    }

    public class WindowViewInfo : BaseView, IWindowViewInfo
    {
        /// <summary>
        /// Only a name; it is not checked against the page's views here.
        /// </summary>
        private string _viewName;

        public WindowViewInfo()
        {
            Type = ComponentType.WindowView;
        }

        public string ViewName
        {
            get { return _viewName; }
            set { SetValue(ref _viewName, value); }
        }
    }

    /// <summary>
    /// 容器视图: 按自己的布局放置子视图
    /// </summary>
    public interface IContainerViewInfo : IBaseView
    {
        MetadataList<IBaseView> Views { get; }
        LayoutInfo Layout { get; set; }
    }

    public class ContainerViewInfo : BaseView, IContainerViewInfo
    {
        /// <summary>
        /// Children are held as IBaseView, so any kind of view, including another container, can be
        /// nested.
        /// </summary>
        private readonly MetadataList<IBaseView> _views;
        private LayoutInfo _layout;

        public ContainerViewInfo()
        {
            Type = ComponentType.ContainerView;
            _views = new MetadataList<IBaseView>(this, "Views");
            _layout = Adopt(new LayoutInfo(), "Layout");
        }

        public MetadataList<IBaseView> Views { get { return _views; } }

        public LayoutInfo Layout
        {
            get { return _layout; }
            set { SetValue(ref _layout, value); }
        }
    }
}
