/*
 * Edits a grid view page part in the form designer. ModelToUI wraps the incoming view and the page
 * in a BizGridViewInfo and two-way binds the title, size, auto-size flags and display options to
 * it, so edits flow back into the model through WinForms data binding. The two auto checkboxes
 * lock their numeric boxes through CheckedChanged handlers, and GetPagePartID names the model type
 * this editor serves.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Editor.Page.Grid;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class GridViewEditorCtrl : BasePagePartEditor
    {
        public GridViewEditorCtrl()
        {
            InitializeComponent();

        }
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
         
            // BizPage is cast with as, so a page of another type reaches the wrapper as null; the
            // view itself comes from editorModel.
            IBizGridViewInfo gridView = new BizGridViewInfo(this.BizPage as BizPageInfo, editorModel as IBaseView);
            this.tbDataSource.Text = gridView.DataSourceName;
            this.mlecFieldLabel.Context = this.Context;
            this.mlecFieldLabel.BindingField = gridView.Text;
            // Each binding list is cleared first because WinForms rejects a second binding to the
            // same control property, and ModelToUI can run again for another grid.
            this.nudHeight.DataBindings.Clear();
            this.nudHeight.DataBindings.Add("Value", gridView, "Height");
            this.nudWidth.DataBindings.Clear();
            this.nudWidth.DataBindings.Add("Value", gridView, "Width");
            this.cbAutoHeight.DataBindings.Clear();
            this.cbAutoHeight.DataBindings.Add("Checked", gridView, "AutoHeight");
            this.cbAutoWidth.DataBindings.Clear();
            this.cbAutoWidth.DataBindings.Add("Checked", gridView, "AutoWidth");
            this.cbHidden.DataBindings.Clear();
            // Hidden and Header bind to entries of the view's Properties collection rather than
            // the wrapper, with OnPropertyChanged so the model updates as soon as the box is
            // ticked instead of on validation.
            this.cbHidden.DataBindings.Add("Checked", gridView.TargetView.Properties["Hidden"], "Value").DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this.cbReadOnly.DataBindings.Clear();
            this.cbReadOnly.DataBindings.Add("Checked", gridView, "ReadOnly");
            this.cbShowRowNumber.DataBindings.Clear();
            this.cbShowRowNumber.DataBindings.Add("Checked", gridView, "ShowRowNumber");
            this.cbMultiSelect.DataBindings.Clear();
            this.cbMultiSelect.DataBindings.Add("Checked", gridView, "AllowMultiRowSelect");
            this.cbShowSummaryRow.DataBindings.Clear();
            this.cbShowSummaryRow.DataBindings.Add("Checked", gridView, "ShowFootRow");
            this.cbHeader.DataBindings.Clear();
            this.cbHeader.DataBindings.Add("Checked", gridView.TargetView.Properties["Header"], "Value").DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

        }

        /// <summary>
        /// While automatic width is checked the width box is read-only; this runs only when Checked
        /// changes.
        /// </summary>
        private void cbAutoWidth_CheckedChanged(object sender, EventArgs e)
        {
            this.nudWidth.ReadOnly = this.cbAutoWidth.Checked;
        }

        private void cbAutoHight_CheckedChanged(object sender, EventArgs e)
        {
            this.nudHeight.ReadOnly = this.cbAutoHeight.Checked;
        }

        #region IBasePagePartEditorCtrl 成员

        public override string GetPagePartID()
        {
            return typeof(VALRELIO.Runtime.Metadata.Model.UI.GridViewInfo).FullName;
        }

        #endregion
    }
}
