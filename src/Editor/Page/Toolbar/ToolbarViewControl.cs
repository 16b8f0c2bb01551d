/*
 * Builds a bottom-aligned tab set with a general-info page and a toolbar page, and on each model
 * load passes the toolbar's metadata path with the toolbar page to the base class's RegistTabPage.
 */
#region

using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar
{
    public partial class ToolbarViewControl : TabContainerBaseCtrl
    {
        #region Ctors & Overrides

        public ToolbarViewControl()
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

            // Throws InvalidCastException if the model is not a ToolbarViewInfo.
            var tvi = (ToolbarViewInfo) editorModel;

            //视图
            RegistTabPage(tvi.Toolbar.ObjectPath, tabToolbar);
        }

        #endregion
    }
}
