/*
 * Static helpers for the authorization-item editor: they fill WinForms ComboBoxes from parallel
 * name and value arrays or from name-to-enum dictionaries, build AuthBindingInfo objects for
 * pages, page actions, service operations and queries, remove bindings from a list, and format
 * metadata names with their current-culture aliases. The typed Bind methods go through
 * SetComboBoxDataSource, which turns a dictionary into an ArrayList of KeyValuePair items shown by
 * Key and valued by Value, and the matching Get and Set selection helpers rely on that item shape
 * and order. Bindings that cover several members join the member names with a comma into one
 * string property. Deleting a page binding looks up the page's first data context type and also
 * drops the binding whose metadata name equals that type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using System.Globalization;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    /// <summary>
    ///     权限项编辑相关的静态助手类
    /// </summary>
    public static class AuthItemHelper
    {
        #region [  Public Fields  ]

        /// <summary>
        ///     表示空白，下拉框选中时显示
        /// </summary>
        public static readonly string EMPTYITEM = string.Empty;

        public static readonly string ALLPAGESTATES = "所有状态";


        /// <summary>
        ///     用于分隔state数组的字符
        /// </summary>
        private static readonly string SEPERATOR = ",";

        #endregion

        #region [  定义权限绑定类型名称  ]

        /// <summary>
        /// 界面类型
        /// </summary>
        public static readonly string PAGENAME = "界面";

        /// <summary>
        /// Display names that ToAlias returns for the PageAction and PageState binding types.
        /// </summary>
        public static readonly string PAGEACTIONNAME = "界面功能";
        public static readonly string PAGESTATENAME = "界面状态";

        /// <summary>
        /// Display name that ToAlias returns for Query bindings.
        /// </summary>
        public static readonly string QUERYNAME = "查询功能";

        /// <summary>
        /// Display name that ToAlias returns for ServiceOperationOfPage bindings.
        /// </summary>
        public static readonly string SERVICEOPERATIONPAGENAME = "后台功能";

        public static readonly string SERVICEOPERATIONPAGENAME_ADVANCED = "高级绑定";

        #endregion

        #region [  定义授权的相关信息  ]

        /// <summary>
        ///     定义工作流类型
        /// </summary>
        private static readonly string[] WORKFLOWTYPENAME = new[] { "会签", "审批" };

        /// <summary>
        /// Paired by index with WORKFLOWTYPENAME: each entry is the stored value for the display
        /// name at the same index, so both arrays must keep the same length and order, and
        /// BindFlowType refuses to bind otherwise.
        /// </summary>
        private static readonly string[] WORKFLOWTYPEVALUE = new[] { "VoteTask", "ApprovalTask" };

        /// <summary>
        ///     定义授权类型
        /// </summary>
        private static readonly string[] AUTHRIZATIONTYPENAME = new[] { "属性条件", "对象实例", "全部" };

        /// <summary>
        /// Paired by index with AUTHRIZATIONTYPENAME; element 0 is also what GetDefaultAuthType
        /// returns, so reordering changes the default as well as the list order.
        /// </summary>
        private static readonly string[] AUTHRIZATIONTYPEVALUE = new[] { "FilterByProperty", "FilterByInstance", "SupportAll" };

        /// <summary>
        ///     定义数据对象类型
        /// </summary>
        private static readonly string[] AUTHDATAOBJECTTYPENAME = new[]
        {
            "实体对象", "数值对象", "日期对象", "部门", "部门用户", "部门角色用户", "数据无关"
        };

        /// <summary>
        /// Paired by index with AUTHDATAOBJECTTYPENAME, seven entries each; element 0 is the
        /// default returned by GetDefaultDataObjectType.
        /// </summary>
        private static readonly string[] AUTHDATAOBJECTTYPEVALUE = new[]
        {
            "Entity", "Number", "DateTime", "Dept", "DeptUser", "DeptRoleUser", "DataIndependent",
        };

        /// <summary>
        ///     定义在操作的逻辑条件（即查询条件）中允许的操作数的类型[简单类型]
        /// </summary>
        private static readonly BasicDataType[] ALLOWEDARGUMENTTYPE_SIMPALE = new[]
                                                                             {
                                                                                 BasicDataType.ValueObject,
                                                                                 BasicDataType.DBValueObject
                                                                             };

        /// <summary>
        ///     定义在操作的逻辑条件（即查询条件）中允许的操作数的类型[复杂类型]
        /// </summary>
        private static readonly Dictionary<BasicDataType, List<string>> ALLOWEDARGUMENTTYPE_COMPLEX =
            new Dictionary<BasicDataType, List<string>>
            {
              
                {
                    BasicDataType.EntityObject,  new  List<string>{
                        "VALRELIO.Runtime.Biz.Query.Criteria"
                    }
                }
            };

        #endregion

        #region [  公开扩展方法  ]

        #region [  绑定授权标签实体  ]




        /// <summary>
        /// 绑定授权标签
        /// </summary>
        /// <param name="comBox"></param>
        public static void BindAuthItemLabel(this ComboBox comBox)
        {
            // A null combo box is ignored rather than treated as an error, the same as in the
            // other Bind methods here.
            if (comBox == null)
            {
                return;
            }

            // A fresh dictionary is built on every call; its insertion order fixes the item order
            // in the combo box, which SetSelectedAuthItemLabel depends on.
            var dictAuthItemLabel = GetAuthItemLabelDescription();

            comBox.SetComboBoxDataSource(dictAuthItemLabel);
        }

        /// <summary>
        /// 设置授权标签选中的项
        /// </summary>
        /// <param name="comBox"></param>
        /// <param name="authItemLabel"></param>
        public static void SetSelectedAuthItemLabel(this ComboBox comBox, AuthItemLabel authItemLabel)
        {

            var dictAuthItemLabel = GetAuthItemLabelDescription();

            // The index is the label's position among the dictionary values, which matches the
            // combo box only because BindAuthItemLabel filled it from the same dictionary; for
            // example AuthItemLabel.Modify is third, so index 2 is selected, while a label not in
            // the dictionary gives -1 and clears the selection.
            comBox.SelectedIndex = dictAuthItemLabel.Values.ToList().IndexOf(authItemLabel);
        }

        /// <summary>
        /// 获取授权标签选中的项
        /// </summary>
        /// <param name="comBox"></param>
        /// <returns></returns>
        public static AuthItemLabel GetSelectedAuthItemLabel(this ComboBox comBox)
        {
            // GetItemText applies the DisplayMember "Key" set by SetComboBoxDataSource, so the
            // text is the dictionary key that is then mapped back to its enum member; any text
            // that is not a key makes the indexer throw KeyNotFoundException.
            string displayText = comBox.GetItemText(comBox.SelectedItem);

            var dictAuthItemLabel = GetAuthItemLabelDescription();

            return dictAuthItemLabel[displayText];
        }
        /// <summary>
        /// 获取授权标签字典集合
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, AuthItemLabel> GetAuthItemLabelDescription()
        {
            // Keys are the display texts and values the enum members; keys must stay unique, since
            // the collection initializer calls Add, which throws on a duplicate.
            Dictionary<string, AuthItemLabel> dict = new Dictionary<string, AuthItemLabel>
            {
                 {"查看", AuthItemLabel.View},
                 {"新增", AuthItemLabel.New},
                 {"修改", AuthItemLabel.Modify},
                 {"删除", AuthItemLabel.Delete},
                 {"执行", AuthItemLabel.Execute},
                 {"数据无关", AuthItemLabel.DataIndependent}
            };
            return dict;
        }




        #endregion


        #region [  绑定授权项组别实体  ]
        /// <summary>
        /// 绑定授权组别
        /// </summary>
        /// <param name="comBox"></param>
        public static void BindAuthItemGroup(this ComboBox comBox)
        {
            if (comBox == null)
            {
                return;
            }

            // No items are added here; only the first existing item gets selected, and an empty
            // combo box is left without a selection.
            if (comBox.Items.Count > 0)
            {
                comBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置授权组别选中的项
        /// </summary>
        /// <param name="comBox"></param>
        /// <param name="group"></param>
        public static void SetSelectedAuthItemGroup(this ComboBox comBox, string group)
        {

        }

        /// <summary>
        /// 获取授权组别选中的项
        /// </summary>
        /// <param name="comBox"></param>
        /// <returns></returns>
        public static string GetSelectedAuthItemGroup(this ComboBox comBox)
        {
            return string.Empty;
        }

        #endregion




        /// <summary>
        ///     将绑定类型枚举转换为对应的中文名称
        /// </summary>
        public static string ToAlias(this AuthBindingType bindType)
        {
            // The five binding types that have display-name constants above map to them.
            switch (bindType)
            {
                case AuthBindingType.Page:
                    {
                        return PAGENAME;
                    }
                case AuthBindingType.PageState:
                    {
                        return PAGESTATENAME;
                    }
                case AuthBindingType.PageAction:
                    {
                        return PAGEACTIONNAME;
                    }
                case AuthBindingType.Query:
                    {
                        return QUERYNAME;
                    }
                case AuthBindingType.ServiceOperationOfPage:
                    {
                        return SERVICEOPERATIONPAGENAME;
                    }
                default:
                    // Any other member comes back as its enum identifier, so the result is never
                    // null.
                    return bindType.ToString();
            }
        }

        /// <summary>
        ///     绑定工作流类型
        /// </summary>
        public static void BindFlowType(this ComboBox comBox)
        {
            if (comBox == null)
            {
                return;
            }

            // Binding stops without error if either array is empty or their lengths differ,
            // because pairs are formed by index and a mismatch would read past the shorter array.
            if (WORKFLOWTYPENAME.Length == 0 || WORKFLOWTYPEVALUE.Length == 0 || WORKFLOWTYPENAME.Length != WORKFLOWTYPEVALUE.Length)
            {
                return;
            }

            Dictionary<string, string> newDict = new Dictionary<string, string>();
            // A blank entry goes first so the box can show no flow type; with the two named types
            // the list holds three items, at indexes 0 to 2.
            newDict.Add(string.Empty, string.Empty);
            for (int i = 0; i < WORKFLOWTYPENAME.Length; i++)
            {
                newDict.Add(WORKFLOWTYPENAME[i], WORKFLOWTYPEVALUE[i]);
            }


            comBox.SetComboBoxDataSource(newDict);
        }

        /// <summary>
        ///     设置工作流类型选中的项
        /// </summary>
        public static void SetSelectedBindFlowType(this ComboBox comBox, string flowTypeValue)
        {
            // Nothing changes when the box is missing or empty or the value is blank, so a blank
            // value keeps whatever selection the box already had.
            if (comBox == null || comBox.Items.Count == 0 || string.IsNullOrWhiteSpace(flowTypeValue))
            {
                return;
            }

            string val = string.Empty;
            for (int i = 0; i < comBox.Items.Count; i++)
            {
                // The cast expects the KeyValuePair<string, string> items added by BindFlowType,
                // and the match is on the stored value, not the display text; for example
                // "ApprovalTask" is found at index 2, after the blank entry and "VoteTask".
                val = ((KeyValuePair<string, string>)comBox.Items[i]).Value;

                if (val == flowTypeValue)
                {
                    comBox.SelectedIndex = i;
                    // The first match wins; if no item matches, the previous selection stays.
                    break;
                }
            }
        }

        /// <summary>
        ///     获取默认的授权类型
        /// </summary>
        public static string GetDefaultAuthType()
        {
            // Gives the first authorization value, currently "FilterByProperty", which is also the
            // first item BindAuthType puts in the list.
            if (AUTHRIZATIONTYPEVALUE != null && AUTHRIZATIONTYPEVALUE.Length > 0)
            {
                return AUTHRIZATIONTYPEVALUE[0];
            }
            return string.Empty;
        }

        /// <summary>
        ///     绑定授权类型
        /// </summary>
        public static void BindAuthType(this ComboBox comBox)
        {
            if (comBox == null)
            {
                return;
            }

            if (AUTHRIZATIONTYPENAME.Length == 0 || AUTHRIZATIONTYPEVALUE.Length == 0 || AUTHRIZATIONTYPENAME.Length != AUTHRIZATIONTYPEVALUE.Length)
            {
                return;
            }

            // Unlike BindFlowType no blank entry is added, so the list holds exactly the three
            // authorization types.
            Dictionary<string, string> newDict = new Dictionary<string, string>();

            for (int i = 0; i < AUTHRIZATIONTYPENAME.Length; i++)
            {
                newDict.Add(AUTHRIZATIONTYPENAME[i], AUTHRIZATIONTYPEVALUE[i]);
            }

            comBox.SetComboBoxDataSource(newDict);
        }

        /// <summary>
        ///     获取默认的DataITem类型
        /// </summary>
        public static string GetDefaultDataObjectType()
        {
            // Gives the first data object value, currently "Entity", which lines up with the first
            // display name bound by BindDataObjectType.
            if (AUTHDATAOBJECTTYPEVALUE != null && AUTHDATAOBJECTTYPEVALUE.Length > 0)
            {
                return AUTHDATAOBJECTTYPEVALUE[0];
            }

            return string.Empty;
        }

        /// <summary>
        ///     绑定数据对象类型
        /// </summary>
        public static void BindDataObjectType(this ComboBox comBox)
        {
            if (comBox == null)
            {
                return;
            }

            if (AUTHDATAOBJECTTYPENAME.Length == 0 || AUTHDATAOBJECTTYPEVALUE.Length == 0 || AUTHDATAOBJECTTYPENAME.Length != AUTHDATAOBJECTTYPEVALUE.Length)
            {
                return;
            }

            // Seven pairs and no blank entry; Add would throw if two display names were equal.
            Dictionary<string, string> newDict = new Dictionary<string, string>();

            for (int i = 0; i < AUTHDATAOBJECTTYPENAME.Length; i++)
            {
                newDict.Add(AUTHDATAOBJECTTYPENAME[i], AUTHDATAOBJECTTYPEVALUE[i]);
            }

            comBox.SetComboBoxDataSource(newDict);
        }



        /// <summary>
        ///     创建某个业务界面的AuthBindingType.Page类型的AuthBindingInfo实例
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageStates"></param>
        /// <returns></returns>
        public static AuthBindingInfo CreateBindingInfoOfPage(IBizPageInfo page, List<IStateInfo> pageStates)
        {
            // A null page throws a plain Exception, while a null or empty state list is allowed
            // and leaves PageState empty.
            if (page == null)
            {
                throw new Exception("CreateBindingInfoOfPageType方法的参数page不能为null");
            }

            string pagestate = string.Empty;
            if (pageStates != null && pageStates.Count > 0)
            {
                StringBuilder pageStatebuilder = new StringBuilder();
                // Each state name is appended with a trailing comma and Substring cuts off the
                // last one, so states Add and Edit give "Add,Edit"; the count check above ensures
                // at least one comma, so the length minus one is never negative.
                Array.ForEach(pageStates.ToArray(), state =>
                    {
                        pageStatebuilder.Append(state.Name);
                        pageStatebuilder.Append(SEPERATOR);
                    });
                pagestate = pageStatebuilder.ToString().Substring(0, pageStatebuilder.Length - 1);
            }

            // The page must be a BizPageInfo whose TargetPage is set, because the cast and the
            // FullName read require it; the binding stores that target page's full name.
            AuthBindingInfo bindInfo = new AuthBindingInfo
            {
                BindingType = AuthBindingType.Page,
                MetadataObjectName = ((BizPageInfo)page).TargetPage.FullName,
                PageState = pagestate
            };

            return bindInfo;
        }

        /// <summary>
        ///     创建某个界面功能类型[PageAction]的AuthBindingInfo实例
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageActions"></param>
        /// <returns></returns>
        public static AuthBindingInfo CreateBindingInfoOfPageAction(IBizPageInfo page, List<IActionInfo> pageActions)
        {
            if (page == null)
            {
                throw new Exception("CreateBindingInfoOfPageAction方法的参数page不能为null");
            }

            string pageAction = string.Empty;
            if (pageActions != null && pageActions.Count > 0)
            {
                StringBuilder pageActionbuilder = new StringBuilder();
                // Joined the same way as page states: actions Save and Submit give "Save,Submit".
                Array.ForEach(pageActions.ToArray(), act =>
                    {
                        pageActionbuilder.Append(act.Name);
                        pageActionbuilder.Append(SEPERATOR);
                    });
                pageAction = pageActionbuilder.ToString().Substring(0, pageActionbuilder.Length - 1);
            }

            AuthBindingInfo bindInfo = new AuthBindingInfo
            {
                BindingType = AuthBindingType.PageAction,
                MetadataObjectName = ((BizPageInfo)page).TargetPage.FullName,
                PageAction = pageAction
            };

            return bindInfo;
        }

        /// <summary>
        ///     创建某个后台功能操作[OpertaionOfService]的AuthBindingInfo实例
        /// </summary>
        /// <param name="metadataFullName"></param>
        /// <param name="operationsOfMetadata">为null或空时，表示选择了服务对象，否则就是选中了多个操作</param>
        /// <returns></returns>
        public static AuthBindingInfo CreateBindingInfoOfServiceOperation(string metadataFullName,
            IOperationInfo[] operationsOfMetadata)
        {
            // Only the metadata name is required; the operation array may be null or empty.
            if (string.IsNullOrWhiteSpace(metadataFullName))
            {
                throw new Exception("CreateBindingInfoOfServiceOperation方法的参数metadataFullName不能为空");
            }


            string serverOperation = string.Empty;
            if (operationsOfMetadata != null && operationsOfMetadata.Length > 0)
            {
                StringBuilder serverOperationBuilder = new StringBuilder();
                // Null operations are skipped, so an array holding only nulls leaves the builder
                // empty and the length check keeps ServiceOperation empty instead of calling
                // Substring with -1; operations Get, null and Save produce "Get,Save".
                Array.ForEach(operationsOfMetadata, o =>
                {
                    if (o != null)
                    {
                        serverOperationBuilder.Append(o.Name);
                        serverOperationBuilder.Append(SEPERATOR);
                    }
                });

                if (serverOperationBuilder.Length > 0)
                {
                    serverOperation = serverOperationBuilder.ToString().Substring(0, serverOperationBuilder.Length - 1);
                }
            }

            // The binding type is ServiceOperationOfPage in both cases; only an empty or filled
            // ServiceOperation string tells a whole-object binding from an operation-level one.
            AuthBindingInfo bindInfo = new AuthBindingInfo
            {
                BindingType = AuthBindingType.ServiceOperationOfPage,
                MetadataObjectName = metadataFullName,
                ServiceOperation = serverOperation
            };

            return bindInfo;
        }
        /// <summary>
        ///     创建某个业务界面的查询功能Query的AuthBindingInfo实例
        /// </summary>
        public static AuthBindingInfo CreateBindingInfoOfQuery(BizPageInfo bizPage)
        {
            if (bizPage == null)
            {
                throw new Exception("CreateBindingInfoOfQuery方法的参数page不能为null");
            }

            // Each check throws with its own message: the page needs a target page, a non-empty
            // data context, and a first data context entry with a non-blank type name.
            IPageInfo targetBizPage = bizPage.TargetPage;
            if (targetBizPage == null)
            {
                throw new Exception("没有绑定的页面不存在！");
            }

            if (targetBizPage.DataContext == null || targetBizPage.DataContext.Count == 0)
            {
                throw new Exception("没有绑定数据源，不能作为权限项！");
            }

            if (targetBizPage.DataContext[0].DataType == null || string.IsNullOrWhiteSpace(targetBizPage.DataContext[0].DataType.FullTypeName))
            {
                throw new Exception("绑定数据源类型为空，不能作为权限项！");
            }

            // Only the first data context entry counts; its full type name becomes the metadata
            // name, which DeletePageTypeBindingInfo later matches to find this query binding.
            AuthBindingInfo bindInfo = new AuthBindingInfo
            {
                BindingType = AuthBindingType.Query,
                MetadataObjectName = bizPage.TargetPage.DataContext[0].DataType.FullTypeName,
            };

            return bindInfo;
        }

        /// <summary>
        ///     根据选中的界面类型（pageTypeDisplay）创建该界面类型对应的AuthBindingType.Query类型的绑定对象
        /// </summary>
        /// <param name="pageTypeDisplay"></param>
        /// <param name="bizForm"></param>
        /// <returns></returns>
        public static AuthBindingInfo CreateBindingInfoOfQuery(AuthBindingInfoForDisplay pageTypeDisplay, IBizFormInfo bizForm)
        {
            if (pageTypeDisplay == null || pageTypeDisplay.AuthBindingInfo == null)
            {
                throw new Exception("参数pageTypeDisplay或pageTypeDisplay.AuthBindingInfo不能为null");
            }

            if (bizForm == null)
            {
                throw new Exception("参数bizForm不能为null");
            }

            // The wrapped binding's MetadataObjectName holds the page's full name, which is
            // searched for among the form's pages.
            AuthBindingInfo authBinding = pageTypeDisplay.AuthBindingInfo;
            AuthBindingInfo newBinding = null;

            string pageName = authBinding.MetadataObjectName;

            IBizPageInfo bizPage = null;
            // Only IBizPageInfo entries qualify, and the first one whose FullName matches is
            // taken.
            foreach (IBizPageBaseInfo tmpPageBase in bizForm.Pages)
            {
                if ((tmpPageBase is IBizPageInfo) && tmpPageBase.FullName == pageName)
                {
                    bizPage = (IBizPageInfo)tmpPageBase;
                    break;
                }
            }

            // A missing page is reported to the user in an error dialog and null is returned
            // instead of throwing.
            if (bizPage == null)
            {
                UIUtils.ShowError(string.Format("操作失败！\r\n找不到界面{0}。", authBinding.MetadataObjectName));
                return newBinding;
            }

            // The as-cast yields null for an IBizPageInfo that is not a BizPageInfo, which makes
            // the other overload throw; exceptions from that overload propagate to the caller
            // rather than being shown in a dialog here.
            newBinding = CreateBindingInfoOfQuery(bizPage as BizPageInfo);

            if (newBinding == null)
            {
                UIUtils.ShowError(string.Format("操作失败！\r\n创建于{0}对应的AuthBindingType.Query类型的绑定对象失败。", authBinding.MetadataObjectName));
                return newBinding;
            }

            return newBinding;
        }



        /// <summary>
        /// 删除指定的绑定项（会考虑业务界面的“查询”的绑定关系）
        /// </summary>
        /// <param name="context"></param>
        /// <param name="bindingInfo"></param>
        public static void DeleteBindingInfo(StudioContext context, IAuthBindingInfo bindingInfo, ref NoKeyNotifierList<IAuthBindingInfo> authBindingInfos)
        {
            // Missing arguments or an empty list make the call do nothing; the list is changed in
            // place and never reassigned.
            if (context == null || bindingInfo == null || authBindingInfos == null || authBindingInfos.Count == 0)
            {
                return;
            }

            // Page bindings go through DeletePageTypeBindingInfo so their query binding can go
            // with them; Query bindings are not among the cases, so passing one leaves the list
            // unchanged.
            switch (bindingInfo.BindingType)
            {
                case AuthBindingType.Page:
                    {
                        DeletePageTypeBindingInfo(context, bindingInfo, ref authBindingInfos);
                    }
                    break;
                case AuthBindingType.PageState:
                case AuthBindingType.PageAction:
                case AuthBindingType.ServiceOperationOfPage:
                    {
                        authBindingInfos.Remove(bindingInfo);
                    }
                    break;
            }
        }

        /// <summary>
        /// 删除界面（查询）绑定
        /// </summary>
        /// <param name="context"></param>
        /// <param name="bindingInfo"></param>
        private static void DeletePageTypeBindingInfo(StudioContext context, IAuthBindingInfo bindingInfo, ref NoKeyNotifierList<IAuthBindingInfo> authBindingInfos)
        {
            if (context == null || bindingInfo == null || bindingInfo.BindingType != AuthBindingType.Page
                || authBindingInfos == null || authBindingInfos.Count == 0)
            {
                return;
            }

            // A page binding that names states is removed on its own, with no query binding
            // touched.
            if (!string.IsNullOrWhiteSpace(bindingInfo.PageState))
            {
                authBindingInfos.Remove(bindingInfo);
                return;
            }

            // The page is looked up through the studio engine by the binding's metadata name; if
            // it cannot be found, or has no usable first data context type below, only the page
            // binding itself is removed.
            IPageInfo pageInfo = context.Engine.TryGetObject<IPageInfo>(bindingInfo.MetadataObjectName);
            if (pageInfo == null)
            {
                authBindingInfos.Remove(bindingInfo);
                return;
            }

            if (pageInfo.DataContext == null || pageInfo.DataContext.Count == 0 || pageInfo.DataContext[0].DataType == null)
            {
                authBindingInfos.Remove(bindingInfo);
                return;
            }

            // The query binding for this page carries this type name as its MetadataObjectName, as
            // set in CreateBindingInfoOfQuery; the search is by name only, so the first binding of
            // any type with that name is the one removed.
            string metadataObjectNameOfQueryTpe = pageInfo.DataContext[0].DataType.FullTypeName;

            IAuthBindingInfo queryBindInfo =
                authBindingInfos.FirstOrDefault(a => a.MetadataObjectName == metadataObjectNameOfQueryTpe);
            if (queryBindInfo != null)
            {
                authBindingInfos.Remove(queryBindInfo);
            }

            // The page binding is removed last, after its query partner.
            authBindingInfos.Remove(bindingInfo);
        }

        #endregion

        #region [  内部私有方法  ]

        /// <summary>
        ///     格式化操作的名称
        /// </summary>
        public static string FormatOperationName(IOperationInfo operation)
        {
            // Null gives an empty string; with a current-culture alias the result is "Name
            // [Alias]", so Save with alias Store gives "Save [Store]", otherwise just the name.
            if (operation == null)
            {
                return string.Empty;
            }

            string alias = GetCurrentCultureValue(operation.Alias);
            if (string.IsNullOrWhiteSpace(alias))
            {
                return operation.Name;
            }

            return string.Format("{0} [{1}]", operation.Name, alias);
        }

        /// <summary>
        ///     格式化业务界面的名称
        /// </summary>
        private static string FormatPageName(IBizPageBaseInfo page)
        {
            if (page == null)
            {
                return string.Empty;
            }

            // Unlike the other formatters this returns the alias alone, and the page name only
            // when the current culture has no alias.
            string alias = GetCurrentCultureValue(page.Alias);
            if (string.IsNullOrWhiteSpace(alias))
            {
                alias = page.Name;
            }

            return alias;
        }

        /// <summary>
        ///     格式化界面状态的名称
        /// </summary>
        public static string FormatPageStateName(IStateInfo state)
        {
            if (state == null)
            {
                return string.Empty;
            }

            // Same rule as for operations: "Name [Alias]" when an alias exists, else the bare
            // state name.
            string alias = GetCurrentCultureValue(state.Alias);
            if (string.IsNullOrWhiteSpace(alias))
            {
                return state.Name;
            }

            return string.Format("{0} [{1}]", state.Name, alias);
        }

        /// <summary>
        ///     格式化页面功能的名称
        /// </summary>
        public static string FormatPageActionName(IActionInfo action)
        {
            if (action == null)
            {
                return string.Empty;
            }

            // Same rule again for page actions: "Name [Alias]" or the bare action name.
            string alias = GetCurrentCultureValue(action.Alias);
            if (string.IsNullOrWhiteSpace(alias))
            {
                return action.Name;
            }

            return string.Format("{0} [{1}]", action.Name, alias);
        }

        private static string GetCurrentCultureValue(IMultilingualField alias)
        {
            if (alias == null)
            {
                return string.Empty;
            }

            // Reads the alias for the thread's CultureInfo.CurrentCulture; a null field yields an
            // empty string so the callers fall back to the plain name.
            return alias.GetValue(CultureInfo.CurrentCulture);
        }

        /// <summary>
        ///     为具体类型的下拉控件绑定数据源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="comBox"></param>
        /// <param name="dict"></param>
        private static void SetComboBoxDataSource<T>(this ComboBox comBox, Dictionary<string, T> dict)
        {
            // The data source is cleared first so the new member names are not checked against the
            // previous list while they are set.
            comBox.DataSource = null;
            ArrayList list = new ArrayList();
            // AddRange enumerates the dictionary, so each item is a KeyValuePair<string, T> in
            // insertion order, with Key as the display text and Value as the selected value.
            list.AddRange(dict);

            comBox.DataBindings.Clear();
            comBox.DisplayMember = @"Key";
            comBox.ValueMember = @"Value";
            // Assigning the data source last binds the list with the display and value members
            // already in place.
            comBox.DataSource = list;
        }

        /// <summary>
        /// Performs the same binding as SetComboBoxDataSource, but as a public non-extension method
        /// callable from outside this class.
        /// </summary>
        public static void SetComboBoxDataSource2<T>(ComboBox comBox, Dictionary<string, T> dict)
        {
            comBox.DataSource = null;
            ArrayList list = new ArrayList();
            list.AddRange(dict);

            comBox.DataBindings.Clear();
            comBox.DisplayMember = @"Key";
            comBox.ValueMember = @"Value";
            comBox.DataSource = list;
        }

        /// <summary>
        /// 获取别名，如果没有当前语言的别名，默认返回name名字
        /// </summary>
        public static string GetAliasName(IMultilingualField aias, string name, StudioContext context = null)
        {
            string strAilasName = string.Empty;
            // The studio context's culture is used when a context is given, otherwise the thread's
            // current culture; the alias field itself must not be null, since GetValue is called
            // on it directly.
            if (context != null)
            {
                strAilasName = aias.GetValue(context.CurrentCulture);
            }
            else
            {
                strAilasName = aias.GetValue(CultureInfo.CurrentCulture);
            }
            // A blank or whitespace-only alias counts as missing, and the given name is returned
            // instead.
            if (!string.IsNullOrWhiteSpace(strAilasName))
            {
                return strAilasName;
            }

            return name;
        }
        #endregion
    }
}
