/*
 * Edits a query entity's sort list in a grid where row order is sort order. ResetRows rebuilds
 * every row from the model and keeps each row's ISortInfo in its Tag; cell edits are written back
 * through that Tag. The _updating flag stops grid-filling and model writes from feeding back into
 * each other through the change events. Toolbar and context-menu commands both go through
 * ExecuteCommand, which changes the model, rebuilds the rows and reselects a row.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.Query.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 查询实体的排序: 每行一个查询属性及升降序, 行序即排序的先后
    /// </summary>
    public partial class QuerySortsCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        private IQueryEntityInfo _queryEntity;
        /// <summary>
        /// True while ResetRows fills the grid or a cell edit writes to a sort; list events and
        /// cell events are ignored then.
        /// </summary>
        private bool _updating;

        public QuerySortsCtrl()
        {
            InitializeComponent();
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;
            container.AddCommand(new AddSortCmd());
            container.AddCommand(new EditSortCmd());
            container.AddCommand(new DeleteCmd());
            container.AddCommand(new MoveUpCmd());
            container.AddCommand(new MoveDownCmd());
            // The context menu and the tool strip come from one container, so both use this
            // control's GetCommandState and ExecuteCommand.
            gvSorts.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(toolStrip1);
            // Commits as soon as a cell is dirty, so a checkbox click or combo pick raises
            // CellValueChanged at once instead of when the cell is left.
            gvSorts.CurrentCellDirtyStateChanged += (s, e) => gvSorts.CommitEdit(DataGridViewDataErrorContexts.Commit);
            gvSorts.CellValueChanged += gvSorts_CellValueChanged;
            // Suppresses the grid's exception for a cell value it cannot show, such as a name
            // missing from the combo items.
            gvSorts.DataError += (s, e) => e.ThrowException = false;
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            UIUtils.EndCurrentEdit(this);
            int index = gvSorts.CurrentRow == null ? -1 : gvSorts.CurrentRow.Index;
            // Snapshot taken before any change, because the move case below reads sorts[index]
            // after RemoveAt has shifted the live list.
            ISortInfo[] sorts = _queryEntity.Sorts.ToArray();
            switch (commandId)
            {
                case StudioCmdID.cmdidAddSort:
                    // The new sort takes the first property name, or null when the entity has
                    // none. It is ascending and becomes the current row.
                    _queryEntity.Sorts.Add(new SortInfo { QueryPropertyName = PropertyNames().FirstOrDefault(), IsAsc = true });
                    index = _queryEntity.Sorts.Count - 1;
                    break;
                case StudioCmdID.cmdidEditSort:
                    gvSorts.CurrentCell = gvSorts.Rows[index].Cells[colProperty.Index];
                    gvSorts.BeginEdit(true);
                    return;
                case StudioCmdID.cmdidDelete:
                    foreach (DataGridViewRow row in gvSorts.SelectedRows)
                        _queryEntity.Sorts.Remove((ISortInfo)row.Tag);
                    // Keeps the cursor in range. With 3 sorts, current index 2, and that row
                    // deleted, Count is 2 and index becomes min(2, 1) = 1. Deleting every row
                    // gives -1, so no row is selected.
                    index = System.Math.Min(index, _queryEntity.Sorts.Count - 1);
                    break;
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // For example, moving index 1 up gives target 0: RemoveAt(1), then Insert(0,
                    // sorts[1]). Moves past either end return without any change.
                    int target = commandId == StudioCmdID.cmdidMoveUp ? index - 1 : index + 1;
                    if (target < 0 || target >= sorts.Length) return;
                    _queryEntity.Sorts.RemoveAt(index);
                    _queryEntity.Sorts.Insert(target, sorts[index]);
                    index = target;
                    break;
            }
            // List events may already have rebuilt the rows while _updating was false. This
            // rebuild makes sure the grid matches the model before the row is reselected.
            ResetRows();
            if (index >= 0 && index < gvSorts.Rows.Count)
                gvSorts.CurrentCell = gvSorts.Rows[index].Cells[0];
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddSort:
                    return _queryEntity != null ? CommandState.Enabled : CommandState.Disabled;
                case StudioCmdID.cmdidEditSort:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // Any current row enables these commands. Moving the top row up or the bottom
                    // row down is then a silent no-op in ExecuteCommand.
                    return gvSorts.CurrentRow != null ? CommandState.Enabled : CommandState.Disabled;
            }
            return CommandState.Disabled;
        }

        #endregion

        protected override void ModelToUI(object editorModel)
        {
            _queryEntity = (IQueryEntityInfo)editorModel;
            base.ModelToUI(editorModel);
            ResetRows();
        }

        protected override void OnMetadataListChanged(object sender, ListChangedEventArgs e)
        {
            base.OnMetadataListChanged(sender, e);
            if (!_updating && _queryEntity != null && sender == _queryEntity.Sorts)
                ResetRows();
        }

        private string[] PropertyNames()
        {
            return _queryEntity.GetAllQueryProperties().Select(p => p.Name).ToArray();
        }

        private void ResetRows()
        {
            _updating = true;
            gvSorts.Rows.Clear();
            colProperty.Items.Clear();
            // Union adds names already used by sorts but absent from the entity's properties, so
            // those cells still find a combo item; it also removes duplicate names.
            colProperty.Items.AddRange(PropertyNames().Union(_queryEntity.Sorts.Select(s => s.QueryPropertyName).Where(n => n != null)).ToArray());
            foreach (ISortInfo sort in _queryEntity.Sorts)
            {
                // Cell values follow column order: property name first, then IsAsc.
                int index = gvSorts.Rows.Add(sort.QueryPropertyName, sort.IsAsc);
                gvSorts.Rows[index].Tag = sort;
            }
            _updating = false;
        }

        private void gvSorts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means a header cell, which has no sort behind it.
            if (_updating || e.RowIndex < 0) return;
            DataGridViewRow row = gvSorts.Rows[e.RowIndex];
            ISortInfo sort = (ISortInfo)row.Tag;
            _updating = true;
            if (e.ColumnIndex == colProperty.Index)
                sort.QueryPropertyName = (string)row.Cells[e.ColumnIndex].Value;
            else
                sort.IsAsc = (bool)row.Cells[e.ColumnIndex].Value;
            _updating = false;
        }
    }
}
