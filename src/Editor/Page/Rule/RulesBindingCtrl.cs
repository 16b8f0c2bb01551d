/*
 * A page-editor control with two tabs: one lists the page's view rules in a tree and shows the
 * selected rule in presentRuleGridCtrl1, the other lists the page's data items and shows the rules
 * for the selected item in rulesGridCtrl1. ModelToUI sets _pageInfo, which Add and the data tree
 * read, so it has to run first. Switching tabs decides which of the two grids sits in the right
 * panel of spcTop. Add and Delete come in through ExecuteCommand, and GetCommandState reports
 * whether each command is enabled.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Rule {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.UI;
    using VALRELIO.Studio.Controls.Common;
    using VALRELIO.Studio.Controls.Common.Commands;
    using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
    using VALRELIO.Studio.Controls.Editor.Page.States;
    using VALRELIO.Studio.Editor.Utils;
    using VALRELIO.Studio.Common.Utils;
    using VALRELIO.Runtime.Metadata.Model.UI.Rules;
    using VALRELIO.Studio.Controls.Common.Tree;


    public partial class RulesBindingCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget {

        private IPageInfo _pageInfo;
        String tvUIRule_selectedNodePath;
        /// <summary>
        /// Full path of the last data-item node that was selected. It starts empty, so nothing is
        /// restored on the first build, and InitDataItemTreeView uses it to select the same node
        /// again after a rebuild.
        /// </summary>
        String tvDataRule_selectedNodePath = "";
        /// <summary>
        /// Holds the node found during a rebuild whose FullPath matches the saved path; it is reset
        /// to null at the start of each rebuild.
        /// </summary>
        TreeNode willSelectedNode;

        public RulesBindingCtrl() {
            InitializeComponent();
            // The provider supplies labels and children for the view-rule tree and uses image key
            // "rule" from imageList.
            ViewRuleInfoProvider Provider = new ViewRuleInfoProvider();
            Provider.Images = imageList;
            tvViewRules.TreeProvider = Provider;
            tvViewRules.AfterSelect += new TreeCtrlEventHandler(tvwColumns_AfterSelect);
            this.rulesGridCtrl1.OnRuleAdded += new EventHandler(rulesGridCtrl1_OnRuleAdded);
            this.tvDataRule.AfterSelect += new TreeViewEventHandler(tvDataRule_AfterSelect);
            // Keeps the selected data item highlighted while focus is on the grid.
            this.tvDataRule.HideSelection = false;
            this.tabControl2.SelectedTab = this.tpDataRule;
            InitStudioCommandContainer();
        }


        private void InitStudioCommandContainer() {
            // One container feeds both the tree's context menu and the tspCss toolbar, so both
            // show the same Add and Delete commands.
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;
            container.AddCommand(new AddCmd());
            container.AddCommand(new DeleteCmd());

            //Add Context Menu
            this.tvViewRules.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(this.tspCss);
        }


        public void ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID commandId) {
            // Any edit in progress is ended before the command runs; IDs other than add and delete
            // do nothing.
            UIUtils.EndCurrentEdit(this);
            switch (commandId) {
                case StudioCmdID.cmdidAdd:
                    this.Add();
                    break;
                case StudioCmdID.cmdidDelete:
                    this.Delete();
                    break;
            }
        }


        private void Delete() {
            tvViewRules.RemoveSelectedNodes(null, null);
            // Once no view rules remain, the grid is disabled because there is no rule left to
            // show.
            if (this.tvViewRules.Nodes.Count() == 0) {
                this.presentRuleGridCtrl1.Enabled = false;
            }
        }

        public void Add() {

            ViewRuleInfo rule = new ViewRuleInfo();
            // The new rule gets a name prefixed "viewRule" that does not clash with the page's
            // existing view rules.
            rule.Name = EditorUtils.GetUniqueName(_pageInfo.ViewRules.ToArray(), "viewRule");
            ViewRuleInfoDialog dialog = new ViewRuleInfoDialog(this.Context, this._pageInfo, rule);
            // The rule joins the page's ViewRules only on OK; on cancel it is discarded.
            if (dialog.ShowDialog() == DialogResult.OK) {
                _pageInfo.ViewRules.Add(rule);
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId) {
            switch (commandId) {
                case StudioCmdID.cmdidAdd:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                    return deleteCmdState;
                default:
                    return CommandState.Enabled;
            }
        }
        /// <summary>
        /// Delete is disabled when no node is current or when the node's rule is inherited, so
        /// inherited rules cannot be removed from here.
        /// </summary>
        private CommandState deleteCmdState {
            get {
                if (this.tvViewRules.CurrentNode == null || ((IInheritSupport)(this.tvViewRules.CurrentNode.TargetModel as IMetadataObject)).IsInherited) {
                    return CommandState.Disabled;
                } else {
                    return CommandState.Enabled;
                }
            }
        }

        private void tvwColumns_AfterSelect(object sender, TreeCtrlEventArgs args) {
            this.presentRuleGridCtrl1.Enabled = true;
            // The selected node's model is the IViewRuleInfo that ViewRuleInfoProvider listed for
            // the page.
            this.presentRuleGridCtrl1.InitData((IViewRuleInfo)args.NodeModel.TargetModel, _pageInfo);
        }

        override protected void ModelToUI(object editorModel) {
            object old = EditorObject;
            EditorObject = editorModel;
            // The cast to PageInfo on the next call means the model has to be a concrete PageInfo.
            _pageInfo = (IPageInfo)editorModel;
            //将从实体子视图继承的数据重新加载到规则集中
            ((PageInfo)_pageInfo).ReLoadEnityRules();

            // The view-rule tree is rebuilt only when a different model arrives, which keeps its
            // state across refreshes of the same page; the data tree below is rebuilt every time.
            if (old != editorModel) {
                tvViewRules.InitInput(editorModel, false);
            }
            //数据项
            this.InitDataItemTreeView(_pageInfo);

            // Called directly so the right panel matches whichever tab is already selected.
            this.tabControl2_SelectedIndexChanged(null, null);
        }

        private void tvUIRule_AfterSelect(object sender, TreeViewEventArgs e) {
            this.tvUIRule_selectedNodePath = e.Node.FullPath;
        }

        void rulesGridCtrl1_OnRuleAdded(object sender, EventArgs e) {
            // Rebuilding the tree here picks up the new rule, and the saved path restores the
            // selection.
            this.InitDataItemTreeView(_pageInfo);
        }

        void tvDataRule_AfterSelect(object sender, TreeViewEventArgs e) {
            this.tvDataRule_selectedNodePath = e.Node.FullPath;
            // The Tag holds a dot-joined name path rather than FullPath: for item "Order" with
            // child "Lines" the Tag is "Order.Lines", while FullPath uses the tree's path
            // separator.
            rulesGridCtrl1.InitGrid(_pageInfo, e.Node.Tag.ToString(), "");
        }

        /// <summary>
        /// Rebuilds the whole tree from the parameter, which hides the field of the same name.
        /// Selection goes back to the node with the saved path, or else to the first root, and
        /// setting SelectedNode raises AfterSelect, which reloads rulesGridCtrl1.
        /// </summary>
        private void InitDataItemTreeView(IPageInfo _pageInfo) {
            this.willSelectedNode = null;
            tvDataRule.Nodes.Clear();
            foreach (IDataItem item in _pageInfo.DataContext) {
                TreeNode node = new TreeNode(item.Name);
                node.ImageKey = "Item";
                node.SelectedImageKey = node.ImageKey;
                node.Tag = item.Name;
                tvDataRule.Nodes.Add(node);
                if (tvDataRule_selectedNodePath == node.FullPath) {
                    this.willSelectedNode = node;
                }
                LoadDataItem(item, node);
            }
            tvDataRule.ExpandAll();
            if (this.willSelectedNode != null) {
                this.tvDataRule.SelectedNode = this.willSelectedNode;
            } else if (tvDataRule.Nodes.Count > 0) {
                this.tvDataRule.SelectedNode = this.tvDataRule.Nodes[0];
            }
            // With no data items there is nothing to select, so the grid is disabled.
            if (tvDataRule.Nodes.Count == 0) {
                this.rulesGridCtrl1.Enabled = false;
            } else {
                this.rulesGridCtrl1.Enabled = true;
            }
        }

        /// <summary>
        /// Adds each child under its parent recursively and builds each child's Tag from the
        /// parent's Tag plus "." plus the child's name. Any node deeper in the tree can also match
        /// the saved path.
        /// </summary>
        private void LoadDataItem(IDataItem dataItem, TreeNode parentNode) {
            foreach (IDataItem item in dataItem.Items) {
                TreeNode node = new TreeNode(item.Name);
                node.ImageKey = "SubItem";
                node.SelectedImageKey = node.ImageKey;
                node.Tag = parentNode.Tag.ToString() + "." + item.Name;
                parentNode.Nodes.Add(node);
                if (tvDataRule_selectedNodePath == node.FullPath) {
                    this.willSelectedNode = node;
                }
                if (item.Items.Count > 0) {
                    LoadDataItem(item, node);
                }
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e) {
            // Both grids share spcTop.Panel2, so it is cleared first and only the grid for the
            // current tab is added back.
            this.spcTop.Panel2.Controls.Clear();
            if (this.tabControl2.SelectedTab == this.tpUIRule) {
                spcTop.Panel2.Controls.Add(this.presentRuleGridCtrl1);
                this.presentRuleGridCtrl1.Dock = DockStyle.Fill;
                // On the rule tab the first rule is made current, and the grid is enabled only if
                // a rule exists.
                if (tvViewRules.Nodes.Length > 0) {
                    tvViewRules.CurrentNode = tvViewRules.Nodes[0];
                    this.presentRuleGridCtrl1.Enabled = true;
                } else {
                    this.presentRuleGridCtrl1.Enabled = false;
                }

            } else {
                spcTop.Panel2.Controls.Add(this.rulesGridCtrl1);
                this.rulesGridCtrl1.Dock = DockStyle.Fill;
            }
        }


    }
    /// <summary>
    /// Tree content for tvViewRules: every element uses image "rule", a page's children are its
    /// ViewRules, and any other parent has none. A rule named "r1" with alias "Hide" is labelled
    /// "r1(Hide)", and Name and Alias are reported as the properties the label depends on.
    /// </summary>
    class ViewRuleInfoProvider : AbstractTreeProvider {
        public override string GetImageKey(object element) {
            return "rule";
        }

        public override string GetLabel(object element, out string[] refProperties) {
            if (element is IViewRuleInfo) {
                refProperties = new[] { "Name", "Alias" };
                IViewRuleInfo rule = (IViewRuleInfo)element;
                return rule.Name + '(' + (rule.Alias).ToString() + ')';
            } else {
                return base.GetLabel(element, out refProperties);
            }
        }

        public override System.Collections.IList GetChildren(object parent) {
            if (parent is IPageInfo) {
                MetadataList<IViewRuleInfo> rules = ((IPageInfo)parent).ViewRules;
                return rules;
            } else {
                return null;
            }
        }
    }
}
