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
            BI.ListControlHelper.Init(listControl, _items, isShowValue);
        }

        /// <param name="IncludeEmptyStripe">在最前加一个空选项</param>
        public static void Init(ListControl listControl, IList<ListBoxItemModel> dataSource, bool IncludeEmptyStripe)
        {
            var helper = new ListControlHelper(IncludeEmptyStripe);
            helper._items.AddRange(dataSource);
            helper.Init(listControl, false);
        }
    }
}
