/*
 * Performs insert, delete, move and read-back on a WinForms ListView. The items themselves are
 * moved, and each item's Tag holds its object. AddNewRow and AddRows take the highest selected
 * index and clear the selection. ProcessAddNewRow then builds the item through an optional
 * callback, renames the object with EditorUtils.GetUniqueName against list, inserts the item after
 * that index, and lets an optional reset callback fill it. AddRows keeps a local array that grows
 * with each added object, so later objects in the batch are named against earlier ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Editor.Utils
{
    public class ListViewUtils
    {
        /// <summary>
        /// Does nothing when nothing is selected or when the first selected item, taken as the
        /// topmost, is already at index 0. This keeps the selection moving as one unit.
        /// </summary>
        public static void MoveUpSelected(ListView listView)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem firstItem = listView.SelectedItems[0];
            if (firstItem.Index == 0)
            {
                return;
            }

            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                ListViewItem item = listView.SelectedItems[i];
                int index = item.Index;
                // The item is removed and inserted one position higher. Selected and Focused are
                // set again afterwards so the moved items remain the selection.
                item.Remove();
                listView.Items.Insert(index - 1, item);

                item.Selected = true;
                item.Focused = true;
            }
        }

        /// <summary>
        /// Does nothing when the last selected item is already at the bottom.
        /// </summary>
        public static void MoveDownSelected(ListView listView)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem lastItem = listView.SelectedItems[listView.SelectedItems.Count - 1];
            if (lastItem.Index == listView.Items.Count - 1)
            {
                return;
            }

            // Items are moved from the bottom up, so each one moves into a slot its lower neighbor
            // has already left. For example, with {1, 2} selected, 2 moves to 3 and then 1 moves
            // to 2.
            for (int i = listView.SelectedItems.Count - 1; 0 <= i; i--)
            {
                ListViewItem item = listView.SelectedItems[i];
                int index = item.Index;
                item.Remove();
                listView.Items.Insert(index + 1, item);

                item.Selected = true;
                item.Focused = true;
            }
        }

        /// <summary>
        /// The item to select afterwards is chosen before anything is removed: the item just below
        /// the last selected one, otherwise the item just above the first one, otherwise none. For
        /// example, with items 0 to 4 and {1, 2} selected, item 3 is selected afterwards; with {3,
        /// 4} selected, item 2 is.
        /// </summary>
        public static void DeleteSelected(ListView listView)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem firstItem = listView.SelectedItems[0];
            ListViewItem lastItem = listView.SelectedItems[listView.SelectedItems.Count - 1];
            ListViewItem selectedItem = null;
            if (lastItem.Index < listView.Items.Count - 1)
            {
                selectedItem = listView.Items[lastItem.Index + 1];
            }
            else if (firstItem.Index > 0)
            {
                selectedItem = listView.Items[firstItem.Index - 1];
            }

            // Removal runs from the end of SelectedItems, so the indexes still to visit stay valid
            // as the collection shrinks.
            for (int i = listView.SelectedItems.Count - 1; 0 <= i; i--)
            {
                ListViewItem item = listView.SelectedItems[i];
                item.Remove();
            }

            if (selectedItem != null)
            {
                selectedItem.Selected = true;
                selectedItem.Focused = true;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it casts each selected item's Tag to T.
        /// </summary>
        public static T[] GetSelectedObjects<T>(ListView listView)
        {
            if (listView.SelectedItems.Count < 1)
            {
                return null;
            }

            T[] objects = new T[listView.SelectedItems.Count];
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                objects[i] = (T)listView.SelectedItems[i].Tag;
            }
            return objects;
        }

        /// <summary>
        /// list may be null, in which case objects keep their names.
        /// </summary>
        public static void AddRows<T>(T[] list, ListView listView, T[] dataRows, string baseName = "", Func<T, ListViewItem> createListViewItemFunc=null, Action<ListViewItem,T> resetListViewItemAction=null) where T:IMetadataObject
        {
            if (dataRows != null && 0 < dataRows.Length)
            {
                int index = GetSelectedMaxIndex(listView);
                ClearAllSelected(listView);
                for (int i = 0; i < dataRows.Length; i++)
                {
                    ProcessAddNewRow(list, listView, dataRows[i], index, baseName, createListViewItemFunc, resetListViewItemAction);
                    if (list != null)
                    {
                        // Concat builds a new array and assigns it only to the local parameter, so
                        // the caller's array is not changed.
                        list = list.Concat(new T[] { dataRows[i] }).ToArray();
                    }
                    index = GetSelectedMaxIndex(listView);
                }
            }
        }

        public static void AddNewRow<T>(T[] list, ListView listView, T data, string baseName = "", Func<T, ListViewItem> createListViewItemFunc = null, Action<ListViewItem, T> resetListViewItemAction = null) where T:IMetadataObject
        {
            int index = GetSelectedMaxIndex(listView);
            ClearAllSelected(listView);

            ProcessAddNewRow<T>(list, listView, data, index, baseName, createListViewItemFunc, resetListViewItemAction);
        }

        /// <summary>
        /// Only an empty name, not a null one, is replaced by baseName. GetUniqueName keeps a free
        /// name without a suffix, unlike the grid path.
        /// </summary>
        private static void ProcessAddNewRow<T>(T[] list, ListView listView, T data, int index, string baseName = "", Func<T, ListViewItem> createListViewItemFunc = null, Action<ListViewItem, T> resetListViewItemAction = null) where T:IMetadataObject
        {
            ListViewItem newItem;
            if (createListViewItemFunc != null)
            {
                newItem = createListViewItemFunc(data);
            }
            else
            {
                newItem = new ListViewItem();
            }
            if (list != null)
            {
                IMetadataObject[] metadatas = list as IMetadataObject[];
                string name = data.Name == "" ? baseName : data.Name;
                data.Name = EditorUtils.GetUniqueName(metadatas, name);
            }

            newItem.Selected = true;
            // With no selection (index -1) the item is inserted at position 0, at the top, unlike
            // the grid helper, which appends.
            listView.Items.Insert(index + 1, newItem);

            // The reset callback runs after insertion, and after any renaming, so it sees the
            // object's final name.
            if (resetListViewItemAction != null)
            {
                resetListViewItemAction(newItem, data);
            }
        }

        public static void ClearAllSelected(ListView listView)
        {
            foreach (ListViewItem item in listView.SelectedItems)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Scans every selected item for the largest index. Returns -1 when nothing is selected.
        /// </summary>
        public static int GetSelectedMaxIndex(ListView listView)
        {
            if (listView.SelectedItems.Count < 1)
            {
                return -1;
            }

            int maxIndex = -1;
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                var item = listView.SelectedItems[i];
                if (maxIndex < item.Index)
                {
                    maxIndex = item.Index;
                }
            }

            return maxIndex;
        }

        /// <summary>
        /// Scans every selected item for the smallest index, starting from Int32.MaxValue. Returns
        /// -1 when nothing is selected.
        /// </summary>
        public static int GetSelectedMinIndex(ListView listView)
        {
            if (listView.SelectedItems.Count < 1)
            {
                return -1;
            }

            int minIndex = Int32.MaxValue;
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                var item = listView.SelectedItems[i];
                if (item.Index<minIndex)
                {
                    minIndex = item.Index;
                }
            }

            return minIndex;
        }
    }
}
