/*
 * Drop-down of date and time format patterns. One of the InitItems methods fills the item list,
 * and SetBindingValue then binds its Text two-way to a property. Each fill puts an empty entry
 * first, and SetBindingValue relies on that by inserting any bound value it does not already list
 * at index 1.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 日期类型格式选择下拉框
    /// </summary>
    public class DateFormatComboxCtrl : ComboBox
    {
        /// <summary>
        /// Fixed pattern sets. InitItemsAll joins all three (4 + 4 + 6 = 14 patterns after the
        /// blank), so "Y-m-d (星期l)", present in both this set and signsDateTime, appears twice.
        /// </summary>
        private string[] signsDate = new string[]{
            "Y-m-d",
            "m/d/Y",
            "Y年m月d日",
            "Y-m-d (星期l)"
        };

        private string[] signsTime = new string[]{
            "H:i",
            "H:i:s",
            "H时i分",
            "H时i分s秒"
        };

        private string[] signsDateTime = new string[]{
            "Y-m-d (星期l)",
            "Y-m-d H:i",
            "Y-m-d H:i:s",
            "m/d/Y H:i:s",
            "Y年m月d日 H时i分",
            "Y年m月d日 H时i分s秒"
        };

        /// <summary>
        /// Call only after an InitItems method, because Insert at index 1 needs at least one item.
        /// A null propValue skips the insertion but the binding is still made.
        /// </summary>
        public void SetBindingValue(object valueOwner, string propName, string propValue)
        {
            if (propValue != null && !Items.Cast<string>().Contains(propValue))
            {
                // 插入到第二项，第一项为空行
                Items.Insert(1, propValue);
            }

            // Clearing first lets this run again for a new owner, since adding a second binding on
            // Text would throw.
            DataBindings.Clear();
            Binding bind = DataBindings.Add("Text", valueOwner, propName);
            bind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            bind.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
        }

        public void InitItemsDate(bool isClearItems = false)
        {
            InitItems(signsDate, isClearItems);
        }

        public void InitItemsDateTime(bool isClearItems = false)
        {
            InitItems(signsDateTime, isClearItems);
        }

        public void InitItemsAll(bool isClearItems = false)
        {
            var signs = signsDate.Concat(signsTime).Concat(signsDateTime);
            InitItems(signs.ToArray(), isClearItems);
        }

        /// <summary>
        /// Without isClearItems it appends, so each repeated call adds another blank row and the
        /// patterns again.
        /// </summary>
        private void InitItems(string[] signs, bool isClearItems)
        {
            if (isClearItems)
            {
                Items.Clear();
            }
            Items.Add(string.Empty); // 增加空行
            Items.AddRange(signs);
        }
    }

}
