/*
 * Edits a page model through a set of tabs. ModelToUI stores the page, subscribes to its metadata
 * changes and registers the views and page-info tabs by object path. Renaming an action rewrites
 * every reference to the old name in the page's views. The rules tab reloads the page each time it
 * is selected, and the code-preview button fills the editor with generated ASPX. On dispose, the
 * page is removed from the views cache.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.CodeGen.Generator;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Listener;
using System.Linq;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class PageCtrl : TabContainerBaseCtrl
    {
        ViewsCtrlCache _ViewsCtrlCache;
        protected override System.Windows.Forms.TabControl TabContainer
        {
            get { return tabMain; }
        }

        public PageCtrl()
        {
            InitializeComponent();
            this.Disposed += PageCtrl_Disposed;
            // The views tab is selected before the handler is attached, so this initial selection
            // never reaches tabMain_SelectedIndexChanged.
            tabMain.SelectedTab = tpViews;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
            this._ViewsCtrlCache = new ViewsCtrlCache();
        }

        void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rules editor is refreshed from pageInfo on every visit to its tab; pageInfo
            // stays null until ModelToUI has run outside design mode.
            if (this.tabMain.SelectedTab == tpRules)
                this.rulesBindingCtrl1.ModelToEditor(this.pageInfo);
        }

        void PageCtrl_Disposed(object sender, EventArgs e)
        {
            this._ViewsCtrlCache.RemoveInstance(this.EditorObject as IPageInfo);
        }

        protected override void ModelToUI(object editorModel)
        {
            if (!DesignMode)
            {
                this.pageInfo = (PageInfo)editorModel;
                // Removing the handler first keeps a single subscription when ModelToUI runs again
                // with the same page.
                pageInfo.MetadataPropertyChanged -= PageCtrl_MetadataPropertyChanged;
                pageInfo.MetadataPropertyChanged += PageCtrl_MetadataPropertyChanged;
                PropertyGrid.DynamicPropertyManager.context = this.Context;
                PropertyGrid.DynamicPropertyManager.LoadPropertyConfig();
                base.ModelToUI(editorModel);
            }
            // Tab registration runs even in design mode, and the casts require the model to
            // implement IPageInfo.
            this.RegistTabPage(((IPageInfo)editorModel).Views.ObjectPath, this.tpViews);
            this.RegistTabPage(((IPageInfo)editorModel).ObjectPath, tpPageInfo);        
        }

        private PageInfo pageInfo;
        void PageCtrl_MetadataPropertyChanged(object sender, PropertyChangedArgs args)
        {
            // Only a change to an ActionInfo's Name starts the rename.
            if ((sender is ActionInfo) && args.PropertyName == "Name")
            {
                this.ActionNameChanged(this.pageInfo, sender as ActionInfo, args);
            }
        }

        void ActionNameChanged(PageInfo page, ActionInfo action, PropertyChangedArgs args)
        {
            string oldActionName = "";
            if (args.OldValue != null)
                oldActionName = args.OldValue.ToString();

            foreach (var view in page.Views)
            {
                foreach (var toolBarItem in view.Toolbar.SelectMany(x => x.Items))
                {
                    // Renaming "Save" to "Submit" sets a toolbar item whose Action reads "Save" to
                    // NewValue as given, while button-grid columns below store
                    // NewValue.ToString().
                    if (toolBarItem.Properties.ContainsKey("Action") && toolBarItem.Properties["Action"].Value != null && toolBarItem.Properties["Action"].Value.ToString() == oldActionName)
                    {
                        toolBarItem.Properties["Action"].Value = args.NewValue;
                    }
                }

                if (view is GridViewInfo)
                {
                    var gridView = (GridViewInfo)view;
                    foreach (var column in gridView.Columns)
                    {
                        if (column.ColumnType == GridColumnType.ButtonGrid)
                        {
                            if (column.Properties.ContainsKey("Actions") && column.Properties["Actions"].Value != null)
                            {
                                // The stored array is edited in place, so the column keeps the
                                // same array with the renamed entries.
                                var actions = (string[])column.Properties["Actions"].Value;
                                for (int i = 0; i < actions.Length; i++)
                                {
                                    if (actions[i] == oldActionName)
                                        actions[i] = args.NewValue.ToString();
                                }
                            }
                        }
                    }
                }
            }
        }        

        private void btnBuildCode_Click(object sender, EventArgs e)
        {
            this.tbCode.HtmlText = "处理中……";
            // DoEvents lets the placeholder paint before the blocking generation call.
            Application.DoEvents();
            // Generation uses the system and user resource paths and the names of all supported
            // cultures.
            this.tbCode.HtmlText = PageGeneratorHelper.BuildAspx(this.pageInfo, this.Context.SysResourcePath, this.Context.UserResourcePath, this.Context.SupportCultures.Select(n => n.Name).ToArray());
        }        
    }
}
