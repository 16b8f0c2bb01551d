/*
 * Shows an entity view editor as a tab control at the bottom of the page, and ties two of its tabs
 * to metadata object paths.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Toolbar;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    public partial class EntityViewCtrl : TabContainerBaseCtrl
    {
        public EntityViewCtrl()
        {
            InitializeComponent();
        }

        protected override TabControl TabContainer
        {
            get
            {
                return tabControl;
            }

        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            base.ModelToUI(editorModel);
            EntityViewInfo viewInfo = (EntityViewInfo)editorModel;
            // The tabs are registered after base.ModelToUI. The binding tab is paired with the
            // Categories path and the toolbar tab with the Toolbar path.
            RegistTabPage(viewInfo.Categories.ObjectPath, tabBinding);
            RegistTabPage(viewInfo.Toolbar.ObjectPath, tabToolbar);
        }

    }
}
