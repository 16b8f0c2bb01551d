/*
 * Edits a calculated field on the shared property wrapper. The user picks its data type from a
 * list built from every BizDataType value and types an expression. ModelToUI rebinds both controls
 * to the wrapper, so user edits flow into the wrapper's notifying setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 计算字段编辑控件
    /// </summary>
    partial class CalcFieldCtrl : BizPropertyEditBaseCtrl
    {
        public CalcFieldCtrl()
        {
            InitializeComponent();

            // 数据类型
            var dataItems = new List<DisplayModel<BizDataType>>();
            // One entry per enum value, shown with the display name from BizFormHelper and
            // carrying the value itself.
            foreach (BizDataType val in Enum.GetValues(typeof(BizDataType)))
            {
                var dm = new DisplayModel<BizDataType>(BizFormHelper.GetDisplayName(val), val);
                dataItems.Add(dm);
            }
            // Sorted by DisplayModel's own ordering, so list position need not match enum order.
            dataItems.Sort();
            cmbDataType.DataSource = dataItems;
            cmbDataType.DisplayMember = "DisplayName";
            cmbDataType.ValueMember = "TargetModel";
        }

        /// <summary>
        /// 设置控件只读状态
        /// </summary>
        /// <param name="isReadOnly">是否只读状态</param>
        public override void SetReadOnly(bool isReadOnly)
        {
            cmbDataType.Enabled = !isReadOnly;
            tbExpress.ReadOnly = isReadOnly;
            btnExpress.Enabled = !isReadOnly;
        }

        protected override void ModelToUI()
        {
            // 解除数据绑定
            cmbDataType.DataBindings.Clear();

            // 将UI绑定到包装类      
            // 数据类型          
            cmbDataType.DataBindings.Add("SelectedValue", _bizPropertyWrapper, "DataType").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // 表达式
            tbExpress.DataBindings.Clear();
            // Uses the default update mode, so the expression reaches the wrapper when the text
            // box validates, not on every keystroke.
            tbExpress.DataBindings.Add("Text", _bizPropertyWrapper, "Expression");
        }

        private void btnExpress_Click(object sender, EventArgs e)
        {
            // Only shows a fixed prompt through UIUtils. The expression text is left unchanged.
            UIUtils.ShowPrompt("实在抱歉，暂时还没有表达式编辑器。");
        }
    }
}
