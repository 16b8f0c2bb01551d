/*
 * Carries the before and after state of a change of the current authorization item, as a pair of
 * list indexes and a pair of IBizAuthItemInfo values, for handlers of that change.
 */
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    /// <summary>
    ///     当前权限项发生变化的事件的参数类
    /// </summary>
    public class AuthItemChangedEventArgs
    {
        /// <summary>
        ///     选中改变前的索引，可能是-1
        /// </summary>
        public int OldIndex { get; private set; }

        /// <summary>
        ///     选中改变后的索引，可能是-1
        /// </summary>
        public int NewIndex { get; private set; }

        /// <summary>
        ///     选中改变前的值，可能为null
        /// </summary>
        public IBizAuthItemInfo OldValue { get; private set; }

        /// <summary>
        ///     选中改变后的值，可能为null
        /// </summary>
        public IBizAuthItemInfo NewValue { get; private set; }

        /// <summary>
        /// The arguments come in old-then-new order for index and item, and the private setters
        /// store them as given, so -1 and null pass straight through when nothing was selected
        /// before or is selected now.
        /// </summary>
        public AuthItemChangedEventArgs(int lastSelectedIndex, int currentSelectedIndex,
            IBizAuthItemInfo lastSelectedAuthItem, IBizAuthItemInfo currentSelectedAuthItem)
        {
            NewValue = currentSelectedAuthItem;
            NewIndex = currentSelectedIndex;
            OldValue = lastSelectedAuthItem;
            OldIndex = lastSelectedIndex;
        }
    }
}
