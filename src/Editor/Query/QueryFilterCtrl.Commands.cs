/*
 * Keeps a query entity's filter list and a list view in step, and routes editor commands to them.
 * ModelToUI fills one row per filter, keeps the filter in the row's Tag and binds the expression
 * text box. Each editing command changes the rows, renumbers them through ResetListViewItem, and
 * then UIToModel rebuilds the entity's Filters from the row Tags in display order. ExecuteCommand
 * dispatches command IDs, and GetCommandState enables commands based on the current selection and
 * the clipboard contents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Utils;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class QueryFilterCtrl
    {

        /// <summary>
        /// Registers the filter commands and the shared clipboard and move commands on one
        /// container targeting this control, then builds both the list's context menu and the
        /// toolbar from that same set.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer studioCommandContainer = new StudioCommandContainer();
            studioCommandContainer.Target = this;

            studioCommandContainer.AddCommand(new Commands.AddFilterCmd());
            studioCommandContainer.AddCommand(new Commands.EditFilterCmd());
            studioCommandContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CutCmd());
            studioCommandContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CopyCmd());
            studioCommandContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.PasteCmd());
            studioCommandContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
            studioCommandContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveUpCmd());
            studioCommandContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveDownCmd());


            this.listView1.ContextMenuStrip = studioCommandContainer.BuildContextMenu();
            studioCommandContainer.BuildToolStrip(this.toolStrip1);
        }
            

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs before any command, so a command works on the control's state after any
            // in-progress edit has been ended.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddFilter:
                    AddFilter();
                    break;
                case StudioCmdID.cmdidEditFilter:
                    EditFilter();
                    break;
                // Cut is a copy followed by a delete of the same selected rows.
                case StudioCmdID.cmdidCut:
                    this.Copy();
                    this.Delete();
                    break;
                case StudioCmdID.cmdidCopy:
                    this.Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    this.Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    this.Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    this.MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    this.MoveDown();
                    break;
            }

        }

        /// <summary>
        /// Add is always available. Commands that act on rows need at least one selected row. Paste
        /// needs filter data on the clipboard. Any other ID is disabled.
        /// </summary>
        public VALRELIO.Studio.Controls.Common.Commands.CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddFilter:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                case StudioCmdID.cmdidEditFilter:
                    return this.CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return this.PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }
        private CommandState CommonCmdState
        {
            get
            {
                if (this.listView1 != null && this.listView1.SelectedItems.Count > 0)
                {
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }
        private CommandState PasteCmdState
        {
            get
            {
                if (ClipboardUtils<IFilterInfo[]>.ContainsData())
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }

        #endregion

        private void AddFilter()
        {
            // The dialog gets null as its second argument here, whereas EditFilter passes the
            // existing filter.
            IQueryEntityInfo queryEntity = (IQueryEntityInfo)this.EditorObject;

            IFilterInfo filter = FilterPropertySelectDialog.Excute(queryEntity, null);
            if (filter != null)
            {
                // The row is added through the shared helper with ResetViewItem as the row
                // formatter. All rows are then renumbered and the model is rebuilt, so the new
                // filter enters Filters at its row position.
                ListViewUtils.AddNewRow(queryEntity.Filters.ToArray(), listView1, filter, "param", null, ResetViewItem);
                this.ResetListViewItem();
                UIToModel();
            }
        }
        private void EditFilter()
        {
            // Only the first selected row is edited, even when several rows are selected.
            if (listView1.SelectedItems.Count < 1) return;

            ListViewItem item = listView1.SelectedItems[0];

            int idx = item.Index;
            IFilterInfo filter = (IFilterInfo)item.Tag;

            IQueryEntityInfo queryEntity = (IQueryEntityInfo)this.EditorObject;

            // A null result from the dialog leaves both the row and the model untouched.
            IFilterInfo filter2 = FilterPropertySelectDialog.Excute(queryEntity, filter);
            if (filter2 == null) return;

            listView1.BeginUpdate();
            // The old row is replaced by a new selected row at the same index. ResetViewItem runs
            // after the insert so that the new row's Index, and with it the "(#n)" prefix, is
            // correct.
            listView1.Items.Remove(item);
            item = new ListViewItem();
            item.Selected = true;
            listView1.Items.Insert(idx, item);
            ResetViewItem(item, filter2);
            listView1.EndUpdate();

            UIToModel();
        }
        private void MoveUp()
        {
            ListViewUtils.MoveUpSelected(this.listView1);
            // A move changes the row order only. UIToModel then rebuilds the model's order from
            // the rows.
            this.ResetListViewItem();
            UIToModel();
        }
        private void MoveDown()
        {
            // Same sequence as MoveUp, in the other direction.
            ListViewUtils.MoveDownSelected(this.listView1);
            this.ResetListViewItem();
            UIToModel();
        }
        public void Copy()
        {
            IFilterInfo[] objs = ListViewUtils.GetSelectedObjects<IFilterInfo>(this.listView1);
            // The selected filters go to the clipboard as an IFilterInfo array, which is the type
            // PasteCmdState checks for.
            if (objs != null)
            {
                ClipboardUtils<IFilterInfo[]>.CopyToClipboard(objs);
            }
        }
        public void Paste()
        {
            IFilterInfo[] objs = ClipboardUtils<IFilterInfo[]>.GetFromClipboard();
            // An empty or missing clipboard array makes Paste do nothing.
            if (objs != null && 0 < objs.Length)
            {
                IQueryEntityInfo ipInfo = (IQueryEntityInfo)this.EditorObject;
                ListViewUtils.AddRows(ipInfo.Filters.ToArray(), listView1, objs, "param", null, ResetViewItem);
                this.ResetListViewItem();
                UIToModel();
            }
        }
        /// <summary>
        /// Removes the selected filters from the model first, while the rows and their Tags still
        /// exist, and then removes the rows. Unlike the other edits, it changes Filters directly
        /// instead of calling UIToModel.
        /// </summary>
        public void Delete()
        {
            IQueryEntityInfo queryEntity = (IQueryEntityInfo)this.EditorObject;
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                IFilterInfo filter = (IFilterInfo)item.Tag;
                queryEntity.Filters.Remove(filter);
            }
            ListViewUtils.DeleteSelected(this.listView1);
            this.ResetListViewItem();
        }

        /// <summary>
        /// Stores the filter in the row's Tag and sets the row's icon and text by filter kind.
        /// Example: a parametered filter with Name "A", property "P" and operator "=" at index 2
        /// shows "(#2)A [ P = ? ] ", and its tooltip is the same text without the prefix. Any other
        /// filter type throws.
        /// </summary>
        private static void ResetViewItem(ListViewItem item, IFilterInfo filter)
        {
            item.Tag = filter;
            if (filter is IParameteredFilterInfo)
            {
                item.ImageIndex = 1;
                item.Text = filter.Name + " [ " + filter.QueryPropertyName + " " + filter.Operator + " ? ] ";
            }
            else if (filter is IFixedFilterInfo)
            {
                item.ImageIndex = 0;
                item.StateImageIndex = 0;
                var fixedFilter = (IFixedFilterInfo)filter;
                item.Text = fixedFilter.QueryPropertyName + " " + filter.Operator + " " + fixedFilter.CompareValue;
            }
            else
            {
                throw new ArgumentException("The filter must be an IParamteredFilterInfo or an IFiexedFilterInfo");
            }
            item.ToolTipText = item.Text;
            // The item must already be in the list here. A ListViewItem that is not yet in a list
            // has Index -1, which would give the prefix "(#-1)".
            item.Text = "(#" + item.Index + ")" + item.Text;
        }
        /// <summary>
        /// Re-renders every row so that the "(#n)" prefixes match the row positions after an
        /// insert, move or delete.
        /// </summary>
        private void ResetListViewItem()
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                ResetViewItem(item, (IFilterInfo)item.Tag);
            }
        }
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            this.listView1.BeginUpdate();
            listView1.Items.Clear();
            IQueryEntityInfo queryEntity = (IQueryEntityInfo)editorModel;
            foreach (IFilterInfo filter in queryEntity.Filters)
            {
                ListViewItem item = new ListViewItem();
                // The row is added to the list before it is formatted, so ResetViewItem can read
                // its real Index.
                this.listView1.Items.Add(item);
                ResetViewItem(item, filter);
            }
            this.listView1.EndUpdate();

            // The existing binding is cleared first, because adding a second binding to the same
            // "Text" property throws.
            this.tbExpress.DataBindings.Clear();
            this.tbExpress.DataBindings.Add("Text", queryEntity, "FilterExpression");
        }
        /// <summary>
        /// Replaces the entity's whole Filters collection with the row Tags in row order, so the
        /// list's row order becomes the model's filter order. It does nothing when no object is
        /// being edited.
        /// </summary>
        protected override void UIToModel()
        {
            if (this.EditorObject == null)
            {
                return;
            }
            IQueryEntityInfo queryEntity = (IQueryEntityInfo)this.EditorObject;
            queryEntity.Filters.Clear();
            foreach (ListViewItem item in this.listView1.Items)
            {
                queryEntity.Filters.Add((IFilterInfo)item.Tag);
            }
        }


    }
}
