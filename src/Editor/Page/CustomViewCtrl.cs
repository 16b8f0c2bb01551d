/*
 * Shows a custom view in two tabs: basic information and toolbar definition, each filled by its
 * own editor control. TabContainer exposes the tab control to TabContainerBaseCtrl.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Toolbar;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 自定义视图: 基本信息与工具栏
    /// </summary>
    public class CustomViewCtrl : TabContainerBaseCtrl
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly TabPage tabGeneral = new TabPage("基本信息");
        private readonly TabPage tabToolbar = new TabPage("工具栏定义");

        public CustomViewCtrl()
        {
            tabGeneral.Controls.Add(new ViewBasicInfoCtrl { Dock = DockStyle.Fill });
            tabToolbar.Controls.Add(new ToolbarCtrl { Dock = DockStyle.Fill });
            tabControl.TabPages.Add(tabGeneral);
            tabControl.TabPages.Add(tabToolbar);
            Controls.Add(tabControl);
        }

        protected override TabControl TabContainer
        {
            get { return tabControl; }
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // The base handling runs first. After it, the toolbar's object path is registered
            // against the toolbar tab.
            RegistTabPage(((IBaseView)editorModel).Toolbar.ObjectPath, tabToolbar);
        }
    }
}
