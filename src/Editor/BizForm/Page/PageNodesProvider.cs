/*
 * Builds the editor tree for a business page: it gives each page, view, tab, toolbar, toolbar
 * item, column, field category and field node its display label, its child nodes and its icon key.
 * GetChildren walks from the page into its views, from grid and entity views into their toolbar
 * and column or category lists, and from tabs and window views to the page view they reference by
 * name. GetLabel and GetImageKey test the node's type in a fixed order, and the first match wins.
 * Each also returns, through refProperties, the property names or paths that the returned text or
 * key is read from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    /// <summary>
    /// Resolves tab and window view references against the page passed to the constructor, not
    /// against whatever page the tree node came from.
    /// </summary>
    class PageNodesProvider : AbstractTreeProvider
    {
        /// <summary>
        /// Icon keys returned by GetImageKey; the string values, not the constant names, are what
        /// the tree looks icons up by.
        /// </summary>
        public const string TagPag = "Page";
        public const string TagToolbar = "ToolBarView";
        public const string TagGridView = "GridView";
        public const string TagEntityView = "EntityView";
        public const string TagTabControl = "TabView";
        public const string TagEntityCatalog = "Category";
        public const string TagToolbarCatalog = "ToolbarCategory";
        public const string TagWindowView = "WindowView";
        public const string TabPage = "TabPage";

        /// <summary>
        /// Page whose TargetPage.Views list is searched when a tab or window view node is expanded.
        /// </summary>
        private BizPageInfo _Page;

        public PageNodesProvider(BizPageInfo page)
        {
            _Page = page;
        }

        /// <summary>
        /// Returns the alias text for Context.CurrentCulture, falling back to the plain name when
        /// that text is null, empty or only whitespace; for example, an alias of "  " with name
        /// "Orders" gives "Orders".
        /// </summary>
        protected string GetAliasName(IMultilingualField aias, string name)
        {
            var value = aias.GetValue(Context.CurrentCulture);
            if (!string.IsNullOrWhiteSpace(value))
                return value;

            return name;
        }

        /// <summary>
        /// refProperties starts as a one-slot array so branches that watch only one property can
        /// fill index 0; branches that watch several replace the array.
        /// </summary>
        public override string GetLabel(object nodeElement, out string[] refProperties)
        {
            refProperties = new string[1];

            if (nodeElement is IPageInfo)
            {
                var compInfo = nodeElement as BizPageInfo;
                refProperties[0] = "Alias";
                // Labelling a page node also switches on DefaultNotifyEnabled on that page object,
                // so this call has a side effect on the metadata.
                compInfo.DefaultNotifyEnabled = true;
                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                return string.Format("页面[{0}]", name);
            }

            if (nodeElement is IEntityViewInfo)
            {
                // For view types that keep Hidden in their Properties dictionary, the watched path
                // is the entry's ObjectPath plus "Value", so the label depends on the nested value
                // rather than on the entry object.
                var compInfo = nodeElement as IEntityViewInfo;
                if (compInfo.Properties.ContainsKey("Hidden"))
                {
                    var proKey = MetadataPath.Combine(compInfo.Properties["Hidden"].ObjectPath, "Value");
                    refProperties = new string[] { proKey, "Alias" };
                }
                else
                    refProperties = new string[] { "Alias" };
                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                // A Hidden entry that a checkbox binding added without a value counts as shown.
                if (compInfo.Properties.ContainsKey("Hidden") && Equals(compInfo.Properties["Hidden"].Value, true))
                {
                    return string.Format("卡片[{0}](已隐藏)", name);
                }
                return string.Format("卡片[{0}]", name);
            }

            if (nodeElement is IWindowViewInfo)
            {
                var compInfo = nodeElement as IWindowViewInfo;
                refProperties[0] = "Alias";
                var name = GetAliasName(compInfo.Alias, compInfo.Name);

                return string.Format("窗体[{0}]", name);
            }


            // Same Hidden handling as entity views: the path is added only if a Hidden entry
            // exists, and the suffix is shown only when its value equals a boxed true.
            if (nodeElement is IGridViewInfo)
            {
                var compInfo = nodeElement as IGridViewInfo;
                if (compInfo.Properties.ContainsKey("Hidden"))
                {
                    var proKey = MetadataPath.Combine(compInfo.Properties["Hidden"].ObjectPath, "Value");
                    refProperties = new string[] { proKey, "Alias" };
                }
                else
                    refProperties = new string[] { "Alias" };

                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                if (compInfo.Properties.ContainsKey("Hidden") && Equals(compInfo.Properties["Hidden"].Value, true))
                {
                    return string.Format("表格[{0}](已隐藏)", name);
                }
                return string.Format("表格[{0}]", name);
            }
            // Tab views follow the same Hidden pattern as grid and entity views.
            if (nodeElement is ITabViewInfo)
            {
                var compInfo = nodeElement as ITabViewInfo;
                if (compInfo.Properties.ContainsKey("Hidden"))
                {
                    var proKey = MetadataPath.Combine(compInfo.Properties["Hidden"].ObjectPath, "Value");
                    refProperties = new string[] { proKey, "Alias" };
                }
                else
                    refProperties = new string[] { "Alias" };

                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                if (compInfo.Properties.ContainsKey("Hidden") && Equals(compInfo.Properties["Hidden"].Value, true))
                {
                    return string.Format("页签[{0}](已隐藏)", name);
                }
                return string.Format("页签[{0}]", name);
            }
            // Individual tabs expose Hidden as a plain bool member, so the plain "Hidden" property
            // name is watched instead of a dictionary path.
            if (nodeElement is ITabInfo)
            {
                var compInfo = nodeElement as ITabInfo;
                refProperties = new string[] { "Alias", "Hidden" };

                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                if (compInfo.Hidden)
                    return string.Format("[{0}](已隐藏)", name);

                return string.Format("[{0}]", name);
            }

            // Toolbar views follow the same Hidden pattern; the check is on ToolbarViewInfo itself
            // rather than an interface.
            if (nodeElement is ToolbarViewInfo)
            {
                var compInfo = nodeElement as ToolbarViewInfo;

                if (compInfo.Properties.ContainsKey("Hidden"))
                {
                    var proKey = MetadataPath.Combine(compInfo.Properties["Hidden"].ObjectPath, "Value");
                    refProperties = new string[] { proKey, "Alias" };
                }
                else
                    refProperties = new string[] { "Alias" };

                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                if (compInfo.Properties.ContainsKey("Hidden") && Equals(compInfo.Properties["Hidden"].Value, true))
                {
                    return string.Format("工具栏[{0}](已隐藏)", name);
                }
                return string.Format("工具栏[{0}]", name);
            }
            if (nodeElement is IToolbarCategoryInfo)
            {
                var compInfo = nodeElement as IToolbarCategoryInfo;
                refProperties = new string[] { "Alias", "Name" };
                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                return string.Format("分组[{0}]", name);
            }
            // The Text path is built from the Properties ObjectPath with an indexer suffix even
            // when no Text entry exists yet, so the label can still depend on that path.
            if (nodeElement is IToolbarItemInfo)
            {
                var compInfo = nodeElement as IToolbarItemInfo;

                var textProKey = MetadataPath.Combine(compInfo.Properties.ObjectPath + "[\"Text\"]", "Value");
                refProperties = new string[] { textProKey, "Name" };
                // Separator, fill and space items return a fixed label before any Text or Hidden
                // lookup, so those entries never change their label.
                if (compInfo.Type == ComponentType.Separator)
                    return "分隔符";
                if (compInfo.Type == ComponentType.Fill)
                    return "填充符";
                if (compInfo.Type == ComponentType.Space)
                    return "空白符";

                // Other items show their Name unless a Text entry exists, in which case its
                // multilingual value for the current culture is used, falling back to Name.
                var label = compInfo.Name;
                if (compInfo.Properties.ContainsKey("Text"))
                {
                    label = string.Format("{0}", GetAliasName(compInfo.Properties["Text"].Value as IMultilingualField, compInfo.Name));
                }

                // When Hidden exists its path is put first in refProperties, ahead of the Text
                // path and Name; the hidden suffix is added only when the value equals a boxed
                // true.
                if (compInfo.Properties.ContainsKey("Hidden"))
                {
                    var proKey = MetadataPath.Combine(compInfo.Properties["Hidden"].ObjectPath, "Value");
                    refProperties = new string[] { proKey, textProKey, "Name" };
                    if (Equals(compInfo.Properties["Hidden"].Value, true))
                    {
                        return string.Format("{0}(已隐藏)", label);
                    }
                }
                return label;
            }
            // Grid columns use their Hidden bool directly; the label is the alias or name, with
            // the hidden suffix when Hidden is set.
            if (nodeElement is IGridColumnInfo)
            {
                var compInfo = nodeElement as IGridColumnInfo;
                refProperties = new string[] { "Alias", "Name", "Hidden" };
                if (compInfo.Hidden)
                {
                    var name = GetAliasName(compInfo.Alias, compInfo.Name);
                    return string.Format("{0}(已隐藏)", name);
                }
                return GetAliasName(compInfo.Alias, compInfo.Name);
            }

            // Form fields take their label from the FieldLabel property entry, falling back to
            // Name, and watch that entry's Value path together with Name and Hidden.
            if (nodeElement is FormFieldInfo)
            {
                var compInfo = nodeElement as FormFieldInfo;

                var textProKey = MetadataPath.Combine(compInfo.Properties.ObjectPath + "[\"FieldLabel\"]", "Value");
                refProperties = new string[] { textProKey, "Name", "Hidden" };

                var label = compInfo.Name;
                if (compInfo.Properties.ContainsKey("FieldLabel"))
                {
                    label = string.Format("{0}", GetAliasName(compInfo.Properties["FieldLabel"].Value as IMultilingualField, compInfo.Name));
                }

                if (compInfo.Hidden)
                   return  string.Format("{0}(已隐藏)", label);
                return label;
            }

            if (nodeElement is IEntityCategoryInfo)
            {
                var compInfo = nodeElement as IEntityCategoryInfo;
                refProperties[0] = "Alias";
                var name = GetAliasName(compInfo.Alias, compInfo.Name);
                return string.Format("分组[{0}]", name);
            }

            //页面
            if (nodeElement is BizPageInfo)
            {
                var compInfo = nodeElement as BizPageInfo;
                refProperties[0] = "Alias";
                return string.Format("{0}", GetAliasName(compInfo.Alias, compInfo.Name));
            }

            // Collection nodes get fixed labels and watch nothing beyond the default slot; they
            // are matched by their exact generic list type.
            if (nodeElement is MetadataList<IGridColumnInfo>)
            {
                return "列定义";
            }

            if (nodeElement is MetadataList<IEntityCategoryInfo>)
                return "字段绑定信息";

            if (nodeElement is MetadataList<IToolbarCategoryInfo>)
                return "工具栏";
            if (nodeElement is NoKeyNotifierList<IBizPageViewInfo>)
                return "弹出窗体";
            // Any type not matched above is labelled by the base provider, which also sets
            // refProperties.
            return base.GetLabel(nodeElement, out refProperties);
        }

        public override IList GetChildren(object parentElement)
        {
            // Arrays are passed through unchanged, so the pairs built below (toolbar plus list)
            // list their two members as children directly.
            if (parentElement is object[])
                return (object[])parentElement;

            // An entity view expands into two children, its toolbar and its category list; a grid
            // view expands into its toolbar and its column list.
            if (parentElement is IEntityViewInfo)
            {
                var element = parentElement as IEntityViewInfo;
                return new object[] { element.Toolbar, element.Categories };
            }
            if (parentElement is IGridViewInfo)
            {
                var element = parentElement as IGridViewInfo;
                return new object[] { element.Toolbar, element.Columns };
            }

            if (parentElement is ITabViewInfo)
            {
                var element = parentElement as ITabViewInfo;
                return element.Tabs;
            }
            // A tab's only child is the first view in the page's TargetPage.Views whose Name
            // equals ViewRef; if none matches, the single child is null.
            if (parentElement is ITabInfo)
            {
                var element = parentElement as ITabInfo;
                IBaseView view = null;
                foreach (var v in _Page.TargetPage.Views)
                {
                    if (v.Name == element.ViewRef)
                    {
                        view = v;
                        break;
                    }
                }
               return new object[] { view };
            }
            if (parentElement is ToolbarViewInfo)
            {
                var element = parentElement as ToolbarViewInfo;
                return element.Toolbar;
            }

            if (parentElement is IToolbarCategoryInfo)
            {
                var element = parentElement as IToolbarCategoryInfo;
                return element.Items;
            }
            if (parentElement is IEntityCategoryInfo)
            {
                var element = parentElement as IEntityCategoryInfo;
                return element.Fields;
            }
            // A page's children are the TargetView of each entry in Views, in list order.
            if (parentElement is BizPageInfo)
            {
                var element = parentElement as BizPageInfo;
                List<object> views = new  List<object>();
                foreach (var view in  element.Views)
                {
                    views.Add(view.TargetView);
                }
                return views;
            }

            //窗体
            if (parentElement is IWindowViewInfo)
            {
                var element = parentElement as IWindowViewInfo;

                IBaseView view = null;
                foreach (var v in _Page.TargetPage.Views)
                {
                    if (v.Name == element.ViewName)
                    {
                        view = v;
                        break;
                    }
                }
                return new object[] { view };
            }

            // Lists not handled above, such as category item, field and column lists, are their
            // own children. This test comes after the element checks, so any element type listed
            // earlier is expanded by its own rule first.
            if (parentElement is IList)
                return parentElement as IList;

            // Leaf nodes return an empty array rather than null.
            return new object[0];
        }

        public override string GetImageKey(object nodeElement, out string[] refProperties)
        {
            // Most keys are fixed per type, so refProperties stays empty unless the key is read
            // from the node's Type.
            refProperties = new string[0];

            if (nodeElement is IEntityViewInfo)
            {
                return TagEntityView;
            }

            //窗体
            if (nodeElement is IWindowViewInfo)
            {
                return TagWindowView;
            }

            if (nodeElement is IGridViewInfo)
            {
                return TagGridView;
            }

            if (nodeElement is ITabViewInfo)
            {
                return TagTabControl;
            }
            if (nodeElement is ITabInfo)
            {
                return TabPage;
            }
            if (nodeElement is ToolbarViewInfo)
            {
                return TagToolbar;
            }

            if (nodeElement is IToolbarCategoryInfo)
            {
                return TagToolbarCatalog;
            }
            // Toolbar item icons follow the item's Type, which is why "Type" is reported as the
            // watched property.
            if (nodeElement is IToolbarItemInfo)
            {
                refProperties = new string[] { "Type" };
                var compInfo = nodeElement as IToolbarItemInfo;
                var compType = compInfo.Type;

                switch (compType)
                {
                    case ComponentType.Button:
                        return "Button";
                    case ComponentType.Text:
                        return "Text";
                    case ComponentType.Separator:
                        return "Separator";
                    case ComponentType.Fill:
                        return "Fill";
                    case ComponentType.Space:
                        return "Spacer";
                    case ComponentType.TextField:
                        return "TextField";
                    case ComponentType.NumberField:
                        return "NumberField";
                    case ComponentType.DateField:
                        return "DateField";
                    // EnumField and AssociateField share the "EnumField" key, and CheckBox maps to
                    // lower-case "checkbox"; any other type falls back to its enum name.
                    case ComponentType.EnumField:
                    case ComponentType.AssociateField:
                        return "EnumField";
                    case ComponentType.LookupField:
                        return "LookupField";
                    case ComponentType.ComboBox:
                        return "ComboBox";
                    case ComponentType.CheckBox:
                        return "checkbox";
                    default:
                        return compInfo.Type.ToString();
                }
            }
            if (nodeElement is IGridColumnInfo)
            {
                return "Column";
            }
            // The column list reuses the "Category" key; below, the entity category list uses
            // "ToolbarCategory" and the toolbar category list uses "ToolBarView".
            if (nodeElement is MetadataList<IGridColumnInfo>)
                return TagEntityCatalog;
            // Form field icons are the enum name of the field's Type, so a field of type TextField
            // gets the key "TextField".
            if (nodeElement is FormFieldInfo)
            {
                refProperties = new string[] { "Type" };
                var compInfo = nodeElement as FormFieldInfo;
                return compInfo.Type.ToString();
            }

            if (nodeElement is IEntityCategoryInfo)
                return TagEntityCatalog;

            if (nodeElement is BizPageInfo)
            {
                return TagPag;
            }
            if (nodeElement is MetadataList<IEntityCategoryInfo>)
                return TagToolbarCatalog;

            if (nodeElement is MetadataList<IToolbarCategoryInfo>)
                return TagToolbar;
            // Types not matched here get their key and refProperties from the base provider.
            return base.GetImageKey(nodeElement, out refProperties);
        }
    }
}
