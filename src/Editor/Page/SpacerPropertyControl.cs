/*
 * Edits a component's Width value: ModelToUI resets the field mappings, registers the text box
 * under the path of Width's Value, and binds the box's Text to that Value.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;


namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class SpacerPropertyControl : StudioModelEditorBaseCtrl
    {
        public SpacerPropertyControl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            IBaseComponent component = (IBaseComponent) editorModel;

            ClearMapping();
            EditorObject = editorModel;
            string propName = VALRELIO.Runtime.Metadata.Model.MetadataPath.Combine(component.Properties["Width"].ObjectPath,"Value");
            RegistMapping(propName, new Control[] { tbWidth }); 
            tbWidth.DataBindings.Clear();
            // Clearing old bindings stops a second Text binding when the control gets another
            // model; OnPropertyChanged writes each change through at once.
            tbWidth.DataBindings.Add("Text", component.Properties["Width"], "Value"
                     ).DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
    }
}
