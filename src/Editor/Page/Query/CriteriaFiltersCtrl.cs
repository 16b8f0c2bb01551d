/*
 * Edits the filter conditions of a QueryPlan as a tree: tvFilters on the left shows the plan's
 * filter list through a CriteriaFiltersProvider, and criteriaFilterEditCtrl on the right edits
 * whichever filter is selected. ModelToUI must run first, because it sets dataItem and _filters,
 * which every other method reads. Add, delete and move commands reach ExecuteCommand through a
 * StudioCommandContainer, and GetCommandState enables or disables them. The filter list is flat: a
 * filter's Parent holds the Name of its group, so names are kept unique when entries are created
 * or renamed.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands;
using System;

namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    public partial class CriteriaFiltersCtrl : VALRELIO.Studio.Controls.Common.TreeContainerBaseCtrl,IStudioCommandTarget
    {
        /// <summary>
        /// Set from the plan's DataSourceObject in ModelToUI. Its Fields supply the path for a new
        /// condition, and it is passed to the editor whenever a node is selected.
        /// </summary>
        private DataItem dataItem;
        public DataItem DataItem
        {
            get{return dataItem;}
            set{dataItem=value;}
        }
        /// <summary>
        /// The plan's own Filters list, shared with the tree provider, so changes made through the
        /// tree land in the plan.
        /// </summary>
        private MetadataList<IComponentFilterInfo> _filters;
        public CriteriaFiltersCtrl()
        {
            InitializeComponent();
            tvFilters.AfterSelect += new TreeCtrlEventHandler(AfterSelect);
            // Runs after InitializeComponent, because it fills toolStrip1 and the tree's context
            // menu, and both must already exist.
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            StudioCommandContainer studioCmdContainer = new StudioCommandContainer();
            // Target = this makes menu and toolbar clicks call back into ExecuteCommand and
            // GetCommandState.
            studioCmdContainer.Target = this;
            studioCmdContainer.AddCommand(new AddFilterItemCmd());
            studioCmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
            studioCmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveUpCmd());
            studioCmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveDownCmd());

            tvFilters.ContextMenuStrip = studioCmdContainer.BuildContextMenu();

            studioCmdContainer.BuildToolStrip(toolStrip1);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs before every command, including ids the switch ignores.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddFilterItem:
                    AddFilter();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteFilter();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
            }
        }

        /// <summary>
        /// Adding is always enabled, and any unlisted command id is disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddFilterItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                    return DeleteCmdState;
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return MoveCmdState;
            }
            return CommandState.Disabled;
        }

        private CommandState DeleteCmdState
        {
            get
            {
                // Deleting needs a current node whose model is not inherited.
                if (tvFilters.CurrentNode == null || (tvFilters.CurrentNode.TargetModel as IMetadataObject).IsInherited)
                    return CommandState.Disabled;
                return CommandState.Enabled;
            }
        }

        /// <summary>
        /// Moving needs at least one selected node, and none of them may have children. A group
        /// that still holds filters cannot be moved, but an empty group can.
        /// </summary>
        private CommandState MoveCmdState
        {
            get
            {
                if (tvFilters.SelectedNodes.Length == 0)
                    return CommandState.Disabled;

                foreach (INodeModel node in tvFilters.SelectedNodes)
                    if (node.Children.Length > 0)
                        return CommandState.Disabled;
                return CommandState.Enabled;
            }
        }

        #endregion   
        /// <summary>
        /// With an empty tree the parent is the root. The new entry then becomes a group with the
        /// literal name "group" and the And value, replacing the unique name generated just before.
        /// </summary>
        private void AddFilter()
        {
            INodeModel parentNode;
            string parentFilter;
            if (!IsAddFilterEnable(out parentNode, out parentFilter))
                return;
            

            IComponentFilterInfo info = new ComponentFilterInfo();
            
            info.Path = "";
            info.Name = EditorUtils.GetUniqueName(_filters.ToArray(), "filter");
            info.Parent = parentFilter;
            
            if (parentNode == tvFilters.RootNodeModel)
            {
                info.IsGroup = true;
                info.Name = "group";
                info.Value = GroupValue.And;
            }
            else
            {
                // Picks the first data field not yet used as any filter's Path. For example, with
                // fields A and B and one filter whose Path is "A", B is chosen: the name comes
                // from "filter_B", the path is B and its alias is copied. If every field is used,
                // the path stays empty and the name stays "filter"-based. The operation is "Eq" in
                // both cases.
                IDataFieldInfo field=null;
                foreach (var item in dataItem.Fields)
                {
                    if (!_filters.Any(f => f.Path == item.Name))
                    {
                        field = item;
                        break;
                    }
                }
                if (field != null)
                {
                    info.Name = EditorUtils.GetUniqueName(_filters.ToArray(), "filter_" + field.Name);
                    info.Path = field.Name;
                    info.Alias.Assign(field.Alias);
                }
                info.Operation = "Eq";
            }

            tvFilters.Add(parentNode, info);
            // After the add, focus returns to the parent. When the list holds just one entry, the
            // first root node is focused instead, so the next add nests under it.
            tvFilters.CurrentNode = parentNode;
            if (_filters.Count == 1)
            {
                tvFilters.CurrentNode = tvFilters.Nodes[0];
            }
        }

        private void DeleteFilter()
        {
            if (tvFilters.CurrentNode == null)
                return;

            // After removal, the last child of the first top-level node is focused and expanded,
            // and the editor is shown. If there is no top-level node, or it has no children, the
            // editor is hidden.
            tvFilters.RemoveSelectedNodes(null, null);
            IList<INodeModel> nodes = tvFilters.Nodes;

            if (nodes.Count>0 && nodes[0].Count >0)
            {
                INodeModel node = nodes[0].Children[nodes[0].Count - 1];
                tvFilters.CurrentNode = node;
                node.Expand();
                criteriaFilterEditCtrl.Visible = true;
            }

            else
            {
                criteriaFilterEditCtrl.Visible = false;
            }

                
        }

        private void MoveUp()
        {
            tvFilters.MoveUpSelectedNodes();
        }

        private void MoveDown()
        {
            tvFilters.MoveDownSelectedNodes();
        }

        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // The editor gets DataItem before ModelToEditor reads the filter. If the node has no
            // model, the editor is left as it was.
            IComponentFilterInfo info = (IComponentFilterInfo)args.NodeModel.TargetModel;
            if (info != null)
            {
                criteriaFilterEditCtrl.Visible = true;
                criteriaFilterEditCtrl.DataItem = dataItem;
                criteriaFilterEditCtrl.ModelToEditor(info);
            }
        }

        /// <summary>
        /// The provider is rebuilt on every call. The tree is reloaded only when a different plan
        /// object arrives, so binding the same plan again keeps the tree as it is.
        /// ResetValueChangedHandler runs in every case.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            // Captured before EditorObject is overwritten, so the next check can tell whether the
            // plan changed.
            object lastEditorObject = EditorObject;
            EditorObject = editorModel;
            QueryPlan qp = editorModel as QueryPlan;
            dataItem = (DataItem)qp.DataSourceObject;
            _filters = qp.Filters;
            CriteriaFiltersProvider provider = new CriteriaFiltersProvider(_filters);
            provider.Images = imageList1;

            tvFilters.TreeProvider = provider;
            if (lastEditorObject != editorModel)
            {
                tvFilters.InitInput(_filters, false);
                if (tvFilters.Nodes.Length > 0)
                {
                    // Focuses the last top-level group and then expands it completely. If there
                    // are no nodes, the editor is hidden instead.
                    SetLastFilterGroupFocused(tvFilters);

                    if (tvFilters.CurrentNode!=null)
                    {
                        tvFilters.CurrentNode.ExpandAll();
                    }
                }
                else
                {
                    criteriaFilterEditCtrl.Visible = false;
                }
            }
            ResetValueChangedHandler(editorModel);
        }

        /// <summary>
        /// Toolbar click handlers that call the same operations as ExecuteCommand, without ending
        /// the current edit first.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            AddFilter();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteFilter();
        }

        private void tsbMoveUP_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void tsbMoveDown_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        /// <summary>
        /// Walks the top-level nodes from last to first and focuses the first group it meets. For
        /// top-level nodes [g1, leaf, g2], g2 is focused. If there is no group, CurrentNode is left
        /// unchanged.
        /// </summary>
        private void SetLastFilterGroupFocused(TreeViewCtrl tv)
        {
            for (int i = 0; i < tv.Nodes.Length; i++)
            {
                INodeModel nodeModel = tv.Nodes[tvFilters.Nodes.Length - 1 - i];
                IComponentFilterInfo filterInfo = nodeModel.TargetModel as IComponentFilterInfo;
                if (filterInfo.IsGroup)
                {
                    tv.CurrentNode = nodeModel;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the node and the filter name that a new entry goes under. With nothing selected,
        /// this is the root if the tree is empty; otherwise a prompt is shown and false is
        /// returned. With a node selected, that filter's Name becomes the parent reference.
        /// </summary>
        private bool IsAddFilterEnable(out INodeModel parentNode, out string parentFilter)
        {
            parentFilter = null;
            parentNode = tvFilters.CurrentNode;
            if (parentNode == null)
            {
                if (tvFilters.Nodes.Length < 1)
                    parentNode = tvFilters.RootNodeModel;
                else
                {
                    UIUtils.ShowPrompt("请选择父过滤器.");

                    return false;
                }
            }
            else
            {
                IComponentFilterInfo info = (IComponentFilterInfo)parentNode.TargetModel;
                // A selected condition is turned into a group in place: it gets a unique name based on "_group" and
                // its alias and path are cleared, so the new entry nests under it.
                if (!info.IsGroup)
                {
                    info.Name = EditorUtils.GetUniqueName(_filters.ToArray(), "_group");
                    info.Alias.Assign(new MultilingualField());
                    info.Path = string.Empty;
                    info.IsGroup = true;
                    // IsGroup and Name just changed, so the node's icon and label are redrawn to
                    // match.
                    parentNode.RefreshImage();
                    parentNode.RefreshName();
                }
                parentFilter = info.Name;
            }
            return true;
        }
        /// <summary>
        /// Removes every descendant found by FindRemoveSubItems, then the filter itself.
        /// </summary>
        private void RemoveFilter(IComponentFilterInfo filter)
        {
            List<IComponentFilterInfo> filters = new List<IComponentFilterInfo>();
            FindRemoveSubItems(filter, filters);
            if (filters.Count > 0)
            {
                foreach (IComponentFilterInfo info in filters)
                    _filters.Remove(info);
            }
            _filters.Remove(filter);
        }

        /// <summary>
        /// Inserts the node's filter at index, then its children depth-first after it. Each call
        /// increments its own copy of index. For example, with index 2 and children c1 (holding d1)
        /// and c2: node goes at 2, c1 at 3, d1 at 4, then c2 also at 4, ahead of d1.
        /// </summary>
        private void AddFilter(int index, INodeModel treeModel)
        {
            IComponentFilterInfo info = treeModel.TargetModel as IComponentFilterInfo;
            _filters.Insert(index, info);
            IList<INodeModel> children = treeModel.Children;
            foreach (INodeModel childNode in children)
            {
                index++;
                AddFilter(index, childNode);
            }
        }

        private void FindRemoveSubItems(IComponentFilterInfo filter, List<IComponentFilterInfo> filters)
        {
            // Scans a snapshot of _filters for entries whose Parent equals this filter's Name,
            // adds each one and recurses into it, so descendants at any depth are collected.
            // Entries with an empty Parent are top-level and are skipped.
            Array.ForEach<IComponentFilterInfo>(_filters.ToArray(), p =>
            {
                if (!String.IsNullOrEmpty(p.Parent) && p.Parent.Equals(filter.Name))
                {
                    filters.Add(p);
                    FindRemoveSubItems(p, filters);
                }
            });
        }
        /// <summary>
        /// Exposes tvFilters as the tree that the base container class works with.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get
            {
                return tvFilters;
            }
        }
    }
}
