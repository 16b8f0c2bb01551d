/*
 * Shows a checked list of date-level values for one ReferencedDateLevelType and keeps an
 * IReferencedDateLevelValue model in step with the user's ticks. The constructor binds the list
 * once. ModelToUI then ticks the items whose keys the model already holds. Later user ticks go
 * through checkedListBox1_ItemCheck. For the two "end of" types, it first asks
 * ProcessTheEndOfReferValue whether the end flag may change, and then writes the tick to the model
 * through SetValueCollection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 简单数据类型的参照值
    /// </summary>
    public class SimpleTypeReferValueCtrl : StudioModelEditorBaseCtrl
    {
        private IReferencedDateLevelValue referValue;
        private readonly ReferencedDateLevelType referencedType;

        public SimpleTypeReferValueCtrl(ReferencedDateLevelType referencedType)
        {
            InitializeComponent();

            // Non and DateOfYear are refused with an exception before anything is bound, so the
            // field always holds one of the other types.
            if (referencedType == ReferencedDateLevelType.Non
                || referencedType == ReferencedDateLevelType.DateOfYear)
            {
                throw new Exception(string.Format("{0}的构造函数参数不能为以下类型：{1}",
                    this.Name,
                    "ReferencedDateLevelType.Non,ReferencedDateLevelType.DateOfYear"));
            }
            this.referencedType = referencedType;
            BindDataSource();
        }

        /// <summary>
        /// 设置列宽。列宽不可以小于0或者大于控件的宽度
        /// </summary>
        public void SetColumnWidth(int columnWidth)
        {
            // Out-of-range widths are ignored silently. With the default width of 280, a request
            // of 300 leaves the list unchanged.
            if (columnWidth > this.Width || columnWidth < 0)
            {
                return;
            }
            else
            {
                this.checkedListBox1.MultiColumn = true;
                this.checkedListBox1.ColumnWidth = columnWidth;
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            referValue = (IReferencedDateLevelValue)editorModel;
            // The handler is detached while restoring ticks, so SetItemChecked does not raise
            // ItemCheck and write the same values back into the model.
            checkedListBox1.ItemCheck -= checkedListBox1_ItemCheck;
            foreach (var key in referValue.ValueCollection.Keys)
            {
                // DayOfWeek keys are used as list indexes directly. Other types are offset by one,
                // so key 1 ticks index 0.
                if (referencedType == ReferencedDateLevelType.DayOfWeek)
                {
                    checkedListBox1.SetItemChecked(key, true);
                }
                else
                {
                    checkedListBox1.SetItemChecked(key - 1, true);
                }
            }
            checkedListBox1.ItemCheck += checkedListBox1_ItemCheck;
        }

        #region Hadle Events

        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The value comes from SelectedValue rather than e.Index, so it is the key of the
            // currently selected item.
            var selectedValue = (int)((ListControl)sender).SelectedValue;
            bool isNeedToAdd = true;
            switch (referencedType)
            {
                case ReferencedDateLevelType.TheEndOfMonthAndDayOfMonth:
                    isNeedToAdd = ProcessTheEndOfReferValue(ref e, selectedValue, ReferValueDataSource.THEENDOFMONTH_DAYOFMONTH);
                    break;
                case ReferencedDateLevelType.TheEndOfYearAndWeekOfYear:
                    isNeedToAdd = ProcessTheEndOfReferValue(ref e, selectedValue, ReferValueDataSource.THEENDOFYEAR_WEEKOFYEAR);
                    break;
            }
            // A false result means the tick was reverted, so nothing is stored.
            if (!isNeedToAdd)
            {
                return;
            }
            // The item's display text is stored under the current culture and passed with the key
            // and the new check state.
            IMultilingualField mulField = new MultilingualField();
            mulField.SetValue(CultureInfo.CurrentCulture, ((ListControl)sender).Text);
            referValue.SetValueCollection(e.NewValue, selectedValue, mulField);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// 将数据显示在控件中
        /// </summary>
        private void BindDataSource()
        {
            // The source entries are copied and reordered by key before the end flag is added.
            var dataSource = new Dictionary<int, string>(ReferValueDataSource.GetDataSource(referencedType));
            dataSource = dataSource.OrderBy(n => n.Key).ToDictionary(k => k.Key, v => v.Value);
            switch (referencedType)
            {
                // The end-of-month or end-of-year flag is appended after the ordinary entries as
                // one extra item.
                case ReferencedDateLevelType.TheEndOfMonthAndDayOfMonth:
                    dataSource.Add(ReferValueDataSource.THEENDOFMONTH_DAYOFMONTH.Key,
                                   ReferValueDataSource.THEENDOFMONTH_DAYOFMONTH.Value);
                    break;
                case ReferencedDateLevelType.TheEndOfYearAndWeekOfYear:
                    dataSource.Add(ReferValueDataSource.THEENDOFYEAR_WEEKOFYEAR.Key,
                                   ReferValueDataSource.THEENDOFYEAR_WEEKOFYEAR.Value);
                    break;
            }
            ListControlHelper.Init(checkedListBox1, dataSource);
        }

        /// <summary>
        /// 月末（周末）的参照值有特殊处理：只有最后一日（周）已选中时才能选中月末（周末）；
        /// 取消最后一日（周）时，同时取消月末（周末）的选中状态及相应的值。
        /// </summary>
        private bool ProcessTheEndOfReferValue(ref ItemCheckEventArgs e, int selectedValue, KeyValuePair<int, string> theEndFlag)
        {
            var dataSource = new Dictionary<int, string>(ReferValueDataSource.GetDataSource(referencedType));
            // Ticking the end flag while the model lacks the largest source key (the last day or
            // week) is undone by restoring e.CurrentValue.
            if (e.NewValue == CheckState.Checked
                    && selectedValue == theEndFlag.Key
                    && !referValue.ValueCollection.Keys.Contains(dataSource.Keys.Max()))
            {
                e.NewValue = e.CurrentValue;
                return false;
            }
            else if (e.NewValue != CheckState.Checked
                    && selectedValue == dataSource.Keys.Max())
            {
                // Unticking the largest key also unticks the end flag at index Key - 1. The
                // handler is detached around this so no nested event fires, and the flag's value
                // is removed from the model directly.
                checkedListBox1.ItemCheck -= checkedListBox1_ItemCheck;
                checkedListBox1.SetItemChecked(theEndFlag.Key - 1, false);
                checkedListBox1.ItemCheck += checkedListBox1_ItemCheck;
                referValue.ValueCollection.Remove(theEndFlag.Key);
            }

            // True tells the caller to record the tick normally.
            return true;
        }

        #endregion

        #region IDispose

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private CheckedListBox checkedListBox1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(280, 115);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // SimpleTypeReferValueCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkedListBox1);
            this.Name = "SimpleTypeReferValueCtrl";
            this.Size = new System.Drawing.Size(280, 115);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
