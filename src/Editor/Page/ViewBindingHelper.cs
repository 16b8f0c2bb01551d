/*
 * Static lookup tables and helpers for the page editor. Two fixed maps list which form components
 * and which grid column types may be offered for a field of each basic data type. The other
 * methods gather view names from a page's layout parts, tab views and window views. CreateViewName
 * and ExistsViewName both rely on GetAllViews, which flattens top-level views plus the direct
 * children of container views. PromptNameExists goes with a failed name check in a dialog, and
 * InitFormField copies settings from a data field onto a form field's property bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// Holds no instance state; every member is static, so the two maps are shared by all callers.
    /// </summary>
    internal class ViewBindingHelper
    {
        /// <summary>
        /// Keys are data types and values are the components allowed for them. A type missing from
        /// this map has no entry, so indexer lookups on it throw KeyNotFoundException while
        /// TryGetValue returns false.
        /// </summary>
        private static Dictionary<BasicDataType, List<ComponentType>> contextFieldDIC = new Dictionary<BasicDataType, List<ComponentType>>() {
            { BasicDataType.Int, new List<ComponentType>(){ ComponentType.NumberField,ComponentType.Editor_IDRef,ComponentType.ComboBox}},
            { BasicDataType.String, new List<ComponentType>(){ ComponentType.TextField,ComponentType.TriggerField,ComponentType.Memo,ComponentType.HtmlEditor,ComponentType.ComboBox,ComponentType.Editor_IDRef, ComponentType.Display_Output}},
            { BasicDataType.Decimal, new List<ComponentType>(){  ComponentType.DecimalField, ComponentType.Editor_IDRef , ComponentType.Display_Decimal, ComponentType.ComboBox}},
            { BasicDataType.DateTime, new List<ComponentType>(){  ComponentType.DateField, ComponentType.Editor_IDRef , ComponentType.TimeField ,  ComponentType.ComboBox}},
            { BasicDataType.Time, new List<ComponentType>(){  ComponentType.DateField, ComponentType.Editor_IDRef , ComponentType.TimeField ,  ComponentType.ComboBox}},
            { BasicDataType.Date, new List<ComponentType>(){  ComponentType.DateField, ComponentType.Editor_IDRef , ComponentType.Display_Date, ComponentType.DateTimeField, ComponentType.TimeField ,  ComponentType.ComboBox}},
            { BasicDataType.Byte, new List<ComponentType>(){  ComponentType.DateField, ComponentType.Editor_IDRef , ComponentType.TimeField ,  ComponentType.ComboBox}},
            { BasicDataType.Bool, new List<ComponentType>(){ ComponentType.TextField, ComponentType.Editor_IDRef }},
            { BasicDataType.Enum, new List<ComponentType>(){ ComponentType.EnumField,ComponentType.Selection_RadioGroup, ComponentType.Editor_IDRef,ComponentType.Selection_Checkbox,ComponentType.Display_Enum,ComponentType.ComboBox }},
            { BasicDataType.Guid, new List<ComponentType>(){ ComponentType.TextField, ComponentType.TriggerField,ComponentType.ComboBox,ComponentType.HtmlEditor,ComponentType.Editor_IDRef,ComponentType.Memo,ComponentType.Display_ByteArray,ComponentType.Display_Output,ComponentType.Selection_Checkbox,ComponentType.Display_Date,ComponentType.DateTimeField,ComponentType.TimeField }},
            { BasicDataType.Picture, new List<ComponentType>(){ ComponentType.TriggerField, ComponentType.TextField, ComponentType.Editor_IDRef, ComponentType.Memo, ComponentType.Display_ByteArray, ComponentType.Display_Output }},
            { BasicDataType.ImageAddress, new List<ComponentType>(){ ComponentType.TextField, ComponentType.Editor_IDRef }},
            { BasicDataType.UpDocType, new List<ComponentType>(){ ComponentType.DictField, ComponentType.Editor_IDRef, ComponentType.Selection_Checkbox }},
            { BasicDataType.UpDocAttach, new List<ComponentType>(){ ComponentType.ComboBox, ComponentType.Editor_IDRef }},
            { BasicDataType.Base64Address, new List<ComponentType>(){ ComponentType.ComboBox, ComponentType.Editor_IDRef }},
            { BasicDataType.FileAddress, new List<ComponentType>(){ ComponentType.ComboBox, ComponentType.Editor_IDRef }},
            { BasicDataType.Custom, new List<ComponentType>(){ ComponentType.ComboBox, ComponentType.Editor_IDRef }}
        };

        /// <summary>
        /// 获取类型绑定的组件类型
        /// </summary>
        public static Dictionary<BasicDataType, List<ComponentType>> ContextFieldDIC
        {
            // Returns the live dictionary rather than a copy, so a caller that edits a list
            // changes the choices seen by every later lookup.
            get { return ViewBindingHelper.contextFieldDIC; }
        }

        /// <summary>
        /// Has the same seventeen keys as contextFieldDIC but lists grid column types. Decimal,
        /// UpDocType and UpDocAttach each allow exactly one column type.
        /// </summary>
        private static Dictionary<BasicDataType, List<GridColumnType>> fieldTypeToColumnType = new Dictionary<BasicDataType, List<GridColumnType>>() {
            { BasicDataType.Int, new List<GridColumnType>(){GridColumnType.NumberColumn,GridColumnType.ComboxColumn, GridColumnType.TextColumn }},
            { BasicDataType.String, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.LinkColumn, GridColumnType.Modify_ComboxColumn}},
            { BasicDataType.Decimal, new List<GridColumnType>(){GridColumnType.DecimalColumn}},
            { BasicDataType.DateTime, new List<GridColumnType>(){GridColumnType.DateColumn, GridColumnType.TextColumn, GridColumnType.TimeColumn, GridColumnType.TemplateColumn, GridColumnType.Tree_DateColumn}},
            { BasicDataType.Time, new List<GridColumnType>(){GridColumnType.DateColumn, GridColumnType.TimeColumn, GridColumnType.TemplateColumn, GridColumnType.TextColumn, GridColumnType.Tree_DateColumn}},
            { BasicDataType.Date, new List<GridColumnType>(){GridColumnType.DateColumn, GridColumnType.TimeColumn, GridColumnType.TemplateColumn, GridColumnType.TextColumn, GridColumnType.Tree_DateColumn}},
            { BasicDataType.Byte, new List<GridColumnType>(){GridColumnType.DateColumn, GridColumnType.TimeColumn, GridColumnType.TemplateColumn, GridColumnType.TextColumn, GridColumnType.Tree_DateColumn}},
            { BasicDataType.Bool, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.TemplateColumn}},
            { BasicDataType.Enum, new List<GridColumnType>(){GridColumnType.EnumColumn, GridColumnType.Modify_EnumColumn}},
            { BasicDataType.Guid, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.LinkColumn, GridColumnType.Modify_ComboxColumn, GridColumnType.TimeColumn, GridColumnType.ImageColumn}},
            { BasicDataType.Picture, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.LinkColumn, GridColumnType.ImageColumn}},
            { BasicDataType.ImageAddress, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.LinkColumn} },
            { BasicDataType.UpDocType, new List<GridColumnType>(){GridColumnType.AttachmentsColumn}},
            { BasicDataType.UpDocAttach, new List<GridColumnType>(){GridColumnType.Modify_ComboxColumn}},
            { BasicDataType.Base64Address, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.TemplateColumn} },
            { BasicDataType.FileAddress, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.TemplateColumn} },
            { BasicDataType.Custom, new List<GridColumnType>(){GridColumnType.TextColumn, GridColumnType.TemplateColumn} },
        };

        /// <summary>
        /// 类型绑定的列
        /// </summary>
        public static Dictionary<BasicDataType, List<GridColumnType>> FieldTypeToColumnType
        {
            // Like ContextFieldDIC, this exposes the shared instance itself.
            get { return ViewBindingHelper.fieldTypeToColumnType; }
        }

        /// <summary>
        /// 获取布局内的布局的视图名称
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>
        public static List<string> GetInLayoutViewName(LayoutInfo layout) {
            // Names are appended part by part in Parts order, and duplicates are kept. For
            // example, parts holding ["A","B"] and ["B"] give ["A","B","B"].
            List<string> names = new List<string>();
            foreach (PartInfo part in layout.Parts) {
                names.AddRange(part.ViewNames.ToList());
            }
            return names;
        }

        /// <summary>
        /// 获取选项卡布局布局的视图名称
        /// </summary>
        /// <param name="_pageInfo"></param>
        /// <returns></returns>
        public static List<string> GetInTabViewName(IPageInfo _pageInfo)
        {
            List<string> names = new List<string>();
            // Only top-level views of the page are searched, so a tab view nested inside a
            // container view is not visited.
            IEnumerable<TabViewInfo> tabviews = _pageInfo.Views.Where(v => v is TabViewInfo).Cast<TabViewInfo>();
            foreach (TabViewInfo item in tabviews)
            {
                foreach (ITabInfo tab in item.Tabs)
                {
                    // Tabs with a null or empty ViewRef add nothing, so the result only holds
                    // views that tabs actually reference.
                    if (!string.IsNullOrEmpty(tab.ViewRef))
                    {
                        names.Add(tab.ViewRef);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// Uses the same window-view filter as GetInWindowViewNames but returns each view's Name
        /// rather than its ViewName.
        /// </summary>
        public static List<string> GetNonBindViewName(IPageInfo _pageInfo)
        {
            List<string> names = _pageInfo.Views.Where(v => v is IWindowViewInfo).
                Select(x => x.Name).ToList();
            return names;
        }

        /// <summary>
        /// 获取所有窗口名称
        /// </summary>
        /// <param name="_pageInfo"></param>
        /// <returns></returns>
        public static List<string> GetInWindowViewNames(IPageInfo _pageInfo)
        {
            // ViewName is read through IWindowViewInfo and is a separate property from the base
            // Name used by GetNonBindViewName.
            List<string> names = _pageInfo.Views.Where(v => v is IWindowViewInfo).
                Cast<IWindowViewInfo>().Select(x => x.ViewName).ToList();
            return names;
        }

        /// <summary>
        /// 创建新的窗口的名字
        /// </summary>
        /// <param name="baseName"></param>
        /// <returns></returns>
        public static string CreateViewName<T>(IPageInfo _pageInfo,string baseName) where T : IBaseView
        {
            // The candidate name is checked against top-level views and the direct children of
            // container views.
            var views = GetAllViews(_pageInfo);
            // Only views of type T count as taken, so a view of a different type with the same
            // name does not force a suffix, whereas ExistsViewName compares against views of every
            // type.
            var viewNames = views.Where(v => v is T).Select(v => v.Name).ToList();
            string name = GetUniqueName(viewNames, baseName);
            return name;
        }


        /// <summary>
        /// 判断名称存在否
        /// </summary>
        /// <param name="_pageInfo"></param>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static bool ExistsViewName(IPageInfo _pageInfo, string viewName) {
            var views = GetAllViews(_pageInfo);
            // The == comparison is ordinal and case-sensitive, so "View1" and "view1" are treated
            // as different names.
            return views.Any(v => v.Name == viewName);
        }


        /// <summary>
        /// 提示视图已存在
        /// </summary>
        /// <param name="viewName"></param>
        public static void PromptNameExists(Form frm, string viewName) {
            // The prompt tells the user that the given name already exists and asks them to change
            // it.
            UIUtils.ShowPrompt("该名称("+viewName+")已存在，请修改。");
            // Setting DialogResult to None on a modal form cancels the close that a button with a
            // DialogResult would trigger, so the user can correct the name.
            frm.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Flattening goes one level deep. Each container is added before its children, but
        /// containers nested inside containers do not have their own children added.
        /// </summary>
        private static List<IBaseView> GetAllViews(IPageInfo _pageInfo) {
            List<IBaseView> views = new List<IBaseView>();
            foreach (IBaseView view in _pageInfo.Views)
            {
                views.Add(view);
                if (view is IContainerViewInfo) {
                    views.AddRange(((IContainerViewInfo)view).Views.ToArray());
                }
            }
            return views;
        }

        /// <summary>
        /// Appends a rising counter until the candidate matches no entry. For example, names
        /// ["View","View1"] with base "View" first match "View" (counter 1, "View1"), then match
        /// "View1" (counter 2, "View2"), and then find no match, so "View2" is returned. A base
        /// name that is not taken comes back unchanged, and the first suffix used is 1.
        /// </summary>
        private static string GetUniqueName(List<string> names, string baseName) {
            string newName = baseName;
            bool exists = true;
            int counter = 0;
            while (exists)
            {
                exists = false;
                foreach (string w in names)
                {
                    if (w == newName)
                    {
                        exists = true;
                        counter++;
                        newName = baseName + counter;
                        // Breaking out restarts the whole scan for the new candidate, because an
                        // entry earlier in the list may equal it.
                        break;
                    }
                }
            }
            return newName;
        }


        /// <summary>
        /// 初始化表单字段
        /// </summary>
        /// <param name="fieldInfo"></param>
        /// <param name="dataField"></param>
        public static void InitFormField(IFormFieldInfo fieldInfo, IDataFieldInfo dataField)
        {
            // A new MultilingualField is built from the data field's alias on each call, so form
            // fields never share one label object.
            MultilingualField field = new MultilingualField();
            field.Assign(dataField.Alias);
            // Unlike AllowBlank, the FieldLabel, EnumType, MaxLength and DictID entries are
            // written without a ContainsKey check. The property bag must already hold each of them
            // when its branch runs.
            fieldInfo.Properties["FieldLabel"].Value = field;
            // This only tightens the rule: when the data field allows blanks, AllowBlank keeps
            // whatever value the form field already had.
            if (!dataField.AllowBlank)
            {
                if (fieldInfo.Properties.ContainsKey("AllowBlank"))
                {
                    fieldInfo.Properties["AllowBlank"].Value = false;
                }
            }
            if (dataField.DataType.BasicType == BasicDataType.Enum)
            {
                fieldInfo.Properties["EnumType"].Value = dataField.DataType.FullTypeName;
            }
            // MaxLength is set only for TextField components. A data field Length of 0 is treated
            // as unlimited and becomes Int32.MaxValue, while a Length of 50 is copied as 50.
            if (fieldInfo.Type == ComponentType.TextField)
            {
                if (dataField.Length == 0)
                {
                    fieldInfo.Properties["MaxLength"].Value = Int32.MaxValue;
                }
                else
                {
                    fieldInfo.Properties["MaxLength"].Value = dataField.Length;
                }
            }

            if (dataField.DataType.BasicType == BasicDataType.UpDocType)
            {
                // The dictionary id is the part of FullTypeName before the first '#'. For example,
                // "ABC#1" gives "ABC". Split always returns at least one element, so a name with
                // no '#' is used whole.
                var sarr = dataField.DataType.FullTypeName.Split('#');
                if (sarr.Length > 0)
                {
                    fieldInfo.Properties["DictID"].Value = sarr[0];
                }
            }


        }

    }
}
