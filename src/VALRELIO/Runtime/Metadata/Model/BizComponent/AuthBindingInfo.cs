/*
 * Describes a permission binding: a binding type plus the full name of the metadata object it
 * targets. Depending on the type, it also holds a page state, page action or service operation. A
 * binding has no name of its own and is kept in a permission item's Bindings list.
 */
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>
    /// 权限绑定类型; Biz* 为同一类型的另一叫法
    /// </summary>
    public enum AuthBindingType
    {
        /// <summary>
        /// Aliases share values: Page and BizForm are 0, PageState 1, PageAction 2, Query 3,
        /// ServiceOperationOfPage and BizOperation 4, PageDataTypeCtrl 5. A new binding defaults to
        /// Page.
        /// </summary>
        Page,
        BizForm = Page,
        PageState,
        BizPageState = PageState,
        PageAction,
        BizPageAction = PageAction,
        Query,
        ServiceOperationOfPage,
        BizOperation = ServiceOperationOfPage,
        PageDataTypeCtrl
    }

    /// <summary>
    /// 权限绑定: 绑定到元数据对象(按全名)及其页面状态、页面动作或服务操作
    /// </summary>
    public interface IAuthBindingInfo : IValueChangeNotifier, IOwnerAware
    {
        AuthBindingType BindingType { get; set; }
        string MetadataObjectName { get; set; }
        string PageState { get; set; }
        string PageAction { get; set; }
        string ServiceOperation { get; set; }
    }

    /// <summary>
    /// Derives from ValueChangeNotifier rather than the metadata object base, so it has no Name or
    /// Alias.
    /// </summary>
    public class AuthBindingInfo : ValueChangeNotifier, IAuthBindingInfo
    {
        private AuthBindingType _bindingType;
        private string _metadataObjectName;
        private string _pageState;
        private string _pageAction;
        private string _serviceOperation;

        public AuthBindingType BindingType
        {
            get { return _bindingType; }
            set { SetValue(ref _bindingType, value); }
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

        public string PageAction
        {
            get { return _pageAction; }
            set { SetValue(ref _pageAction, value); }
        }

        public string ServiceOperation
        {
            get { return _serviceOperation; }
            set { SetValue(ref _serviceOperation, value); }
        }
    }
}
