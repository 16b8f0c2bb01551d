/*
 * Describes a hyperlink: whether Url is a page model or an address, the window to open it in, the
 * popup page size and its list of parameters.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 链接打开的目标窗口
    /// </summary>
    public enum Target
    {
        /// <summary>
        /// The names match the HTML target keywords. HyperlinkInfo.Target is a string, so it is not
        /// limited to these values.
        /// </summary>
        _blank, _self, _parent, _top
    }

    /// <summary>
    /// 超链接: 页面模型或网址, 打开目标, 弹出页大小与参数
    /// </summary>
    public interface IHyperlinkInfo : IOwnerAware
    {
        UrlType UrlType { get; set; }
        string Url { get; set; }
        string Target { get; set; }
        int PageWidth { get; set; }
        int PageHeight { get; set; }
        MetadataList<IParameterInfo> Params { get; }
    }

    public class HyperlinkInfo : Listener.ValueChangeNotifier, IHyperlinkInfo
    {
        private UrlType _urlType;
        private string _url;
        private string _target;
        /// <summary>
        /// Width and height both default to 0 when not set.
        /// </summary>
        private int _pageWidth;
        private int _pageHeight;
        private readonly MetadataList<IParameterInfo> _params;

        public HyperlinkInfo()
        {
            // The parameter list is created once with the hyperlink as owner and the name
            // "Params". The property has no setter.
            _params = new MetadataList<IParameterInfo>(this, "Params");
        }

        public UrlType UrlType
        {
            get { return _urlType; }
            set { SetValue(ref _urlType, value); }
        }

        public string Url
        {
            get { return _url; }
            set { SetValue(ref _url, value); }
        }

        public string Target
        {
            get { return _target; }
            set { SetValue(ref _target, value); }
        }

        public int PageWidth
        {
            get { return _pageWidth; }
            set { SetValue(ref _pageWidth, value); }
        }

        public int PageHeight
        {
            get { return _pageHeight; }
            set { SetValue(ref _pageHeight, value); }
        }

        public MetadataList<IParameterInfo> Params { get { return _params; } }
    }
}
