/*
 * Implements the command side of the data-context editor. The command container calls
 * ExecuteCommand with a StudioCmdID, and ExecuteCommand dispatches to a handler that changes the
 * page's DataContext tree. GetCommandState decides whether each command is enabled from the node
 * currently selected in tvDataItems. The state checks read the selected node's TargetModel and
 * treat any model that is not an IDataItem as a DataFieldInfo. A data item cannot be deleted while
 * a DataSouceBindingView or a query plan names it as its data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    public partial class DataContextCtrl : IStudioCommandTarget
    {
        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs for every command id, including ids with no case below, before any handler
            // reads or changes the model.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidImportDataSource:
                    ImportDataItem();
                    break;
                case StudioCmdID.cmdidAddCustomDataItem:
                    AddRootDataItem();
                    break;
                case StudioCmdID.cmdidAddCustomSubDataItem:
                    AddChildDataItem();
                    break;
                case StudioCmdID.cmdidAddCustomDataField:
                    AddCustomDataField();
                    break;
                case StudioCmdID.cmdidDeleteDataSource:
                    DeleteDataSource();
                    break;
                case StudioCmdID.cmdidEditDataSource:
                    EditDataItem();
                    break;
                case StudioCmdID.cmdidSwitchDataColumn:
                    break;

            }
        }

        /// <summary>
        /// Import and add-root are enabled whatever is selected. The other listed commands depend
        /// on the current node, and any id not listed, including the switch-column id, is Disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidImportDataSource:
                case StudioCmdID.cmdidAddCustomDataItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidAddCustomSubDataItem:
                    return addSubItemState;
                case StudioCmdID.cmdidAddCustomDataField:
                    return addCustomDataFieldState;
                case StudioCmdID.cmdidEditDataSource:
                    return editState;
                case StudioCmdID.cmdidDeleteDataSource:
                    return DeleteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        /// <summary>
        /// Enabled only when the selected node's model is an IDataItem, so sub-items can be added
        /// under data items but never under fields.
        /// </summary>
        private CommandState addSubItemState
        {
            get
            {
                if (tvDataItems.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }

                IMetadataObject dataItem = tvDataItems.CurrentNode.TargetModel as IMetadataObject;
                if (!(dataItem is IDataItem))
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }

        /// <summary>
        /// Follows the two cases EditDataItem handles. A data item is editable only if its data
        /// type has a non-empty FullTypeName, and a field is editable only if it is a link
        /// property.
        /// </summary>
        private CommandState editState
        {
            get
            {
                if (tvDataItems.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }

                IMetadataObject dataItem = tvDataItems.CurrentNode.TargetModel as IMetadataObject;

                if (dataItem is IDataItem)
                {
                    if (string.IsNullOrEmpty((dataItem as IDataItem).DataType.FullTypeName))
                    {
                        return CommandState.Disabled;
                    }
                    return CommandState.Enabled;
                }
                else
                {
                    // Any model that is not an IDataItem is assumed to be a DataFieldInfo here.
                    if (((DataFieldInfo)dataItem).IsLinkProperty)
                    {
                        return CommandState.Enabled;
                    }
                    else
                    {
                        return CommandState.Disabled;
                    }
                }
            }
        }

        /// <summary>
        /// Traced by case: a selected data item gives Enabled, and a selected link-property field
        /// gives Disabled. A plain field whose parent is a data item gives Enabled. A plain field
        /// whose parent is a link-property field gives Disabled, so custom fields cannot be added
        /// inside a linked entity's fields.
        /// </summary>
        private CommandState addCustomDataFieldState
        {
            get
            {
                if (tvDataItems.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }

                IMetadataObject dataItem = tvDataItems.CurrentNode.TargetModel as IMetadataObject;
                if (dataItem is IDataItem)
                {
                    return CommandState.Enabled;
                }
                if (((DataFieldInfo)dataItem).IsLinkProperty)
                {
                    return CommandState.Disabled;
                }
                if (tvDataItems.CurrentNode.Parent.TargetModel is IDataItem)
                {
                    return CommandState.Enabled;
                }
                if (((DataFieldInfo)tvDataItems.CurrentNode.Parent.TargetModel).IsLinkProperty)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        /// <summary>
        /// Nodes whose model reports IsInherited cannot be deleted. The cast assumes every tree
        /// model implements IInheritSupport.
        /// </summary>
        private CommandState DeleteCmdState
        {
            get
            {
                if (tvDataItems.CurrentNode == null ||
                    ((IInheritSupport)(tvDataItems.CurrentNode.TargetModel as IMetadataObject)).IsInherited)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        #endregion

        #region 命令相关方法

        /// <summary>
        /// Adds an entity picked in the selection dialog as a new root of DataContext. If the
        /// dialog is cancelled or nothing is selected, nothing changes.
        /// </summary>
        private void ImportDataItem()
        {
            var dialog = new DataEntitySelectDialog(Context, null, true);
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedDataItem != null)
            {
                // Root names must be unique. The check compares Name with an exact, case-sensitive
                // string match, and a duplicate only triggers a warning and is not added.
                if (_pageInfo.DataContext.Any(d => d.Name == dialog.SelectedDataItem.Name))
                {
                    UIUtils.ShowWarn(dialog.SelectedDataItem.Name + "已经存在，不能重复导入。");
                    return;
                }
                else
                {
                    _pageInfo.DataContext.Add(dialog.SelectedDataItem);
                }
            }
        }

        /// <summary>
        /// For a data item, the item itself and its type name are edited. For a link-property
        /// field, the field's DataItem is edited, but the type name shown comes from the field's
        /// own DataType.
        /// </summary>
        private void EditDataItem()
        {
            INodeModel node = tvDataItems.CurrentNode;
            if (node == null)
            {
                return;
            }

            IDataItem dataItem = null;
            string fullTypeName = "";
            if (node.TargetModel is DataItem)
            {
                dataItem = node.TargetModel as DataItem;
                fullTypeName = dataItem.DataType.FullTypeName;
            }
            else if (node.TargetModel is DataFieldInfo && ((DataFieldInfo)node.TargetModel).IsLinkProperty)
            {
                DataFieldInfo fieldInfo = (DataFieldInfo)node.TargetModel;
                dataItem = fieldInfo.DataItem;
                fullTypeName = fieldInfo.DataType.FullTypeName;
            }
            // The dialog works on a deep copy. The live item changes only on OK, when
            // UpdateCurrentDataItem copies the selection back into it.
            IDataItem data = dataItem.DeepClone();
            var editDataTypeDialog = new DataEntitySelectDialog(Context, data, false);
            editDataTypeDialog.TypeFullName = fullTypeName;
            // AfterSelect is unhooked while the dialog is open and the model is updated.
            // ResumeAfterClick runs on both OK and cancel: it refreshes the tree, rehooks the
            // handler and reselects the node at the saved nodePath.
            SuspendAfterClick();
            if (editDataTypeDialog.ShowDialog() == DialogResult.OK)
            {
               DataItemHelper. UpdateCurrentDataItem(dataItem, editDataTypeDialog.SelectedDataItem);
            }

            ResumeAfterClick();
        }

        private void AddChildDataItem()
        {
            INodeModel node = tvDataItems.CurrentNode;
            if (node == null)
            {
                return;
            }

            IDataItem selectItem = node.TargetModel as IDataItem;
            if (selectItem == null)
            {
                return;
            }
            // A new sub-item is an Object collection. Its name is made unique among the selected
            // item's existing children, starting from "SubItem".
            DataItem dataItem = new DataItem();
            dataItem.DataType.BasicType = BasicDataType.Object;
            dataItem.DataType.IsCollection = true;
            dataItem.Name = EditorUtils.GetUniqueName(selectItem.Items.ToArray(), "SubItem");
            selectItem.Items.Add(dataItem);
        }

        private void AddRootDataItem()
        {
            // Re-enables the tab area so the new root's editor can be used.
            tabControl1.Enabled = true;
            DataItem dataItem = new DataItem();
            dataItem.DataType.BasicType = BasicDataType.Object;
            // The root name is made unique against the items already in DataContext, starting from
            // "RootItem".
            dataItem.Name = EditorUtils.GetUniqueName(_pageInfo.DataContext.ToArray(), "RootItem");
            _pageInfo.DataContext.Add(dataItem);
        }

        /// <summary>
        /// Relies on a selected node, which GetCommandState requires before enabling this command.
        /// </summary>
        private void AddCustomDataField()
        {
            IMetadataObject selectItem = tvDataItems.CurrentNode.TargetModel as IMetadataObject;
            IDataItem dataItem = null;
            // When a field is selected, the new field goes to the nearest IDataItem ancestor of
            // that field, so it becomes a sibling of the field or joins the item that owns it.
            if (selectItem is IDataItem)
            {
                dataItem = selectItem as IDataItem;
            }
            else
            {
                dataItem = selectItem.GetParent<IDataItem>();
            }

            // New fields are marked custom, typed String, and named uniquely within the target
            // item's Fields from "field".
            IDataFieldInfo dataField = new DataFieldInfo();
            dataField.Name = EditorUtils.GetUniqueName(dataItem.Fields.ToArray(), "field");
            dataField.IsCustomField = true;
            dataField.DataType.BasicType = BasicDataType.String;

            dataItem.Fields.Add(dataField);
        }

        /// <summary>
        /// Walks the node and all its descendants depth-first, parent before children, and appends
        /// each full path with backslashes replaced by dots; for example "Root\field" becomes
        /// "Root.field".
        /// </summary>
        private void GetDataPathName(INodeModel nodeModel, List<string> dataSource)
        {
            string pathname = nodeModel.FullPath.Replace('\\', '.');
            dataSource.Add(pathname);
            foreach (var subNodeModel in nodeModel.Children)
            {
                GetDataPathName(subNodeModel, dataSource);
            }
        }

        private void DeleteDataSource()
        {
            INodeModel node = tvDataItems.CurrentNode;
            if (node == null)
            {
                return;
            }
            // Fields are removed without any usage check; only data items are checked against
            // views and query plans.
            if (node.TargetModel is IDataFieldInfo)
            {
                DelNode();
                return;
            }
            IDataItem selectItem = node.TargetModel as IDataItem;
            string usedSource = "";
            // Only views that are DataSouceBindingView are checked. Each view or plan whose
            // DataSource equals the item's name is added to a list joined with "、" and shown in
            // the refusal prompt.
            foreach (var view in _pageInfo.Views.Where(v => v is DataSouceBindingView))
            {
                if (selectItem.Name == (view as DataSouceBindingView).DataSource)
                {
                    if (usedSource == "")
                    {
                        usedSource = view.Name;
                    }
                    else
                    {
                        usedSource += "、" + view.Name;
                    }
                }
            }

            foreach (var plan in _pageInfo.QueryPlans)
            {
                if (selectItem.Name == plan.DataSource)
                {
                    if (usedSource == "")
                    {
                        usedSource = plan.Name;
                    }
                    else
                    {
                        usedSource += "、" + plan.Name;
                    }
                }
            }

            // The item is deleted only when no view or query plan refers to it.
            if (usedSource == "")
            {
                DelNode();
            }
            else
            {
                UIUtils.ShowPrompt("当前 " + selectItem.Name + " 已经被 " + usedSource + " 使用，不能删除。");
            }
        }

        private void DelNode()
        {
            // Once the last root is removed, the query-plan tab is also removed, since no
            // collection item is left to bind it to.
            tvDataItems.RemoveSelectedNodes(null, null);
            if (tvDataItems.Nodes.Length == 0)
            {
                tabControl1.TabPages.Remove(tabQuery);
            }
        }

        /// <summary>
        /// Re-shows the editor for the current node.
        /// </summary>
        private void SwitchDataColumn()
        {
            RefreshSelectDataItem();
        }
        #endregion
    }
}
