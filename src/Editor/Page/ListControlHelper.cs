/*
 * Collects list box items and then loads them into a ComboBox or ListBox. Items are added one by
 * one or taken from metadata objects, with the alias as text and the name as value. Init hands a
 * non-empty list to the BI helper of the same name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Editor.BI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 页面编辑器的列表框选项: 逐项加入或由元数据对象(别名, 值为名称)生成, 可带一个空选项
    /// </summary>
    public class ListControlHelper
    {
        private readonly List<ListBoxItemModel> _items = new List<ListBoxItemModel>();

        public ListControlHelper(bool includeEmpty)
        {
            // Here the empty item's value is an empty string, unlike the static Init, which uses
            // null.
            if (includeEmpty) _items.Add(new ListBoxItemModel("", ""));
        }

        public ListControlHelper(IEnumerable<AbstractMetadataObject> items, bool includeEmpty)
            : this(includeEmpty)
        {
            foreach (var item in items)
                Add(new ListBoxItemModel(item.Alias.ToString(), item.Name));
        }

        public void Add(ListBoxItemModel item)
        {
            _items.Add(item);
        }

        /// <param name="isShowValue">显示为 "文字 (值)"</param>
        public void Init(ListControl listControl, bool isShowValue)
        {
            // 没有选项时也替换控件原有的项(如设计器里的占位文字)
            if (_items.Count == 0)
            {
                // DataSource is cleared before Items, since a bound list control does not allow
                // changing Items directly.
                listControl.DataSource = null;
                if (listControl is ComboBox combo) combo.Items.Clear();
                else if (listControl is ListBox list) list.Items.Clear();
                return;
            }
            // Non-empty lists are filled by the BI helper, which also applies the isShowValue
            // display.
            BI.ListControlHelper.Init(listControl, _items, isShowValue);
        }

        /// <param name="IncludeEmptyStripe">在最前加一个空选项</param>
        public static void Init(ListControl listControl, IList<ListBoxItemModel> dataSource, bool IncludeEmptyStripe)
        {
            // 空选项的值为 null: 规则编辑器以 SelectedValue 为 null 认出未选字段
            var helper = new ListControlHelper(false);
            if (IncludeEmptyStripe) helper.Add(new ListBoxItemModel("", null));
            helper._items.AddRange(dataSource);
            helper.Init(listControl, false);
        }
    }
}
