/*
 * Edits a window view's caption, size, auto-size and hidden, read-only and header flags. ModelToUI
 * wraps the model in a new BizWindowView for the current page. Size and auto-size bind to that
 * wrapper, and the three flags bind to the Value of the named entries in the target view's
 * Properties. The auto check boxes enable or disable the matching number box.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common.FormControl;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class WindowViewEditorCtrl : BasePagePartEditor
    {
        public WindowViewEditorCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            var windowView = new BizWindowView(BizPage as BizPageInfo, editorModel as VALRELIO.Runtime.Metadata.Model.UI.IBaseView);
            mlecAlias.Context = Context;
            mlecAlias.BindingField = windowView.Text;

            nudHeight.DataBindings.Clear();
            // The height and width bindings keep the default update mode, so typed values reach
            // the wrapper when the box validates, not on every keystroke.
            nudHeight.DataBindings.Add("Value", windowView, "Height");

            nudWidth.DataBindings.Clear();
            nudWidth.DataBindings.Add("Value", windowView, "Width");

            cbAutoHeight.DataBindings.Clear();
            cbAutoHeight.DataBindings.Add("Checked", windowView, "AutoHeight");

            cbAutoWidth.DataBindings.Clear();
            cbAutoWidth.DataBindings.Add("Checked", windowView, "AutoWidth");

            cbHidden.DataBindings.Clear();
            // Binds directly to the "Hidden" property entry's Value, with each change written back
            // immediately.
            cbHidden.DataBindings.Add("Checked", windowView.TargetView.Properties["Hidden"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            cbReadOnly.DataBindings.Clear();
            cbReadOnly.DataBindings.Add("Checked", windowView.TargetView.Properties["ReadOnly"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            cbHeader.DataBindings.Clear();
            cbHeader.DataBindings.Add("Checked", windowView.TargetView.Properties["Header"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        private void cbAutoWidth_CheckedChanged(object sender, EventArgs e)
        {
            // Manual width entry is only enabled while auto width is off; the designer starts both
            // auto boxes checked, so both number boxes begin disabled.
            nudWidth.Enabled = !cbAutoWidth.Checked;
        }

        private void cbAutoHight_CheckedChanged(object sender, EventArgs e)
        {
            nudHeight.Enabled = !cbAutoHeight.Checked;
        }

        public override string GetPagePartID()
        {
            return typeof(WindowViewInfo).FullName;
        }
    }
}
