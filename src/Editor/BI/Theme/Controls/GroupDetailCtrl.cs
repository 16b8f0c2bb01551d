/*
 * Shows one group's metadata on three tabs: a base info page whose editor is placed at design
 * time, plus measure and dimension reference pages filled only when first selected. ModelToUI
 * casts the editor model to IGroupInfo, shows an error and stops when it is null, and otherwise
 * pairs the metadata paths of the group's fields and lists with the tab page that edits them.
 * LoadTabPage docks a new control into an empty page and hands it the read-only flag and
 * EditorObject. TabContainer exposes the tab control to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public partial class GroupDetailCtrl : TabContainerBaseCtrl
    {
        #region ---Constructors---

        public GroupDetailCtrl()
        {
            InitializeComponent();
        }

        #endregion ---Constructors---

        #region ---Events---

        /// <summary>
        /// The base info page needs no loading because its control comes from InitializeComponent;
        /// the other two pages get their editor the first time they are selected.
        /// </summary>
        private void tabGroupDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabGroupDetail.SelectedTab == this.tpGroupBaseInfo)
            {
                return;
            }

            if (tabGroupDetail.SelectedTab == this.tpMesureInfo)
            {
                Control ctrl = new MeasuresCtrl();
                LoadTabPage(tpMesureInfo, ctrl);
            }
            else if (tabGroupDetail.SelectedTab == this.tpRefDim)
            {
                Control ctrl = new DimMappingCtrl();
                LoadTabPage(tpRefDim, ctrl);
            }
        }

        #endregion ---Events---

        #region ---protected---

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // Casting null to an interface yields null without throwing, so the null check after
            // the cast still catches a missing model.
            IGroupInfo group = (IGroupInfo)editorModel;
            if (editorModel == null)
            {
                UIUtils.ShowError("元数据不能为空");
                return;
            }

            RegistTabPage(group);
        }

        #endregion ---protected---

        #region ---Properties---

        protected override TabControl TabContainer
        {
            get { return this.tabGroupDetail; }
        }

        #endregion ---Properties---

        #region ---Methods---

        /// <summary>
        /// Returns without change when either argument is null or the page already holds a control,
        /// so each page is filled once and a control built for an already loaded page is simply not
        /// added.
        /// </summary>
        private void LoadTabPage(TabPage tabPage, Control control)
        {
            if (tabPage == null || control == null || tabPage.Controls.Count > 0)
            {
                return;
            }

            control.Dock = DockStyle.Fill;
            tabPage.Controls.Add(control);
            // The read-only flag is set before ModelToEditor, so the child editor loads the model
            // already in the right mode.
            if (control is IStudioModelEditor)
            {
                ((IStudioModelEditor)control).IsReadOnlyMode = this.IsReadOnlyMode;
                ((IStudioModelEditor)control).ModelToEditor(EditorObject);
            }
        }

        /// <summary>
        /// Name, EntityName, Alias and DwTable all map to the base info page, while the measure and
        /// dimension list paths map to their own pages.
        /// </summary>
        private void RegistTabPage(IGroupInfo groupInfo)
        {
            string basePath = ((IOwnerAware)groupInfo).ObjectPath;
            RegistTabPage(MetadataPath.Combine(basePath, "Name"), tpGroupBaseInfo);
            RegistTabPage(MetadataPath.Combine(basePath, "EntityName"), tpGroupBaseInfo);
            RegistTabPage(MetadataPath.Combine(basePath, "Alias"), tpGroupBaseInfo);
            RegistTabPage(MetadataPath.Combine(basePath, "DwTable"), tpGroupBaseInfo);
            RegistTabPage(((NotifierList<string, IMeasureInfo>)groupInfo.Measures).ObjectPath, tpMesureInfo);
            RegistTabPage(((NotifierList<string, IDimRefInfo>)groupInfo.Dims).ObjectPath, tpRefDim);
        }

        #endregion ---Methods---
    }
}
