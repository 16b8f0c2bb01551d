/*
 * Looks up fields of page data items and replaces a data item's content with a newly chosen one.
 * Null data items yield an empty list or a null field instead of an error. GetDataItem finds the
 * data item from the component's enclosing binding view.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 页面数据项的字段查找
    /// </summary>
    public static class DataItemHelper
    {
        /// <summary>
        /// 数据项的全部字段(含经单值关联可达的, 以路径命名); 数据项为空时为空表
        /// </summary>
        public static List<IDataFieldInfo> GetDataItemAllSubFields(IDataItem dataItem)
        {
            return dataItem == null ? new List<IDataFieldInfo>() : dataItem.GetDataItemAllSubFields();
        }

        /// <summary>
        /// 按路径(如 dept.Name)取字段, 没有时为 null
        /// </summary>
        public static IDataFieldInfo GetFieldByName(IDataItem dataItem, string path)
        {
            return dataItem == null ? null : dataItem.GetFieldByName(path);
        }

        /// <summary>
        /// 组件所在视图绑定的数据项, 及组件路径(Path)所指的字段
        /// </summary>
        public static void GetDataItem(IBaseComponent component, out IDataItem dataItem, out IDataFieldInfo field)
        {
            // The nearest parent view of this type supplies the data item. Without one, both
            // outputs are null.
            var view = component.GetParent<DataSouceBindingView>();
            dataItem = view == null ? null : view.DataSourceObject;
            // Only field components have a path to resolve; any other component gets a null field.
            field = component is IBaseField ? GetFieldByName(dataItem, ((IBaseField)component).Path) : null;
        }
    
        /// <summary>
        /// 以重新选择的数据项替换当前数据项的类型、别名、字段和子数据项(名称不变)
        /// </summary>
        public static void UpdateCurrentDataItem(IDataItem current, IDataItem selected)
        {
            // Every part is cloned, so current shares no objects with selected. Later edits to one
            // do not reach the other. Fields and child items are cleared before copying, so
            // nothing from the old selection remains.
            current.DataType = selected.DataType.Clone();
            current.Alias.Assign(selected.Alias);
            current.Fields.Clear();
            foreach (var field in selected.Fields) current.Fields.Add(field.DeepClone());
            current.Items.Clear();
            foreach (var item in selected.Items) current.Items.Add(item.DeepClone());
        }
    }
}
