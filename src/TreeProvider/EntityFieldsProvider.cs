/*
 * Builds an entity view tree in three levels: the view yields its categories, each category yields
 * its form fields, and fields are leaves. Before a category returns its fields they pass through
 * ComponentOrderHelper.OrderItems. A field's label is its Name followed by its FieldLabel value in
 * parentheses, and its icon comes from GetKey, which maps the field's component type to an icon
 * key. The names put into refProperties mark the properties the tree watches so a node's label or
 * icon can be rebound when they change.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Resources;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.TreeProvider {
    
    public class EntityFieldsProvider : AbstractTreeProvider {
        public override string GetLabel(object element, out string[] refProperties) {
            if (element is IFormFieldInfo) {
                IFormFieldInfo ui = (IFormFieldInfo)element;
                if (ui.Properties.Contains("FieldLabel")) {
                    // The watched path is the FieldLabel property's ObjectPath joined with "Value"
                    // by MetadataPath.Combine, so editing the label's value, not only the Name,
                    // rebinds the node.
                    string objPath = ui.Properties["FieldLabel"].ObjectPath;
                    objPath = MetadataPath.Combine(objPath, "Value");
                    refProperties = new string[]{"Name", objPath};
                } else {
                    refProperties = new string[] { "Name" };
                }
                string text = ui.Name;
                // Example: Name "amount" with a FieldLabel value of "Amount" gives
                // "amount(Amount)"; with no FieldLabel, or a null value, the label is just
                // "amount".
                if (ui.Properties.ContainsKey("FieldLabel") && ui.Properties["FieldLabel"].Value != null) {
                    text = text + "(" + ui.Properties["FieldLabel"].Value.ToString() + ")";
                }
                return text;
            }
            // Objects that are not form fields take the base provider's label.
            return base.GetLabel(element, out refProperties);
        }
        public override string GetImageKey(object element, out string[] refProperties) {
            refProperties = new string[] { };
            if (element is IEntityCategoryInfo) {
                return "Category";
            } else if (element is IFormFieldInfo) {
                // The field's icon is derived from its Type, so Type is watched to refresh the
                // icon when the component type changes.
                refProperties = new string[]{"Type"};
                return GetKey((IFormFieldInfo)element);
            }
            return "";
        }

        /// <summary>
        /// 重写或取依赖项树的图标
        /// </summary>
        /// <param name="field">组件接口类</param>
        /// <returns>返回表示该字段类型的图标标识名称</returns>
        public static string GetKey(IFormFieldInfo field) {
            // Several types share a key: EnumField, ComboBox, EmailField, GenCertificate and
            // DetailView all map to "EnumField", both separator types to "ToolbarSeparator", and
            // both display types to "DisplayField"; any unlisted type gets an empty key.
            switch (field.Type) {
                case ComponentType.Text: return "Text"; 
                case ComponentType.HtmlEditor: return "HtmlEditor"; 
                case ComponentType.TextArea: return "TextArea"; 
                case ComponentType.LookupField: return "LookupField"; 
                case ComponentType.NumberField: return "NumberField"; 
                case ComponentType.DateField: return "DateField"; 
                case ComponentType.Button: return "Button"; 
                case ComponentType.EnumField: 
                case ComponentType.ComboBox:
                case ComponentType.EmailField: 
                case ComponentType.GenCertificate: 
                case ComponentType.DetailView: return "EnumField";
                case ComponentType.RadioGroup: return "RadioGroup";
                case ComponentType.CheckboxGroup: return "CheckboxGroup";
                case ComponentType.TimeField: return "TimeField"; 
                case ComponentType.Image: return "image";
                case ComponentType.Money: return "money";
                case ComponentType.CheckBox: return "CheckBox"; 
                case ComponentType.CustomTriggerField: return "CustomTriggerField"; 
                case ComponentType.SplitButton: return "SplitButton";
                case ComponentType.ToolbarTextItem: return "ToolbarTextItem";
                case ComponentType.Separator:
                case ComponentType.ToolbarSeparator: return "ToolbarSeparator";
                case ComponentType.ToolbarView: return "ToolbarView";
                case ComponentType.EntityView: return "EntityView";
                case ComponentType.GridView: return "GridView";
                case ComponentType.QueryView: return "QueryView";
                case ComponentType.ChartView: return "ChartView";
                case ComponentType.DisplayTextField: 
                case ComponentType.DisplayHtmlField: return "DisplayField";
                case ComponentType.Color: return "color";
            }
            return "";
        }

        /// <summary>
        /// 重写要显示树项的子项
        /// </summary>
        /// <param name="parent">父树项</param>
        /// <returns>子树项列表</returns>
        public override System.Collections.IList GetChildren(object parent) {
            if (parent is IEntityViewInfo) {
                return ((IEntityViewInfo)parent).Categories;
            }

            if (parent is IEntityCategoryInfo) {
                // 字段按项进行排序。
                var fields = ((IEntityCategoryInfo)parent).Fields;
                // The category's own Fields list goes to OrderItems and that same reference is
                // returned, so the tree gets the list in whatever order OrderItems leaves it.
                Editor.Page.ComponentOrderHelper.OrderItems(fields);
                return fields;
            }
            // Fields and other objects get an empty array rather than null.
            return new object[] { };
        }
    }
}
