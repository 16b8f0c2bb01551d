/*
 * Edits the actions of one page: a tree of action models on the left and a property editor for the
 * selected action on the right. A command container sends menu and toolbar clicks to
 * ExecuteCommand and asks GetCommandState whether each command is enabled. ModelToUI binds the
 * page into _pageInfo, and every command reads the page's actions and views from that field, so it
 * must run before any command is used. Deleting an action first reports where page views still use
 * it, then clears those uses. ActionsProvider tells the tree how to label, picture and expand the
 * action list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.Page.Action.Commands;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Action
{
    public partial class ActionsCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        public ActionsCtrl()
        {
            // The designer has to create treeViewCtrl1 before its AfterSelect event can be hooked
            // and before the command menu is attached to it.
            InitializeComponent();

            this.treeViewCtrl1.AfterSelect += treeViewCtrl1_AfterSelect;
            InitStudioCommandContainer();
        }

        #region StudioCommandContainer

        /// <summary>
        /// The container uses this control as the target for all eight commands and builds both the
        /// tree's context menu and the toolStripActions buttons from them, so both offer the same
        /// commands.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cc = new StudioCommandContainer();
            cc.Target = this;

            cc.AddCommand(new AddActionCmd());
            cc.AddCommand(new ImportSysActionCmd());
            cc.AddCommand(new CommonCommands.CutCmd());
            cc.AddCommand(new CommonCommands.CopyCmd());
            cc.AddCommand(new CommonCommands.PasteCmd());
            cc.AddCommand(new CommonCommands.DeleteCmd());
            cc.AddCommand(new CommonCommands.MoveUpCmd());
            cc.AddCommand(new CommonCommands.MoveDownCmd());

            this.treeViewCtrl1.ContextMenuStrip = cc.BuildContextMenu();
            cc.BuildToolStrip(this.toolStripActions);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // A pending property edit is committed before the command changes the tree, so the
            // edit is not lost or applied to the wrong node.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddAction:
                    AddAction();
                    break;

                case StudioCmdID.cmdidImportSysAction:
                    ImportAction();
                    break;

                case StudioCmdID.cmdidCut:
                    // Cut is copy followed by delete, and delete may still ask for confirmation.
                    // If the user declines, the action stays in the tree but its copy is already
                    // on the clipboard.
                    Copy();
                    Delete();
                    break;

                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;

                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;

                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;

                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;

                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;

            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Add and import are always enabled. Any id not listed here, including commands this
            // control did not register, comes back as Disabled.
            switch (commandId)
            {
                case StudioCmdID.cmdidAddAction:
                case StudioCmdID.cmdidImportSysAction:
                    return CommandState.Enabled;

                case StudioCmdID.cmdidDelete:
                    return DeleteCmdState;
                
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;

                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;

                default:
                    return CommandState.Disabled;
            }
        }

        private CommandState DeleteCmdState
        {
            get
            {
                // Delete needs a current node, and it stays disabled for inherited actions so that
                // only actions owned by this page can be removed.
                if (treeViewCtrl1.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }
                if ((treeViewCtrl1.CurrentNode.TargetModel as IMetadataObject).IsInherited)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        private CommandState CommonCmdState
        {
            get
            {
                // This only checks that the tree has nodes, not that a node is selected, so cut,
                // copy and move can be enabled with nothing selected.
                if (treeViewCtrl1.Nodes.Length > 0)
                    return CommandState.Enabled;

                return CommandState.Disabled;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                // Paste is enabled only when the clipboard holds an array of action models, which
                // is the type Copy writes.
                if (!ClipboardUtils<IActionInfo[]>.ContainsData())
                    return CommandState.Disabled;
                return CommandState.Enabled;
            }
        }
        #endregion
        private void AddAction()
        {
            // "act" is only a base name. AddNewNode replaces it with a name that no existing
            // action on the page uses.
            ActionInfo item = new ActionInfo();
            item.Name = "act";

            this.AddNewNode(item);
        }

        private void ImportAction()
        {
            // The dialog is given the page and the editor context. Each action it returns is added
            // through AddNewNode, so imported names are also made unique.
            using (ActionImport actionImport = new ActionImport(_pageInfo, base.Context))
            {
                if (actionImport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (IActionInfo action in actionImport.GetActions())
                    {
                        action.IsImported = actionImport.IsImport;
                        AddNewNode(action);
                        //依赖JS文件
                        string jsFile = action.ExtData.GetValue("S_ActionRefJS");
                        if (!string.IsNullOrEmpty(jsFile))
                        {
                            XElement xele = System.Xml.Linq.XElement.Parse(jsFile);

                            foreach (XElement ele in xele.Nodes())
                            {
                                string _jsFile = ele.Value;
                                // The ResourceJs property is created when it is empty. A file is
                                // added only if no item already has that FileName. For example,
                                // with a.js already listed, a value containing a.js and b.js adds
                                // only b.js.
                                ResourceJs resource = this._pageInfo.Properties["ResourceJs"].Value as ResourceJs;
                                if (resource == null)
                                {
                                    this._pageInfo.Properties["ResourceJs"].Value = new ResourceJs();
                                    resource = this._pageInfo.Properties["ResourceJs"].Value as ResourceJs;
                                }
                                if (!resource.Items.Any(x => x.FileName == _jsFile))
                                {
                                    resource.Items.Add(new ResourceJsItem() { FileName = _jsFile });
                                    this._pageInfo.Properties["ResourceJs"].Value = resource;
                                }
                            }
                        }
                    }
                }
            }
        }

        public void Delete()
        {
            // The first callback can veto the removal of each selected node. The second runs for
            // each node that is removed and clears references to its action in the page views.
            treeViewCtrl1.RemoveSelectedNodes(ConfirmDelete, delegate(INodeModel n) 
            {
                ActionInfo action = n.TargetModel as ActionInfo;
                ClearActionsRef(_pageInfo,action);
            });

            // With the last action gone, the property editor would still show the deleted action,
            // so it is hidden.
            if (treeViewCtrl1.Nodes.Length < 1)
            {
                actionPropertyCtrl.Visible = false;
            }
        }

        private bool ConfirmDelete(INodeModel nodeModel)
        {
            // CheckActionsRef returns an empty string when nothing uses the action, and the node
            // is then removed without a prompt. Otherwise the user sees every referencing path and
            // decides.
            bool canRemove = true;
            ActionInfo action = nodeModel.TargetModel as ActionInfo;
            //1.0 Check if any actions being referenced.
            string errorInfo = CheckActionsRef(_pageInfo, action);
            if (errorInfo != string.Empty)
            {
                if (!UIUtils.ConfirmYesNo("当前['" + action.Name + "']已被引用：\r\n" + errorInfo + "\r\n\r\n确定要删除吗？"))
                {
                    canRemove = false;
                }
            }
            return canRemove;
        }

        private void MoveUp()
        {
            treeViewCtrl1.MoveUpSelectedNodes();
        }

        private void MoveDown()
        {
            treeViewCtrl1.MoveDownSelectedNodes();
        }

        public bool Copy()
        {
            // The return value is the result of TreeViewUtils.CopyToClipboard for the selected
            // nodes. The command dispatch ignores it.
            return TreeViewUtils.CopyToClipboard<IActionInfo>(treeViewCtrl1);
        }

        public void Paste()
        {
            IActionInfo[] nodeClipboardInfos = ClipboardUtils<IActionInfo[]>.GetFromClipboard();
            // Pasted copies are marked as not inherited, so DeleteCmdState allows them to be
            // deleted even when the source action was inherited.
            Array.ForEach(nodeClipboardInfos.ToArray(), delegate(IActionInfo a)
            {
                a.IsInherited = false;
            });

            // The page's existing actions and the base name "act" are passed along with the nodes,
            // so pasted actions can be given names that do not clash.
            TreeViewUtils.AddNodes<IActionInfo>(_pageInfo.Actions.ToArray(), treeViewCtrl1, nodeClipboardInfos,
                                                                "act", base.Context.CurrentCulture);

        }

        private void AddNewNode(IActionInfo act)
        {
            // A null action is ignored. Otherwise the action is renamed against the page's current
            // actions and appended to the page model.
            if (act == null)
                return;

            act.Name = EditorUtils.GetUniqueName(_pageInfo.Actions.ToArray(), act.Name);
            _pageInfo.Actions.Add(act);
        }

        /// <summary>
        /// Walks the same places as CheckActionsRef. A toolbar item's Action property is set to an
        /// empty string. The action's name is removed from a grid action column's Actions array,
        /// and the property becomes null when the array ends up empty.
        /// </summary>
        private void ClearActionsRef(IPageInfo page, ActionInfo action)
        {
            foreach (IBaseView view in page.Views)
            {
                //1. Check toolbar button
                foreach (IToolbarCategoryInfo category in view.Toolbar)
                {
                    foreach (IToolbarItemInfo item in category.Items)
                    {
                        if (item.Properties.ContainsKey("Action") && item.Properties["Action"].Value != null && item.Properties["Action"].Value.ToString() == action.Name)
                        {
                            item.Properties["Action"].Value = string.Empty;
                        }
                    }
                }
                //2. Check gridview column
                if (view is GridViewInfo)
                {
                    GridViewInfo gridView = (GridViewInfo)view;
                    foreach (IGridColumnInfo column in gridView.Columns)
                    {
                        if (column.ColumnType == GridColumnType.ActionColumn && column.Properties.ContainsKey("Actions") && column.Properties["Actions"].Value != null)
                        {
                            string[] acts = (string[])column.Properties["Actions"].Value;
                            // The loop reads the original array while removing from a copy. Each
                            // Remove drops the first match, so a column holding
                            // ["save","a1","save"] becomes ["a1"] after "save" is deleted.
                            List<string> tmpArray = acts.ToArray().ToList();
                            for (int i = 0; i < acts.Length; i++)
                            {
                                if (acts[i] == action.Name)
                                {
                                    tmpArray.Remove(action.Name);
                                }
                            }
                            if (tmpArray.Count == 0)
                            {
                                column.Properties["Actions"].Value = null;
                            }
                            else
                            {
                                column.Properties["Actions"].Value = tmpArray.ToArray();
                            }
                            
                        }
                    }
                }
            }
        }

        private string CheckActionsRef(IPageInfo page, ActionInfo action)
        {
            // Each reference adds one line of the form "> " plus the ObjectPath of the referencing
            // property, followed by CRLF. An action used twice in one column adds two lines.
            string sError = string.Empty;
            //1. Check View's toolbar
            foreach (IBaseView view in page.Views)
            {
                //1. Check toolbar button
                foreach (IToolbarCategoryInfo category in view.Toolbar)
                {
                    foreach (IToolbarItemInfo item in category.Items)
                    {
                        if (item.Properties.ContainsKey("Action") && item.Properties["Action"].Value != null && item.Properties["Action"].Value.ToString() == action.Name)
                        {
                            sError += "> " + item.Properties["Action"].ObjectPath + "\r\n";
                        }
                    }
                }
                //2. Check gridview column
                if (view is GridViewInfo)
                {
                    GridViewInfo gridView = (GridViewInfo)view;
                    foreach (IGridColumnInfo column in gridView.Columns)
                    {
                        if (column.ColumnType == GridColumnType.ActionColumn && column.Properties.ContainsKey("Actions") && column.Properties["Actions"].Value != null)
                        {
                            foreach (string attr in (string[])column.Properties["Actions"].Value)
                            {
                                if (attr == action.Name)
                                {
                                    sError += "> " + column.Properties["Actions"].ObjectPath + "\r\n";
                                }
                            }
                        }
                    }
                }
            }
            return sError;
        }

        void treeViewCtrl1_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // When the selection is cleared, the editor is left as it was and keeps showing the
            // last action.
            if (treeViewCtrl1.CurrentNode != null)
            {
                actionPropertyCtrl.Visible = true;
                actionPropertyCtrl.ModelToEditor(treeViewCtrl1.CurrentNode.TargetModel as IActionInfo);
            }
        }


        /// <summary>
        /// Holds the page bound by ModelToUI. It is null when the editor model is not an IPageInfo.
        /// </summary>
        IPageInfo _pageInfo;
        protected override void ModelToUI(object editorModel)
        {
            // A new provider is built on each call, so the tree always uses the current image list
            // and context.
            ActionsProvider pp = new ActionsProvider();
            pp.Images = this.imageList;
            pp.Context = base.Context;
            this.treeViewCtrl1.TreeProvider = pp;

            object oldValue = EditorObject;
            EditorObject = editorModel;
            this._pageInfo = editorModel as IPageInfo;

            // The tree is rebuilt and the editor hidden only when a different model object
            // arrives. Binding the same page again keeps the current tree and selection. After a
            // rebuild the first action is selected, which raises AfterSelect and shows the editor.
            if (oldValue != editorModel)
            {
                this.treeViewCtrl1.InitInput(_pageInfo.Actions, false);
                this.actionPropertyCtrl.Visible = false;

                if (this.treeViewCtrl1.Nodes.Length > 0)
                {
                    treeViewCtrl1.CurrentNode = treeViewCtrl1.Nodes[0];
                }
            }
            // The change handler is reset on every call, including when the model object has not
            // changed.
            ResetValueChangedHandler(editorModel);
        }

        protected override TreeViewCtrl TreeView
        {
            // Gives the base container class access to this control's tree.
            get { return treeViewCtrl1; }
        }

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, so disposing it releases the images before the base
            // class disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion     
    }

    /// <summary>
    /// Builds a flat tree. The page's action list is the root, and its items are the nodes.
    /// </summary>
    class ActionsProvider : AbstractTreeProvider
    {
        public override string GetLabel(object nodeElement, out string[] refProperties)
        {
            // Name and Alias are reported as the properties the label depends on. An action named
            // act1 with alias Save is shown as "act1(Save)".
            refProperties = new string[] { "Name", "Alias" };
            if (nodeElement is IActionInfo)
            {
                IActionInfo act = nodeElement as IActionInfo;
                return act.Name + "(" + act.Alias + ")";
            }
            else
            {
                return "";
            }
        }

        public override string GetImageKey(object element)
        {
            return "Action";
        }

        public override System.Collections.IList GetChildren(object parent)
        {
            // Only the root list has children, which are its own items. An action returns null, so
            // action nodes have no children.
            if (parent is System.Collections.IList)
            {
                return (System.Collections.IList)parent;
            }
            else
            {
                return null;
            }

        }
    }
}
