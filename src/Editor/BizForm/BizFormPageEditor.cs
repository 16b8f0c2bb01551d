/*
 * Shows a business-form page model in a three-tab editor: page info, UI design and page state.
 * ModelToUI drops the UI design tab when the page has no views and puts it back otherwise. It also
 * takes the state tab out while the base class fills the UI, re-adds it last, then loads it from
 * the page's target page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using VALRELIO.BI.DW;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.BizForm.Page;
using VALRELIO.Studio.Controls.Editor.Page.States;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    public partial class BizFormPageEditor : StudioModelEditorBaseCtrl
    {
        protected override void ModelToUI(object editorModel)
        {
            // Requires a BizPageInfo model, since Views is read straight after this cast.
            BizPageInfo windowNodeInfo = editorModel as BizPageInfo;
            if (windowNodeInfo.Views.Count == 0)
            {
                tabPage.TabPages.Remove(tpUI);
            }
            else
            {
                // The Contains check stops a second insert when two models in a row have views;
                // index 1 keeps the tab after page info.
                if (!tabPage.TabPages.Contains(tpUI))
                    tabPage.TabPages.Insert(1, tpUI);
            }

            tabPage.TabPages.Remove(tabPageState);
            base.ModelToUI(editorModel);
            tabPage.TabPages.Add(tabPageState);

            // The state control is given TargetPage, not the page model itself.
            pageStateCtrl.ModelToEditor(windowNodeInfo.TargetPage);
        }

        public BizFormPageEditor()
        {
            InitializeComponent();
            // The editor opens on the UI design tab.
            tabPage.SelectedIndex = 1;
        }
        private void tvNodes_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
        }
    }
}
