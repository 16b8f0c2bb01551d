/*
 * Wraps one AuthBindingInfo together with its business form and studio context, and turns it into
 * text for display. The constructor resolves, once, the metadata object the binding points to and
 * caches it in _DisplayBindingObject. DisPlayBindObjectName and DisPlayBindObjectTitle read that
 * cached object, and both return an empty string when nothing was resolved. The title picks
 * page-state, page-action or operation details according to the binding type. Because the lookup
 * runs only at construction, later changes to the binding's object name are not reflected.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Extensibility;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    public class AuthBindingInfoForDisplay
    {
        #region 成员字段
        private StudioContext _Context = null;
        private IBizFormInfo _BizForm = null;
        private AuthBindingInfo _AuthBindingInfo = null;
        /// <summary>
        /// Set only by the constructor. It is null when MetadataObjectName is blank or when no
        /// matching page or object is found.
        /// </summary>
        private IMetadataObject _DisplayBindingObject = null;
        #endregion
        #region 构造函数
        public AuthBindingInfoForDisplay(StudioContext context, AuthBindingInfo authBindingInfo, IBizFormInfo bizForm)
        {
            // All three arguments are required because GetDisplayBindingObject and the properties
            // dereference them without checking them again.
            if (authBindingInfo == null || context == null || bizForm == null)
                throw new Exception("构造函数AuthBindingInfoExtensionForDisplay的参数不能为null");
            this._BizForm = bizForm;
            this._Context = context;
            this._AuthBindingInfo = authBindingInfo;

            // This must run after the three fields above are assigned, since the lookup reads the
            // binding, the form's pages and the context's engine.
            _DisplayBindingObject = GetDisplayBindingObject();
        }
        #endregion

        #region Public interface
        public AuthBindingInfo AuthBindingInfo { get { return this._AuthBindingInfo; } }
        #region 绑定类型
        /// <summary>
        /// The binding type text is independent of the resolved object, so it is available even
        /// when _DisplayBindingObject is null.
        /// </summary>
        public string DisplayBindTypeName { get { return AuthItemHelper.ToAlias(this._AuthBindingInfo.BindingType); } }
        #endregion
        #region 绑定对象的名称
        public string DisPlayBindObjectName
        {
            get
            {
                if (_DisplayBindingObject != null)
                {
                    // The alias is read in the current UI culture and falls back to Name when
                    // blank. For example, an empty alias with Name "OrderPage" yields "OrderPage".
                    string alias = _DisplayBindingObject.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                    if (string.IsNullOrWhiteSpace(alias)) alias = _DisplayBindingObject.Name;
                    return alias;
                }
                else
                    return string.Empty;
            }
        }
        #endregion
        #region 绑定对象的标题

        public string DisPlayBindObjectTitle
        {
            get
            {
                if (_DisplayBindingObject != null)
                {
                    string objectTitle = string.Empty;
                    switch (_AuthBindingInfo.BindingType)
                    {
                        case AuthBindingType.BizForm:
                            // A form binding always shows the same fixed ALLPAGESTATES text,
                            // whichever page was resolved.
                            objectTitle = AuthItemHelper.ALLPAGESTATES;
                            break;
                        case AuthBindingType.BizPageState:
                        case AuthBindingType.BizPageAction:
                            // State and action bindings share this branch. The BindingType test
                            // inside each condition decides whether States or Actions is
                            // consulted. A key absent from the dictionary leaves the title empty
                            // instead of throwing.
                            IPageInfo pageInfo = _DisplayBindingObject as IPageInfo;
                            if (pageInfo != null)
                            {
                                if (!string.IsNullOrWhiteSpace(_AuthBindingInfo.PageState) && _AuthBindingInfo.BindingType == AuthBindingType.BizPageState && pageInfo.States.ContainsKey(_AuthBindingInfo.PageState))
                                {
                                    IStateInfo pageState = pageInfo.States[_AuthBindingInfo.PageState];
                                    objectTitle = AuthItemHelper.FormatPageStateName(pageState);
                                }
                                else if (!string.IsNullOrWhiteSpace(_AuthBindingInfo.PageAction) && _AuthBindingInfo.BindingType == AuthBindingType.BizPageAction && pageInfo.Actions.ContainsKey(_AuthBindingInfo.PageAction))
                                {
                                    IActionInfo pageAction = pageInfo.Actions[_AuthBindingInfo.PageAction];
                                    objectTitle = AuthItemHelper.FormatPageActionName(pageAction);
                                }
                            }
                            break;
                        case AuthBindingType.BizOperation:
                            // For operation bindings the resolved object is assumed to be a
                            // persistent entity; any other object type leaves the title empty.
                            IPersistentEntityInfo page = _DisplayBindingObject as IPersistentEntityInfo;
                            if (page == null) break;
                            var operations = page.GetAllOperations();
                            // The operation is matched by exact name against all operations of the
                            // entity, and the first match wins. No match leaves the title empty.
                            IOperationInfo operationInfo = operations.FirstOrDefault(o => o.Name == _AuthBindingInfo.ServiceOperation);
                            if (operationInfo != null)
                            {
                                objectTitle = AuthItemHelper.FormatOperationName(operationInfo);
                            }
                            break;
                        default:
                            break;
                    }
                    return objectTitle;
                }
                else
                    return string.Empty;
            }
        }
        #endregion
        #endregion
        #region Private methods
        private IMetadataObject GetDisplayBindingObject()
        {
            IMetadataObject bindingObject;
            // With a blank object name there is nothing to look up, so the display object stays
            // null.
            if (string.IsNullOrWhiteSpace(_AuthBindingInfo.MetadataObjectName)) return null;
            bindingObject = null;
            switch (this._AuthBindingInfo.BindingType)
            {
                case AuthBindingType.BizForm:
                case AuthBindingType.BizPageState:
                    {
                        // Form and page-state bindings are looked up among this form's own pages
                        // by FullName, not through the engine.
                        IBizPageBaseInfo page = this._BizForm.Pages.FirstOrDefault(p => p.FullName == this._AuthBindingInfo.MetadataObjectName);
                        // For a biz page, its TargetPage becomes the display object. Any other
                        // page kind is used directly if it is a metadata object; otherwise, and
                        // when no page matched, the result is null.
                        if (page is IBizPageInfo)
                            bindingObject = (page as BizPageInfo).TargetPage;
                        else
                            bindingObject = page as IMetadataObject;
                    }
                    break;
                default:
                    // Every other binding type, page actions and operations included, is resolved
                    // by name through the context's engine.
                    bindingObject = _Context.Engine.TryGetObject(this._AuthBindingInfo.MetadataObjectName);
                    break;
            }
            return bindingObject;
        }
        #endregion
    }
}
