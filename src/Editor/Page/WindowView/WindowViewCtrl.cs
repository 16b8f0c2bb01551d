/*
 * Editor for a window view with a single tab. ModelToUI passes the model straight to the basic
 * view info control that fills it.
 */
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.WindowView
{
    public partial class WindowViewCtrl : StudioModelEditorBaseCtrl
    {
        public WindowViewCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            viewBasicInfoCtrl.ModelToEditor(editorModel);
        }
    }
}
