/*
 * Compares two list items by the text in SortColumn, ignoring case, for use as a list view's
 * sorter.
 */
using System.Collections;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 列表按某列文字排序(不区分大小写)
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private readonly CaseInsensitiveComparer _comparer = new CaseInsensitiveComparer();

        public ListViewColumnSorter()
        {
            Order = SortOrder.None;
        }

        /// <summary>
        /// 排序的列
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// 排序规则, None 时不排序
        /// </summary>
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            // With no order, every pair compares equal.
            if (Order == SortOrder.None)
                return 0;
            int result = _comparer.Compare(GetText((ListViewItem)x), GetText((ListViewItem)y));
            // Descending order is the ascending result negated.
            return Order == SortOrder.Ascending ? result : -result;
        }

        private string GetText(ListViewItem item)
        {
            // An item with too few sub-items compares as empty; column 2 of an item with two
            // sub-items gives "".
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : string.Empty;
        }
    }
}
