/*
 * Edits a business property's data type, length, scale and default value. The constructor fills
 * the data type combo box with one entry per distinct BizDataType value. ModelToUI binds the four
 * editors to _bizPropertyWrapper and syncs which size fields are visible. The SelectedValueChanged
 * handler keeps that visibility in step whenever the type changes. SetReadOnly switches every
 * editor between editable and locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    internal partial class DataTypeCtrl : BizPropertyEditBaseCtrl
    {

        #region Construct

        public DataTypeCtrl()
        {
            InitializeComponent();

            List<DisplayModel<BizDataType>> types = new List<DisplayModel<BizDataType>>();
            // Distinct drops repeated values, since Enum.GetValues returns one element per enum
            // name and two names can share a value.
            foreach (BizDataType item in Enum.GetValues(typeof(BizDataType)).Cast<BizDataType>().Distinct())
            {
                DisplayModel<BizDataType> model;
                model = new DisplayModel<BizDataType>(BizFormHelper.GetDisplayName(item), item);
                types.Add(model);
            }
            // Sorting uses the enum's numeric order, not DisplayModel.CompareTo. The combo box
            // therefore lists types by underlying value rather than alphabetically by display
            // name.
            types.Sort((item1, item2) => { return item1.TargetModel.CompareTo(item2.TargetModel); });
            // DataSource is set before DisplayMember and ValueMember, and the handler is attached
            // only after all three. Selection changes raised while the list is being set up
            // therefore do not run the visibility logic; ModelToUI runs it explicitly instead.
            cmbDataType.DataSource = types;
            cmbDataType.DisplayMember = "DisplayName";
            cmbDataType.ValueMember = "TargetModel";
            cmbDataType.SelectedValueChanged += new EventHandler(cmbDataType_SelectedValueChanged);

        }


        #endregion

        #region Function


        void cmbDataType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Because of ValueMember, SelectedValue is the TargetModel of the chosen DisplayModel.
            BizDataType dataType = (BizDataType)cmbDataType.SelectedValue;
            // Only Decimal shows both length and scale, and Text and MultilingualText show length
            // only. Every other listed type hides both, and a value with no case leaves visibility
            // as it was.
            switch (dataType)
            {
                case BizDataType.Text:
                    lblLength.Visible = true;
                    ntbLength.Visible = true;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.DateTime:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Decimal:
                    lblLength.Visible = true;
                    ntbLength.Visible = true;
                    lblScale.Visible = true;
                    ntbScale.Visible = true;
                    break;
                case BizDataType.Int:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Amount:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Price:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Money:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Boolean:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Memo:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Time:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.Date:
                    lblLength.Visible = false;
                    ntbLength.Visible = false;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
                case BizDataType.MultilingualText:
                    lblLength.Visible = true;
                    ntbLength.Visible = true;
                    lblScale.Visible = false;
                    ntbScale.Visible = false;
                    break;
            }
        }


        protected override void ModelToUI()
        {
            cmbDataType.DataBindings.Clear();
            // Each editor's bindings are cleared first because WinForms throws when two bindings
            // target the same control property. The data type writes back on every property
            // change, so picking a type updates the model at once. The other fields keep the
            // default update mode.
            cmbDataType.DataBindings.Add("SelectedValue", _bizPropertyWrapper, "DataType").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            ntbLength.DataBindings.Clear();
            ntbLength.DataBindings.Add("Text", _bizPropertyWrapper, "Length");

            ntbScale.DataBindings.Clear();
            ntbScale.DataBindings.Add("Text", _bizPropertyWrapper, "Scale");

            tbDefaultValue.DataBindings.Clear();
            tbDefaultValue.DataBindings.Add("Text", _bizPropertyWrapper, "DefaultValue");

            // Called directly with null arguments so the length and scale fields match the freshly
            // bound type; the handler ignores its arguments.
            cmbDataType_SelectedValueChanged(null, null);
        }

        public override void SetReadOnly(bool isReadOnly)
        {
            // The combo box has no read-only mode, so it is disabled. The text boxes use ReadOnly
            // instead and stay selectable.
            cmbDataType.Enabled = !isReadOnly;
            ntbLength.ReadOnly = isReadOnly;
            ntbScale.ReadOnly = isReadOnly;
            tbDefaultValue.ReadOnly = isReadOnly;

            btnDefaultValue.Enabled = !isReadOnly;
        }

        #endregion

        private void btnDefaultValue_Click(object sender, EventArgs e)
        {
            // Shows a fixed message saying system variables are not supported for now, so the text
            // box remains the only way to enter a default.
            UIUtils.ShowPrompt("暂时不支持系统变量.");
        }
    }
}
