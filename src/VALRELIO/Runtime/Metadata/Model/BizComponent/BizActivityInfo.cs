/*
 * Models a business activity that either opens a page or runs a service operation on a target
 * object, and builds the address used to start it. Url combines the target's full name with the
 * page state or the operation name, chosen by activity type, followed by the named parameters.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>
    /// 业务活动类型: 界面活动(打开页面)或后台活动(调用服务操作)
    /// </summary>
    public enum BizActivityType
    {
        /// <summary>
        /// UIActivity and Page are 0, the default; BackgroundActivity and Service are 1.
        /// </summary>
        UIActivity,
        Page = UIActivity,
        BackgroundActivity,
        Service = BackgroundActivity
    }

    /// <summary>
    /// 业务活动
    /// </summary>
    public interface IBizActivityInfo : IMetadataObject
    {
        BizActivityType ActivityType { get; set; }
        bool IsDefaultActivity { get; set; }
        /// <summary>目标页面或实体的全名</summary>
        string MetadataObjectName { get; set; }
        string PageState { get; set; }
        string FlowNodeType { get; set; }
        string OperationName { get; set; }
        MetadataList<ParameterInfo> Params { get; }
        /// <summary>打开活动的地址: 目标、页面状态和参数</summary>
        string Url { get; }
    }

    public class BizActivityInfo : AbstractMetadataObject, IBizActivityInfo
    {
        private BizActivityType _activityType;
        private bool _isDefaultActivity;
        private string _metadataObjectName;
        private string _pageState;
        private string _flowNodeType;
        private string _operationName;
        private readonly MetadataList<ParameterInfo> _params;

        public BizActivityInfo()
        {
            _params = new MetadataList<ParameterInfo>(this, "Params");
        }

        public BizActivityType ActivityType
        {
            get { return _activityType; }
            set { SetValue(ref _activityType, value); }
        }

        public bool IsDefaultActivity
        {
            get { return _isDefaultActivity; }
            set { SetValue(ref _isDefaultActivity, value); }
        }

        public string MetadataObjectName
        {
            get { return _metadataObjectName; }
            set { SetValue(ref _metadataObjectName, value); }
        }

        public string PageState
        {
            get { return _pageState; }
            set { SetValue(ref _pageState, value); }
        }

        public string FlowNodeType
        {
            get { return _flowNodeType; }
            set { SetValue(ref _flowNodeType, value); }
        }

        public string OperationName
        {
            get { return _operationName; }
            set { SetValue(ref _operationName, value); }
        }

        public MetadataList<ParameterInfo> Params
        {
            get { return _params; }
        }

        public string Url
        {
            get
            {
                // Parameters without a name are dropped; each remaining one becomes Name=Value, in
                // list order.
                var args = _params.Where(p => !string.IsNullOrEmpty(p.Name)).Select(p => p.Name + "=" + p.Value).ToList();
                // Inserted at index 0 so the state or operation always comes before the
                // parameters; for any given type only one of these two lines can apply.
                if (_activityType == BizActivityType.UIActivity && !string.IsNullOrEmpty(_pageState)) args.Insert(0, "PageState=" + _pageState);
                if (_activityType == BizActivityType.BackgroundActivity && !string.IsNullOrEmpty(_operationName)) args.Insert(0, "Operation=" + _operationName);
                // Example: target "Sales.Order", UIActivity, PageState "Edit", and parameters id=5
                // and one without a name give "Sales.Order?PageState=Edit&id=5". With nothing to
                // append, the bare target name is returned.
                return args.Count == 0 ? _metadataObjectName : _metadataObjectName + "?" + string.Join("&", args);
            }
        }
    }
}
