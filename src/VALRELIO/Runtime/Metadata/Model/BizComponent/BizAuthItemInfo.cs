/*
 * Defines a permission item. It holds a label for the kind of right it represents, a grouping
 * text, authorization and data-object type names, and the bindings that attach it to pages,
 * states, actions, queries or service operations.
 */
namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>
    /// 权限项标签
    /// </summary>
    public enum AuthItemLabel
    {
        /// <summary>
        /// View is 0, so a new item is labelled View until set.
        /// </summary>
        View,
        New,
        Modify,
        Delete,
        Execute,
        DataIndependent
    }

    /// <summary>
    /// 权限项: 一组绑定(页面、页面状态、页面动作、查询、服务操作)
    /// </summary>
    public interface IBizAuthItemInfo : IMetadataObject
    {
        AuthItemLabel Label { get; set; }
        string Group { get; set; }
        string AuthorizationType { get; set; }
        string DataObjectType { get; set; }
        NoKeyNotifierList<IAuthBindingInfo> Bindings { get; }
    }

    public class BizAuthItemInfo : AbstractMetadataObject, IBizAuthItemInfo
    {
        private AuthItemLabel _label;
        private string _group;
        private string _authorizationType;
        private string _dataObjectType;
        private readonly NoKeyNotifierList<IAuthBindingInfo> _bindings;

        public BizAuthItemInfo()
        {
            // An unkeyed list because bindings have no name; it is owned by this item under member
            // name "Bindings".
            _bindings = new NoKeyNotifierList<IAuthBindingInfo>(this, "Bindings");
        }

        public AuthItemLabel Label
        {
            get { return _label; }
            set { SetValue(ref _label, value); }
        }

        public string Group
        {
            get { return _group; }
            set { SetValue(ref _group, value); }
        }

        public string AuthorizationType
        {
            get { return _authorizationType; }
            set { SetValue(ref _authorizationType, value); }
        }

        public string DataObjectType
        {
            get { return _dataObjectType; }
            set { SetValue(ref _dataObjectType, value); }
        }

        public NoKeyNotifierList<IAuthBindingInfo> Bindings
        {
            get { return _bindings; }
        }
    }
}
