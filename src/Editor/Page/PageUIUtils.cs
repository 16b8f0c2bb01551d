/*
 * Creates page UI metadata: entity and toolbar categories, grid columns and form fields, plus data
 * fields and data items built from entity property metadata. GetDataField and
 * CreateDataItemByLinkPropertyInfo turn entity properties into data-side definitions.
 * CreateGridColumn and CreateFormField turn a data field into a component, choosing its type by
 * looking up the field's basic type in ViewBindingHelper maps and taking the first mapped entry.
 * Generated names prefix the field name and replace dots with underscores, e.g. Order.Customer
 * gives col_Order_Customer, while Path keeps the dotted name.
 */
#region Imports

using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.Model;
using VALRELIO.Studio.Metadata.Utils;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page {
  public static class PageUIUtils {
    #region Titled Components

    /// <summary>
    /// The name is only made unique when existing categories are passed; otherwise it keeps the
    /// constructor's value. Every result gets a fresh EntityLayoutInfo.
    /// </summary>
    public static EntityCategoryInfo CreateEntityCategoryInfo(IMetadataObject[] categories = null) {
      var eci = new EntityCategoryInfo();
      if (categories != null) {
        eci.Name = categories.GetUniqueName("Category");
      }
      eci.Layout = new EntityLayoutInfo();

      return eci;
    }

    public static ToolbarCategoryInfo CreateToolbarCategoryInfo(string parentViewName = null,
                                                                IMetadataObject[] categories = null) {
      var tbc = new ToolbarCategoryInfo();
      // Both arguments are needed for a name. For example, parent view main yields main_toolbar,
      // adjusted by GetUniqueName against the given categories.
      if (parentViewName != null && categories != null) {
        tbc.Name = categories.GetUniqueName(string.Format("{0}_toolbar", parentViewName));
      }

      return tbc;
    }
    #endregion

    #region 根据指定数据元素创建UI组件

    public static GridColumnInfo CreateGridColumn(IDataFieldInfo item) {
      var column = new GridColumnInfo();
      column.Width = 120;
      column.Name = "col_" + item.Name.Replace('.', '_');
      column.Path = item.Name;
      column.Alias.Assign(item.Alias);

      // 获取当前语言对应的别名内容
      var aliasStr = column.Alias.GetValue(MultilingualField.CurrentCulture);

      //如果当前语言的别名内容为空，则根据元素的名称设定
      if (string.IsNullOrEmpty(aliasStr)) {
        column.Alias.SetValue(MultilingualField.CurrentCulture, column.Name);
      }

      if (item.IsI18n) {
        column.ColumnType = GridColumnType.I18n;
      }
      else {
        // The first entry of the type's mapped column types is the default choice; unmapped or missing types get a text column.
        column.ColumnType = item.DataType != null && ViewBindingHelper.FieldTypeToColumnType.TryGetValue(item.DataType.BasicType, out var types) ? types[0] : GridColumnType.TextColumn;
      }

      // DictColumn can only come from the map lookup, which requires a non-null DataType, so
      // DataType is never null when this branch runs. The type name is split on '#' and its first
      // part kept, e.g. D01#Color gives D01.
      if (column.ColumnType == GridColumnType.DictColumn && !string.IsNullOrEmpty(item.DataType.FullTypeName)) {
        //字典编号作为第一个值存入
        string[] typeName = item.DataType.FullTypeName.Split(new[] { '#' });
        if (typeName.Length > 0) {
          // 装储字典编号
          column.Properties["DictID"].Value = typeName[0];
        }
      }

      return column;
    }

    public static FormFieldInfo CreateFormField(IDataFieldInfo item, bool isLookupCtrl) {
      // A primary key field gets no form component, and the caller receives null.
      if (item.PrimaryKey) {
        return null;
      }
      var field = new FormFieldInfo();
      field.Name = "Efd_" + item.Name.Replace('.', '_');
      field.Path = item.Name;

      if (isLookupCtrl) {
        field.Type = ComponentType.LookupField;
        // The reference page comes from the field's parent data item, under the same
        // S_DefaultRefPage key that CreateDataItemByLinkPropertyInfo copies from a linked entity.
        // An empty value leaves RefPage unset.
        var di = item.GetParent<IDataItem>();
        var page = di.ExtData.GetValue("S_DefaultRefPage");
        if (!string.IsNullOrEmpty(page)) {
          field.Properties["RefPage"].Value = page;
        }
      }
      else if (item.IsI18n) {
        field.Type = ComponentType.MLStringBox;
      }
      else {
        field.Type = ViewBindingHelper.ContextFieldDIC.TryGetValue(item.DataType.BasicType, out var types) ? types[0] : ComponentType.TextField;
      }

      if (field.Type == ComponentType.EnumBox) {
        field.Properties["EnumType"].Value = item.DataType.FullTypeName;
      }

      if (field.Type == ComponentType.IntBox) {
        // A length of 0 means no limit, so the maximum becomes Int32.MaxValue; otherwise the
        // field's own length is used.
        if (item.Length == 0) {
          field.Properties["MaxLength"].Value = Int32.MaxValue;
        }
        else {
          field.Properties["MaxLength"].Value = item.Length;
        }
      }

      if (field.Type == ComponentType.DictBox) {
        // Without a type name no dictionary ID can be stored, so the user is warned and no field
        // is returned.
        if (item.DataType == null || string.IsNullOrEmpty(item.DataType.FullTypeName)) {
          UIUtils.ShowWarn(string.Format("出现了一个坏字典字段({0})", item.Name));
          return null;
        }
        //字典编号作为第一个值存入
        string[] typeName = item.DataType.FullTypeName.Split(new[] { '#' });
        if (typeName.Length > 0) {
          field.Properties["DictID"].Value = typeName[0];
        }
        // A collection data type makes the dictionary box multi-selectable.
        field.Properties["MultiSelectable"].Value = item.DataType.IsCollection;
      }

      // Only component types that carry a FieldLabel property get a label. It copies the alias and
      // falls back to the field name when the current culture's label is empty.
      if (field.GetProperty("FieldLabel") != null) {
        var fieldLabel = (MultilingualField) field.Properties["FieldLabel"].Value;
        fieldLabel.Assign(item.Alias);
        var labelStr = fieldLabel.GetValue(MultilingualField.CurrentCulture);
        if (string.IsNullOrEmpty(labelStr)) {
          fieldLabel.SetValue(MultilingualField.CurrentCulture, field.Name);
        }
      }
      return field;
    }

    #endregion

    #region 直接获取数据元素

    public static DataFieldInfo GetDataField(IPropertyInfo property, IDataItem currentDataItem = null) {
      DataFieldInfo fieldInfo;

      // A field already on the data item with the same name is reused, so that object is updated
      // in place and keeps any settings not overwritten below. Otherwise a new field marked as not
      // custom is created.
      if (currentDataItem == null ||
          !currentDataItem.Fields.Any(f => f.Name == property.Name)) {
        fieldInfo = new DataFieldInfo {
          Name = property.Name,
          IsCustomField = false
        };
      }
      else {
        fieldInfo = (DataFieldInfo) currentDataItem.Fields.First(f => f.Name == property.Name);
      }

      fieldInfo.PrimaryKey = property.IsKey;
      fieldInfo.AllowBlank = property.IsNullable;
      fieldInfo.IsI18n = property.IsMultilingual;
      fieldInfo.DataType = property.DataType.DeepClone();

      fieldInfo.Alias.Assign(property.Alias);

      fieldInfo.IsLinkProperty = (property is ILinkPropertyInfo);
      // Only persistent properties set Length, so for any other property a reused field keeps its
      // previous length.
      if (property is IPersistentPropertyInfo) {
        fieldInfo.Length = ((IPersistentPropertyInfo) property).Length;
      }

      return fieldInfo;
    }

    public static DataItem CreateDataItemByLinkPropertyInfo(LinkPropertyInfo linkProp) {
      var di = new DataItem();
      di.Alias.Assign(linkProp.Alias);
      di.DataType = linkProp.DataType.DeepClone() as DataType;
      di.Name = linkProp.Name;
      // Copying S_DefaultRefPage lets CreateFormField later fill RefPage for lookup fields whose
      // parent is this data item.
      if(linkProp.Entity.ExtData.HasExtendData("S_DefaultRefPage")) {        
        var ddiStr = linkProp.Entity.ExtData.GetValue("S_DefaultRefPage");
        di.ExtData.SetValue("S_DefaultRefPage", ddiStr);
      }
      return di;
    }

    #endregion

  }
}
