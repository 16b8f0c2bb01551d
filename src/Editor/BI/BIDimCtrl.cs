/*
 * Edits a BI dimension across three tabs: base info, levels and hierarchies. ModelToUI hides or
 * renames tabs by dimension type and registers the model paths each tab covers, so a validation
 * error can bring its tab forward through the base class. The level and hierarchy tabs are filled
 * lazily. When one is selected, a new editor control is built and attached only if the page is
 * still empty, and it receives the current read-only mode and editor object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public partial class BIDimCtrl : TabContainerBaseCtrl
    {
        public BIDimCtrl()
        {
            InitializeComponent();
        }

        #region 维度元数据编辑器相关接口方法

        /// <summary>
        /// TabPage异步加载
        /// </summary>
        private void tabDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The base info tab already holds the designer-created DimInfoCtrl, so nothing is
            // loaded for it.
            if (tabDim.SelectedTab == tpBaseInfo)
            {
                return;
            }

            if (tabDim.SelectedTab == tpLevelInfo)
            {
                // A new control is built each time this tab is selected, but LoadTabPage attaches
                // it only while the page is still empty.
                LevelCtrl c = new LevelCtrl();

                LoadTabPage(tpLevelInfo, c);
                return;
            }

            if (tabDim.SelectedTab == tpHieInfo)
            {
                HieCtrl c = new HieCtrl();

                LoadTabPage(tpHieInfo, c);
                return;
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            // The base call runs first, even for a null model; a null model then shows an error
            // and skips the tab setup.
            base.ModelToUI(editorModel);

            IDimInfo dimInfo = (IDimInfo)editorModel;

            if (editorModel == null)
            {
                UIUtils.ShowError("元数据不能为空");
                return;
            }

            SetTabPageStatus(dimInfo.DimType);
            RegistTabPage(dimInfo);
        }
        #endregion

        protected override TabControl TabContainer
        {
            get { return tabDim; }
        }


        /// <summary>
        /// 根据不同的维度类型， 设置tabpage不同的显示内容
        /// </summary>
        private void SetTabPageStatus(DimType dimType)
        {
            // Geography and Time drop the hierarchy tab; ParentChild drops it too and renames the
            // level tab; any other type keeps all three tabs.
            switch (dimType)
            {
                case DimType.Geography:
                case DimType.Time:
                    this.tabDim.TabPages.Remove(this.tpHieInfo);
                    break;
                case DimType.ParentChild:
                    this.tpLevelInfo.Text = "父子维度信息";
                    this.tabDim.TabPages.Remove(this.tpHieInfo);
                    break;
                default:
                    break;
            }
        }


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
                    ((IStudioModelEditor)control).IsReadOnlyMode = IsReadOnlyMode;
                    ((IStudioModelEditor)control).ModelToEditor(EditorObject);
                }
            }
        }

        void RegistTabPage(IDimInfo dimInfo)
        {
            RegistTabPage("/FullName", tpBaseInfo);
            RegistTabPage("/Name", tpBaseInfo);
            RegistTabPage("/Namespace", tpBaseInfo);
            RegistTabPage("/SysVersion", tpBaseInfo);

            // These casts need both collections to be NotifierList instances, or an
            // InvalidCastException is thrown. Their ObjectPath becomes the prefix that routes
            // validation keys to the hierarchy and level tabs.
            RegistTabPage(((NotifierList<string, IHieInfo>)dimInfo.HieInfos).ObjectPath, tpHieInfo);
            RegistTabPage(((NotifierList<string, ILevelInfo>)dimInfo.LevelInfos).ObjectPath, tpLevelInfo);
        }
    }
}
