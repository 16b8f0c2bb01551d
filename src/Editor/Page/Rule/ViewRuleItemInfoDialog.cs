/*
 * A dialog in which the user picks components from a multi-select tree, and each chosen leaf node
 * becomes a ViewRuleItemInfo whose Target is that component's name. Callers fill the tree with
 * LoadDataSouceBindingView or LoadAction before showing the dialog and read Rules once it closes
 * with OK.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Rule {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using VALRELIO.Runtime.Metadata.Model.UI;
    using VALRELIO.Studio.Controls.Common;
    using VALRELIO.Studio.Controls.Editor.Page.States;
    using VALRELIO.Runtime.Metadata.Model.UI.Rules;
    using VALRELIO.Studio.Controls.Common.Tree;

    public partial class ViewRuleItemInfoDialog : StudioForm {

        private IPageInfo pageInfo;
        /// <summary>
        /// Empty until a confirmation, and a new list replaces it on each one.
        /// </summary>
        List<ViewRuleItemInfo> rules = new List<ViewRuleItemInfo>();
        public ViewRuleItemInfoDialog(IPageInfo _pageInfo) {
            InitializeComponent();
            pageInfo = _pageInfo;
            this.tvFormFields.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvFormFields_NodeMouseClick);
            this.tvFormFields.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tvFormFields_NodeMouseDoubleClick);
        }

        void tvFormFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            this.btnOK.Enabled = true;
        }

        /// <summary>
        /// A double-click confirms with whatever nodes are selected at that moment, as pressing OK
        /// does.
        /// </summary>
        void tvFormFields_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            SelectOK();
        }

        public List<ViewRuleItemInfo> Rules {
            get {
                return rules;
            }
        }
        private void btnOk_Click(object sender, EventArgs e) {
            SelectOK();
        }

        private void SelectOK() {
            // A confirmation with no leaf selected still closes with OK but leaves Rules empty.
            rules = new List<ViewRuleItemInfo>();
            foreach (TreeNode node in this.tvFormFields.SelectedNodes) {
                // Only leaf nodes become rules and group nodes are skipped; each leaf's Tag must
                // be a TreeNodelModel.
                if (node.Nodes.Count <= 0) {
                    TreeNodelModel model = (TreeNodelModel)node.Tag;
                    ViewRuleItemInfo rule = new ViewRuleItemInfo();
                    rule.Target = model.CompName;
                    rules.Add(rule);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Loads only views that are DataSouceBindingView, are also of type T, and are bound to the
        /// given dataSource; loadChild is passed on to the helper.
        /// </summary>
        internal void LoadDataSouceBindingView<T>(String dataSource, bool loadChild = false) where T : IBaseView {
            CompsTreeHelper helper = new CompsTreeHelper(pageInfo, this.tvFormFields);
            helper.LoadComponents((from v in pageInfo.Views
                                   where v is DataSouceBindingView &&
                                   v is T &&
                                   (v as DataSouceBindingView).DataSource == dataSource
                                   select v).ToList(), loadChild);

        }

        internal void LoadAction() {
            // Fills the same tree with actions, so the picked leaves name actions rather than view
            // components.
            CompsTreeHelper helper = new CompsTreeHelper(pageInfo, this.tvFormFields);
            helper.LoadAction();

        }

    }
}
