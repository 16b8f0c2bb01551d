/*
 * Tabbed editor for a BI theme with a base-info page and a measure-group page. ModelToUI maps
 * metadata object paths to the page that edits them. The measure-group editor is added to its page
 * only on first selection and receives the container's read-only mode and editor object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BI.Theme.Controls;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public partial class BIThemeCtrl : TabContainerBaseCtrl
    {
        public BIThemeCtrl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base-info page already holds its designer-created control, so selecting it needs no
        /// work. Each selection of the measure page constructs a GroupInfoCtrl, but LoadTabPage
        /// adds one only while the page is still empty.
        /// </summary>
        void tabTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabTheme.SelectedTab == tpBaseInfo)
            {
                return;
            }
            else if (tabTheme.SelectedTab == tpMeasureGroupInfo)
            {
                Control control = new GroupInfoCtrl();
                LoadTabPage(tpMeasureGroupInfo, control);
            }
        }
 
        /// <summary>
        /// The base class runs first. A null model shows an error and skips the path registration.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            IThemeInfo themeInfo = (IThemeInfo)editorModel;
            if (editorModel == null)
            {
                UIUtils.ShowError("元数据不能为空");
                return;
            }
            this.RegistTabPage(themeInfo);
        }

        /// <summary>
        /// Hands the tab control to the base container class.
        /// </summary>
        protected override TabControl TabContainer
        {
            get { return tabTheme; }
        }
        #region 私有方法
        /// <summary>
        /// Adds the control only to an empty page, which keeps repeated selections from stacking
        /// editors. Model editors get the read-only mode and then the current editor object.
        /// </summary>
        private void LoadTabPage(TabPage tabPage, Control control)
        {
            if (tabPage == null || control == null)
            {
                return;
            }
            if (tabPage.Controls.Count == 0)
            {
                control.Dock = DockStyle.Fill;
                tabPage.Controls.Add(control);
                if (control is IStudioModelEditor)
                {
                    ((IStudioModelEditor)control).IsReadOnlyMode = this.IsReadOnlyMode;
                    ((IStudioModelEditor)control).ModelToEditor(this.EditorObject);
                }
            } 
        }

        /// <summary>
        /// The theme's identity fields map to the base-info page, and the path of its Groups
        /// collection maps to the measure-group page.
        /// </summary>
        private void RegistTabPage(IThemeInfo themeInfo)
        {
            RegistTabPage("/FullName", tpBaseInfo);
            RegistTabPage("/Name", tpBaseInfo);
            RegistTabPage("/Namespace", tpBaseInfo);
            RegistTabPage("/SysVersion", tpBaseInfo);
            RegistTabPage(themeInfo.Groups.ObjectPath, tpMeasureGroupInfo);  
        }

        #endregion
    }
}
