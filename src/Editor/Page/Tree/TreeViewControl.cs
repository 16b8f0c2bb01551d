/*
 * Shows a tabbed editor for a data-source-bound tree view: once the base class has loaded the
 * model, the toolbar tab is registered under the object path of the model's Toolbar.
 */
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public partial class TreeViewControl : TabContainerBaseCtrl
    {
        public TreeViewControl()
        {
            InitializeComponent();
        }

        protected override TabControl TabContainer
        {
            get { return tabControl; }
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            DataSouceBindingView dataSourceBindingViewInfo = (DataSouceBindingView)editorModel;

            RegistTabPage(dataSourceBindingViewInfo.Toolbar.ObjectPath, tabToolbar);
        }
    }
}
