/*
 * Provides a tabbed editor for a tree-grid view with five pages: general info, toolbar, basic
 * field binding, column binding and header. On model load, only three pages are passed to
 * RegistTabPage, paired with the metadata paths of the toolbar, the columns and the properties.
 * Header edits are written back by gridHeaderCtrl.Save when the header tab is deselected or when
 * focus leaves the tab control.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TreeGridView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Grid;
using VALRELIO.Studio.Controls.Editor.Page.Toolbar;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public partial class TreeGridViewControl : TabContainerBaseCtrl
    {
        #region Ctors & Overrides

        public TreeGridViewControl()
        {
            InitializeComponent();
            // These two handlers are the only places this control calls gridHeaderCtrl.Save, so
            // detaching either one drops that save trigger.
            tabControl.Deselected += new TabControlEventHandler(tabControl_Deselected);
            tabControl.Leave += new System.EventHandler(tabControl_Leave);
        }

        protected override TabControl TabContainer
        {
            get { return tabControl; }
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // Throws InvalidCastException if the model is not a TreeGridViewInfo; the binding and
            // header tabs get no path here.
            var gvi = (TreeGridViewInfo) editorModel;

            //视图
            RegistTabPage(gvi.Toolbar.ObjectPath, tabToolbar);

            //列绑定
            RegistTabPage(gvi.Columns.ObjectPath, tabColumnBind);

            //基础属性
            RegistTabPage(gvi.Properties.ObjectPath, tabGeneral);
        }

        #endregion
        #region 方法定义

        /// <summary>
        /// Deselected is raised for the page being left, so this saves only when the user switches
        /// away from the header tab.
        /// </summary>
        private void tabControl_Deselected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == this.tabHeader)
            {
                this.gridHeaderCtrl.Save();
            }
        }
        #endregion

        /// <summary>
        /// No tab check here: leaving the control from any tab, not just the header, calls Save.
        /// </summary>
        private void tabControl_Leave(object sender, System.EventArgs e)
        {
            this.gridHeaderCtrl.Save();
        }
    }
}
