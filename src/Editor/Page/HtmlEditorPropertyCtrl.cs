/*
 * Edits a component's properties. Label and input settings are passed to two nested property
 * controls, while height and source editing are data-bound here to the component's Height and
 * EnableSourceEdit property objects.
 */
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI; 
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class HtmlEditorPropertyCtrl : StudioModelEditorBaseCtrl
    {
        public HtmlEditorPropertyCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            IBaseComponent hmItem = (IBaseComponent)editorModel;
            EditorObject = editorModel;
            ClearMapping();
            fieldLabelPropertyCtrl1.ModelToEditor(hmItem);
            inputFieldPropertyCtrl1.ModelToEditor(hmItem);

            string path = "";
            path = MetadataPath.Combine(((IOwnerAware)hmItem.Properties["Height"]).ObjectPath, "Value");
            RegistMapping(path, new System.Windows.Forms.Control[] { nudHeight });
            // Clearing the bindings first lets ModelToUI run again, because WinForms throws if two
            // bindings target the same control property. OnPropertyChanged writes each edit to the
            // source at once.
            nudHeight.DataBindings.Clear();
            nudHeight.DataBindings.Add("Text", hmItem.Properties["Height"], "Value").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            cbEnableSourceEdit.DataBindings.Clear();
            cbEnableSourceEdit.DataBindings.Add("Checked", hmItem.Properties["EnableSourceEdit"], "Value").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
        }

    }
}
