/*
 * Keeps a DevExpress GridView and the BindingList<T> behind it in step while rows are deleted,
 * moved up or down, read back, or inserted. Row handles are used directly as list positions.
 * AddNewRow and AddRows take the highest selected index, clear the selection, and call
 * ProcessAddNewRow. ProcessAddNewRow gives the object a unique name through
 * EditorUtils.GetUniqueStr, inserts it after that index, and selects it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Editor.Utils
{
    public class GridViewUtils
    {
        /// <summary>
        /// CloseEditor runs first so that a cell still being edited is finished before rows are
        /// removed.
        /// </summary>
        public static void DeleteSelected(GridView gridView)
        {
            gridView.CloseEditor();

            int[] selectIndexs = gridView.GetSelectedRows();
            int MinIndex = Int32.MaxValue;
            foreach (var item in selectIndexs)
            {
                if (item < MinIndex)
                {
                    MinIndex = item;
                }
            }

            // Afterwards the row now at the smallest deleted index is selected, or the last row if
            // that index is past the end. For example, deleting rows 3 and 4 of five leaves three
            // rows; 3 equals RowCount, so row 2 is selected. With nothing selected, MinIndex stays
            // Int32.MaxValue and nothing is selected afterwards.
            gridView.DeleteSelectedRows();
            gridView.ClearSelection();

            if (0 < gridView.RowCount)
            {
                if (MinIndex < gridView.RowCount)
                {
                    gridView.SelectRow(MinIndex);
                }
                else if (MinIndex == gridView.RowCount)
                {
                    gridView.SelectRow(MinIndex - 1);
                }
            }
        }
        
        /// <summary>
        /// p counts the selected rows that form an unbroken block at the top, reading the selected
        /// handles in ascending order. Those rows stay where they are, and every other selected row
        /// swaps with the row above it. For example, a selection of {0, 1, 3} leaves 0 and 1 in
        /// place and moves 3 to 2.
        /// </summary>
        public static void MoveUpSelected<T>(BindingList<T> list, GridView gridView)
        {
            int[] selectIndexs = gridView.GetSelectedRows();

            int p = 0;
            foreach (var item in selectIndexs)
            {
                if (item != p)
                {
                    T m = list[item];
                    list.RemoveAt(item);
                    list.Insert(item - 1, m);
                    gridView.SelectRow(item - 1);
                }

                p += 1;
            }
        }
        
        /// <summary>
        /// Mirrors MoveUpSelected from the bottom. p starts at the last row, and selected rows are
        /// visited in reverse, so a selected block at the bottom stays in place.
        /// </summary>
        public static void MoveDownSelected<T>(BindingList<T> list, GridView gridView)
        {
            int[] selectIndexs = gridView.GetSelectedRows();

            int p = gridView.RowCount - 1;
            for (int i = selectIndexs.Length - 1; -1 < i; i--)
            {
                if (selectIndexs[i] != p)
                {
                    T m = list[selectIndexs[i]];
                    list.RemoveAt(selectIndexs[i]);
                    list.Insert(selectIndexs[i] + 1, m);
                    gridView.SelectRow(selectIndexs[i] + 1);
                }

                p -= 1;
            }
        }
        
        /// <summary>
        /// Returns null, not an empty array, when no row is selected. Each row object is cast to T,
        /// so a row of another type throws.
        /// </summary>
        public static T[] GetSelectedObjects<T>(GridView gridView)
        {
            if (gridView.SelectedRowsCount < 1)
            {
                return null;
            }

            int[] selectIndexs = gridView.GetSelectedRows();
            T[] objects = new T[selectIndexs.Length];
            for (int i = 0; i < selectIndexs.Length; i++)
            {
                objects[i] = (T)gridView.GetRow(selectIndexs[i]);
            }
            return objects;
        }

        /// <summary>
        /// Uses IMetadataObject.Name as the name accessor.
        /// </summary>
        public static void AddRows<T>(BindingList<T> list, GridView gridView, T[] dataRows, string baseName="") where T:IMetadataObject
        {
            AddRows<T>(list, gridView, dataRows, GetName<T>, SetName<T>, baseName);                       
        }

        /// <summary>
        /// Does nothing for null or empty dataRows.
        /// </summary>
        public static void AddRows<T>(BindingList<T> list, GridView gridView, T[] dataRows, Func<T, string> getName, Action<T, string> setName, string baseName = "") 
        {
            if (dataRows != null && 0 < dataRows.Length)
            {
                int index = GetSelectedMaxIndex(gridView);
                gridView.ClearSelection();
                for (int i = 0; i < dataRows.Length; i++)
                {
                    ProcessAddNewRow<T>(list, gridView, dataRows[i], index, getName, setName, baseName);
                    // ProcessAddNewRow leaves only the new row selected, so re-reading the maximum
                    // puts the next row right after it. For example, with a highest selected row
                    // of 2, the rows go to 3, 4 and so on.
                    index = GetSelectedMaxIndex(gridView);
                }
            }
        }

        public static void AddNewRow<T>(BindingList<T> list, GridView gridView, T data, string baseName = "") where T: IMetadataObject
        {
            AddNewRow(list, gridView, data, GetName, SetName, baseName);
        }

        public static void AddNewRow<T>(BindingList<T> list, GridView gridView, T data, Func<T, string> getName, Action<T, string> setName, string baseName = "") 
        {
            int index = GetSelectedMaxIndex(gridView);
            gridView.ClearSelection();
            ProcessAddNewRow(list, gridView, data, index, getName, setName, baseName);
        }

        private static string GetName<T>(T metadata) where T : IMetadataObject
        {
            return metadata.Name;
        }
        private static void SetName<T>(T metadata, string name) where T : IMetadataObject
        {
            metadata.Name = name;
        }

        /// <summary>
        /// The object's own name, or baseName when that is empty, is checked against the names of
        /// every item in list. Because GetUniqueStr always adds a suffix, baseName "Column" with no
        /// existing rows gives "Column1".
        /// </summary>
        private static void ProcessAddNewRow<T>(BindingList<T> list, GridView gridView, T data, int index, Func<T, string> getName, Action<T, string> setName,string baseName = "") 
        {
            var existList = list.ToArray();
            List<string> existNames = new List<string>();
            Array.ForEach(existList, item => existNames.Add(getName(item)));
            setName(data, EditorUtils.GetUniqueStr(existNames.ToArray(), string.IsNullOrEmpty(getName(data)) ? baseName : getName(data)));

            // With no selection (index -1) the row is appended at the end rather than inserted.
            if (index == -1)
            {
                list.Add(data);
                gridView.SelectRow(list.Count - 1);
            }
            else
            {
                list.Insert(index + 1, data);
                gridView.SelectRow(index + 1);
            }
        }

        /// <summary>
        /// Returns -1 when no row is selected.
        /// </summary>
        public static int GetSelectedMaxIndex(GridView gridView)
        {
            if (gridView.SelectedRowsCount == 0)
            {
                return -1;
            }

            return gridView.GetSelectedRows().Max();
        }

        /// <summary>
        /// Returns -1 when no row is selected.
        /// </summary>
        public static int GetSelectedMinIndex(GridView gridView)
        {
            if (gridView.SelectedRowsCount == 0)
            {
                return -1;
            }

            return gridView.GetSelectedRows().Min();
        }
    }
}
