/*
 * Editor for a container view. ModelToUI fills the basic-info tab from the model, then gives the
 * layout tab the ContainerViewInfo, the names of its child views and its Layout.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.WindowView
{
    public partial class ContainerViewCtrl : StudioModelEditorBaseCtrl
    {
        public ContainerViewCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            viewBasicInfoCtrl.ModelToEditor(editorModel);
            ContainerViewInfo containerView = editorModel as ContainerViewInfo;
            pageLayoutConfigCtrl1.SetContainerView(containerView);
            // The container's own view names are offered as the layout's choices. They are set
            // before ModelToEditor loads containerView.Layout.
            pageLayoutConfigCtrl1.AvailableViews = containerView.Views.Select(v => v.Name).ToList();
            pageLayoutConfigCtrl1.ModelToEditor(containerView.Layout);
        }
    }
}
