/*
 * Shows a theme's groups as a tree, raises ThemeGoupSelectedChanged when a different group becomes
 * selected, and offers add and delete commands through a toolstrip and context menu. ModelToUI
 * loads the tree for a theme and rebuilds a map from each group's model path to its tree node.
 * SetValidationResult uses that map to move the tree's current node to the group named in a
 * focused validation result. So ModelToUI must run before validation focusing can find any node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public partial class GroupListCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        private IThemeInfo themeInfo;
        /// <summary>
        /// Holds the group last reported through the event; it is compared by reference, so
        /// selecting the same group again raises nothing.
        /// </summary>
        private IGroupInfo _LastSelectedGroupInfo;
        #region 构造函数
        public event ThemeTreeNodeChangedEventHandler ThemeGoupSelectedChanged = null;
        /// <summary>
        /// Keys are group path prefixes such as /Groups["Sales"]/, refilled by
        /// RegistModelPathToTreeNode after each tree load.
        /// </summary>
        private readonly Dictionary<String, INodeModel> _modelPathContainer = new Dictionary<string, INodeModel>();

        public GroupListCtrl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs toolStrip1 and tvGroups to exist.
            InitStudioCommandContainer();
        }

        #endregion

        #region 事件

        private void tvGroups_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            if (args == null)
                return;
            // Selections of nodes that do not target an IGroupInfo are ignored.
            IGroupInfo child = args.NodeModel.TargetModel as IGroupInfo;
            if (child == null)
                return;
            if (child != _LastSelectedGroupInfo)
            {
                _LastSelectedGroupInfo = child;
                OnThemeGoupSelectedChanged(sender, child);
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 控件展示时机
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            themeInfo = editorModel as IThemeInfo;
            if (themeInfo == null)
                return;

            // Detaching first keeps the handler attached once however many times ModelToUI is
            // called.
            tvGroups.AfterSelect -= tvGroups_AfterSelect;
            tvGroups.AfterSelect += tvGroups_AfterSelect;
            tvGroups.ClearFilters();
            tvGroups.TreeProvider = new BIMeasureGroupTreeProvider(themeInfo);
            tvGroups.TreeProvider.Images = this.imageList1;
            tvGroups.InitInput(themeInfo, true);
            tvGroups.ExpandAll();
            // Must follow InitInput so that tvGroups.Nodes already holds the current theme's
            // groups.
            RegistModelPathToTreeNode();
        }

        public override void SetValidationResult(ValidationResult[] results, ValidationResult focusResult)
        {
            string modelPath = null;
            if (focusResult != null)
                modelPath = focusResult.ValidationUri.Key;
            if (!String.IsNullOrEmpty(modelPath))
            {
                modelPath = modelPath.ToLower();
                // Matching is case-insensitive and stops at the first hit. For example, the key
                // /Groups["Sales"]/Measures matches the Sales entry. The trailing slash in each
                // key stops /Groups["SalesX"]/ from matching Sales.
                foreach (KeyValuePair<string, INodeModel> item in _modelPathContainer)
                {
                    if (modelPath.StartsWith(item.Key.ToLower()))
                    {
                        tvGroups.CurrentNode = item.Value;
                        break;
                    }
                }
            }
            // The base handling runs whether or not a node was matched.
            base.SetValidationResult(results, focusResult);
        }

        #endregion

        #region 内部处理函数
        private void RegistModelPathToTreeNode()
        {
            _modelPathContainer.Clear();



            INodeModel[] nodes = tvGroups.Nodes;
            foreach (INodeModel node in nodes)
            {
                // The cast assumes every node in tvGroups.Nodes targets an IGroupInfo. The indexer
                // overwrites the entry when two groups share a name, where Add would throw.
                _modelPathContainer[@"/Groups[""" + ((IGroupInfo)node.TargetModel).Name + @"""]/"] = node;
            }
        }

        #endregion

        protected override TreeViewCtrl TreeView
        {
            get { return tvGroups; }
        }

        private void OnThemeGoupSelectedChanged(object node, IGroupInfo groupInfo)
        {
            if (this.ThemeGoupSelectedChanged != null)
            {
                ThemeGoupSelectedChanged(node, groupInfo);
            }
        }

        private void InitStudioCommandContainer()
        {
            // When the toolstrip is disabled or hidden, neither the toolstrip commands nor the
            // tree's context menu is built.
            if (!this.toolStrip1.Enabled || !this.toolStrip1.Visible)
            {
                return; // toolstrip control not used
            }

            // create the command container holding all commands
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this; // use this control's command target interface

            // add the commands one by one
            container.AddCommand(new AddCmd());
            container.AddCommand(new DeleteCmd());

            // add the context menu and toolstrip
            tvGroups.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(this.toolStrip1);
        }

        private void DeleteGroup()
        {
            INodeModel selectedNode = this.tvGroups.CurrentNode;
            if (selectedNode == null)
                return;
            // If no current node remains after removal, listeners get a null group so they can
            // clear what they show.
            this.tvGroups.RemoveSelectedNodes(null, null);
            if (tvGroups.CurrentNode == null)
            {
                _LastSelectedGroupInfo = null;
                OnThemeGoupSelectedChanged(this, null);
            }
        }

        private void CreateGroup()
        {
            if (themeInfo == null)
            {
                return;
            }

            // The new name is made unique against the theme's existing groups, using "Group" as
            // the base.
            IGroupInfo newGroup = new GroupInfo()
            {
                Name = EditorUtils.GetUniqueName(themeInfo.Groups.ToArray(), "Group"),
                PartitionType = PartitionType.Undefined,
                PartitionPath = string.Empty
            };
            // Set after construction because the fact table name is derived from the name chosen
            // above.
            newGroup.DwTable = DwTableBuilder.BuildFactTableName(newGroup.Name);
            themeInfo.Groups.Add(newGroup);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any edit still pending in the control before the command changes the model.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    CreateGroup();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteGroup();
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Commands not listed stay disabled. Add is always enabled. Delete is enabled only
            // while at least one node is selected.
            CommandState resultState = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    resultState = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                    resultState = this.tvGroups.SelectedNodes.Length > 0 ? CommandState.Enabled : CommandState.Disabled;
                    break;
            }
            return resultState;
        }

        #endregion
    }
}
