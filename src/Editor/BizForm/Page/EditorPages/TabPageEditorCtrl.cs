/*
 * Edits one tab page of a tab view. ModelToUI binds the name, hidden and disabled controls to the
 * ITabInfo and points the multilingual caption editor at its Alias, using the editor Context.
 * GetPagePartID returns TabInfo's full type name.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class TabPageEditorCtrl : BasePagePartEditor
    {
        public TabPageEditorCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            var tabPage = editorModel as ITabInfo;

            // Old bindings are cleared first so that showing the panel for another tab does not
            // add a second binding to the same property.
            txtName.DataBindings.Clear();
            // OnPropertyChanged writes each change back to the model as it happens rather than on
            // validation.
            txtName.DataBindings.Add("Text", tabPage, "Name").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            mlecFieldLabel.Context = Context;
            mlecFieldLabel.BindingField = (MultilingualField)tabPage.Alias;

            cbHidden.DataBindings.Clear();
            cbHidden.DataBindings.Add("Checked", tabPage, "Hidden").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            chkDisable.DataBindings.Clear();
            chkDisable.DataBindings.Add("Checked", tabPage, "Disabled").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        public override string GetPagePartID()
        {
            return typeof(TabInfo).FullName;
        }
    }
}
