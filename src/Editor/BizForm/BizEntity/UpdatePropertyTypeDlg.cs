/*
 * Lets the user pick a new property source and business data type, each listed from all enum
 * values with display names. The caller sets and reads the choices through PropertyType and
 * DataType. The data type list is enabled only while the source is BizPropertyType.DataType.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 更新字段类型: 选择新的数据来源和业务数据类型
    /// </summary>
    public partial class UpdatePropertyTypeDlg : StudioForm
    {
        public UpdatePropertyTypeDlg()
        {
            InitializeComponent();
            // Distinct drops repeated entries, because Enum.GetValues returns one entry per named
            // constant, even when constants share a value.
            Bind(cmbPropertyType, Enum.GetValues(typeof(BizPropertyType)).Cast<BizPropertyType>().Distinct().Select(t => new DisplayModel<BizPropertyType>(BizFormHelper.GetDisplayName(t), t)).ToList());
            Bind(cmbDataType, Enum.GetValues(typeof(BizDataType)).Cast<BizDataType>().Distinct().Select(t => new DisplayModel<BizDataType>(BizFormHelper.GetDisplayName(t), t)).ToList());
        }

        private static void Bind(ComboBox comboBox, object dataSource)
        {
            comboBox.DisplayMember = "DisplayName";
            comboBox.ValueMember = "TargetModel";
            comboBox.DataSource = dataSource;
        }

        public BizPropertyType PropertyType
        {
            // Unboxing throws if nothing is selected and SelectedValue is null.
            get { return (BizPropertyType)cmbPropertyType.SelectedValue; }
            set { cmbPropertyType.SelectedValue = value; }
        }

        public BizDataType DataType
        {
            get { return (BizDataType)cmbDataType.SelectedValue; }
            set { cmbDataType.SelectedValue = value; }
        }

        /// <summary>
        /// The type test keeps the PropertyType cast from running while SelectedValue is null or
        /// not yet an enum value.
        /// </summary>
        private void cmbPropertyType_SelectedValueChanged(object sender, EventArgs e)
        {
            // 只有手工输入的字段自选数据类型
            cmbDataType.Enabled = cmbPropertyType.SelectedValue is BizPropertyType && PropertyType == BizPropertyType.DataType;
        }
    }
}
