/*
 * Wraps a drop-down list of FieldEditMode values and forwards user selection changes to
 * subscribers of OnSelectedIndexChanged. InitItems must run first, because it fills the list, sets
 * the initial value and attaches the internal handler. Before that call, no selection change is
 * forwarded.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page {
  public partial class EditModelCtrl : StudioModelEditorBaseCtrl {
    public delegate void SelectedIndexChanged(FieldEditMode selectedValue);

    private SelectedIndexChanged myselectedIndexChanged;

    public EditModelCtrl() {
      InitializeComponent();
    }

    public void InitItems(bool full, object selectedValue) {
      // Detaching before the refill and selection keeps the programmatic SelectedValue assignment
      // from reaching subscribers. The matching += at the end leaves exactly one subscription,
      // even when InitItems is called repeatedly.
      cmbEditModel.SelectedIndexChanged -= cmbEditModel_SelectedIndexChanged;
      var helper = new ListControlHelper(false);
      if (full) {
        helper.Add(new ListBoxItemModel {Text = "未知", Value = FieldEditMode.Hidden});
      }
      helper.Add(new ListBoxItemModel {Text = "常规", Value = FieldEditMode.Normal});
      helper.Add(new ListBoxItemModel {Text = "静态", Value = FieldEditMode.Static});

      helper.Init(cmbEditModel, true);
      cmbEditModel.SelectedValue = selectedValue;
      cmbEditModel.SelectedIndexChanged += cmbEditModel_SelectedIndexChanged;
    }

    public event SelectedIndexChanged OnSelectedIndexChanged {
      add { myselectedIndexChanged += value; }
      remove { myselectedIndexChanged -= value; }
    }

    private void cmbEditModel_SelectedIndexChanged(object sender, EventArgs e) {
      if (myselectedIndexChanged != null) {
        myselectedIndexChanged((FieldEditMode) cmbEditModel.SelectedValue);
      }
    }
  }
}
