using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.UI;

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

    public partial class BizPageInfo : ValueChangeNotifier, IBizPageInfo
    {
        private readonly IBizFormInfo _bizForm;
        private string _targetPageName;

        public BizPageInfo()
        {
        }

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
                return _targetPageName == null ? null : _targetPageName.Substring(_targetPageName.LastIndexOf('.') + 1);
            }
        }

        [XmlIgnore]
        public IMultilingualField Alias
        {
            get
            {
                var page = TargetPage;
                return page == null ? new MultilingualField() : page.Alias;
            }
        }

        [XmlIgnore]
        public string FullName
        {
            get { return _targetPageName; }
        }

        [XmlIgnore]
        public string[] TargetMetadataNames
        {
            get { return string.IsNullOrEmpty(_targetPageName) ? new string[0] : new[] { _targetPageName }; }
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
                return form == null ? Name : form.FullName + "." + Name;
            }
        }
    }
}
