// Stand-in for DevExpress XtraGrid views and columns (DevExpress.XtraGrid.Views.Base, .Views.Grid,
// .Views.Grid.ViewInfo, .Columns, DevExpress.XtraEditors.Drawing): a grid view that shows the rows of its
// grid control's data source on a plain DataGridView, edits cells through its columns' repository items
// and raises the view events with real row handles and values; written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowForFocusedRow, ShowForFocusedCell }

    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }

    public enum ShowFilterPanelMode { Default, Never }

    /// <summary>A view of a grid control. Row handles are the indexes of the rows in the data source.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int _initCount;

        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        /// <summary>Whether layout changes wait (during BeginInit or the grid control's BeginUpdate).</summary>
        internal bool Locked { get { return _initCount > 0 || (GridControl != null && GridControl.Updating); } }

        void ISupportInitialize.BeginInit() { _initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (_initCount > 0 && --_initCount == 0) LayoutChanged();
        }

        internal abstract void Attach(GridControl grid);
        internal abstract void Detach();
        internal abstract void Bind();
        internal abstract void LayoutChanged();
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string text)
        {
            Column = column;
            RowHandle = rowHandle;
            Value = value;
            DisplayText = text;
        }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn) { FocusedColumn = focusedColumn; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>What a row indicator cell shows; a DisplayText set by a handler is drawn in it.</summary>
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Only Editable and EditorShowMode are read in this stub. AllowAddRows, AllowDeleteRows and
    /// CopyToClipboardWithColumnHeaders change nothing, and no new-item row is ever shown.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool Editable { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
    }

    /// <summary>
    /// Only AllowColumnMoving is read here. AllowFilter, AllowGroup and AllowSort change nothing,
    /// whereas in XtraGrid they decide whether the user may filter, group and sort by column
    /// headers.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>
    /// No column, footer or group panel menus are shown in this stub, so these settings have no
    /// effect. XtraGrid opens a column menu on a right-click of a column header when
    /// EnableColumnMenu is set.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    /// <summary>
    /// Only ColumnAutoWidth and RowAutoHeight are read here. The group panel, footer, filter panel
    /// and detail buttons are never drawn, while XtraGrid shows the group panel by default.
    /// </summary>
    public class GridOptionsView
    {
        public GridAnimationType AnimationType { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// None of these settings are read, because this stub shows no master-detail views.
    /// </summary>
    public class GridOptionsDetail
    {
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs { IsRowIndicator = true };
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    /// <summary>
    /// Shows the rows of GridControl.DataSource (a list, a BindingList, a DataTable) in its visible
    /// columns, one DataGridView row per data row; cells read and write the FieldName property
    /// (a dotted path reaches nested objects). Adds and removes of a bindable list move the rows
    /// (and their selection) along.
    /// </summary>
    public class GridView : BaseView
    {
        private static readonly RepositoryItem TextItem = new RepositoryItemTextEdit();
        private static readonly RepositoryItemCheckEdit CheckItem = new RepositoryItemCheckEdit();

        private CellGrid _grid;
        private InplaceEditor _editor;
        private IList _list;
        private int _focusedRow = GridControl.InvalidRowHandle;
        private GridColumn _focusedColumn;
        private bool _downOnCurrent;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public string PaintStyleName { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowClickEventHandler RowClick;
        public event EventHandler DoubleClick;

        #region rows and values

        public int RowCount { get { return _list == null ? 0 : _list.Count; } }

        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? _list[rowHandle] : null;
        }

        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        /// <summary>
        /// Row handles and list indexes are always equal here, since rows are never sorted, grouped
        /// or filtered. In XtraGrid they can differ, and group rows carry negative handles.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) { return IsDataRow(rowHandle) ? rowHandle : -1; }

        private object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : ReadPath(GetRow(rowHandle), column.FieldName);
        }

        /// <summary>Writes value, converted to the field's type, into the row.</summary>
        private void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            // Posting writes the property and redraws the row without raising CellValueChanged, an
            // event XtraGrid raises after a cell value is posted. Only the editor's
            // CellValueChanging reaches handlers here.
            if (row == null || column == null || !WritePath(row, column.FieldName, value)) return;
            (row as IEditableObject)?.EndEdit();
            RefreshRow(rowHandle);
        }

        public object FocusedValue { get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); } }

        public void RefreshRow(int rowHandle)
        {
            if (_grid != null && rowHandle >= 0 && rowHandle < _grid.RowCount) _grid.InvalidateRow(rowHandle);
        }

        public void DeleteSelectedRows()
        {
            if (_list == null) return;
            HideEditor();
            // Handles are removed from the highest down, so earlier removals do not shift the
            // indexes still to be removed. For example, selected rows 1 and 3 are removed as 3 and
            // then 1.
            foreach (int h in GetSelectedRows().OrderByDescending(h => h)) _list.RemoveAt(h);
            if (!(_list is IBindingList)) SyncRows();
        }

        private bool IsDataRow(int rowHandle) { return _list != null && rowHandle >= 0 && rowHandle < _list.Count; }

        internal static object ReadPath(object row, string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            foreach (string part in path.Split('.'))
            {
                PropertyDescriptor pd = row == null ? null : TypeDescriptor.GetProperties(row)[part];
                if (pd == null) return null;
                row = pd.GetValue(row);
            }
            return row;
        }

        /// <summary>Sets the property at path; false when it is missing, read-only or value does not convert.</summary>
        internal static bool WritePath(object row, string path, object value)
        {
            if (string.IsNullOrEmpty(path)) return false;
            string[] parts = path.Split('.');
            for (int i = 0; row != null && i < parts.Length - 1; i++) row = ReadPath(row, parts[i]);
            PropertyDescriptor pd = row == null ? null : TypeDescriptor.GetProperties(row)[parts[parts.Length - 1]];
            if (pd == null || pd.IsReadOnly) return false;
            Type type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
            {
                try { value = value is string ? pd.Converter.ConvertFromString((string)value) : Convert.ChangeType(value, type); }
                catch (Exception) { return false; }
            }
            pd.SetValue(row, value);
            return true;
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get { return _focusedRow; }
            set
            {
                if (_grid == null || !IsDataRow(value) || _grid.ColumnCount == 0) return;
                _grid.CurrentCell = _grid[_grid.CurrentCell != null ? _grid.CurrentCell.ColumnIndex : FirstColumnIndex(), value];
            }
        }

        public GridColumn FocusedColumn { get { return _focusedColumn; } }

        public List<GridColumn> VisibleColumns
        {
            get { return Columns.Select((c, i) => new { c, i }).Where(x => x.c.Visible).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList(); }
        }

        public bool IsFocusedView { get { return GridControl != null && GridControl.ContainsFocus; } }

        private bool MultiSelect { get { return OptionsSelection.MultiSelect; } }

        private bool CellSelect { get { return MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect; } }

        public int[] GetSelectedRows()
        {
            if (_grid == null) return new int[0];
            if (!MultiSelect) return IsDataRow(_focusedRow) ? new[] { _focusedRow } : new int[0];
            IEnumerable<int> rows = CellSelect
                ? _grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                : _grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index);
            return rows.Where(IsDataRow).Distinct().OrderBy(h => h).ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public GridCell[] GetSelectedCells()
        {
            if (_grid == null) return new GridCell[0];
            IEnumerable<DataGridViewCell> cells = CellSelect
                ? _grid.SelectedCells.Cast<DataGridViewCell>()
                : GetSelectedRows().SelectMany(h => _grid.Rows[h].Cells.Cast<DataGridViewCell>());
            return cells.OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex)
                .Select(c => new GridCell(c.RowIndex, (GridColumn)_grid.Columns[c.ColumnIndex].Tag)).ToArray();
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            int c = ColumnIndex(column);
            if (!IsDataRow(rowHandle) || c < 0) return false;
            return MultiSelect ? _grid[c, rowHandle].Selected || _grid.Rows[rowHandle].Selected : rowHandle == _focusedRow;
        }

        /// <summary>Adds the row to the selection; without multi-select it focuses the row.</summary>
        public void SelectRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle) || _grid.ColumnCount == 0) return;
            if (!MultiSelect) FocusedRowHandle = rowHandle;
            else if (CellSelect) foreach (DataGridViewCell c in _grid.Rows[rowHandle].Cells) c.Selected = true;
            else _grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            if (_grid != null && MultiSelect) _grid.ClearSelection();
        }

        #endregion

        #region editing

        public BaseEdit ActiveEditor { get { return _editor == null ? null : _editor.Editor; } }

        public bool IsEditing { get { return ActiveEditor != null; } }

        /// <summary>Posts the editor's value to the data source and closes the editor.</summary>
        public void CloseEditor() { _editor?.Close(); }

        /// <summary>Closes the editor without posting its value.</summary>
        public void HideEditor() { _editor?.Hide(); }

        private bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && column != null && column.OptionsColumn.AllowEdit && column.OptionsColumn.AllowFocus && !column.OptionsColumn.ReadOnly;
        }

        private RepositoryItem EditItem(GridColumn column)
        {
            return column.ColumnEdit ?? (CheckAt(ColumnIndex(column)) ? CheckItem : TextItem);
        }

        /// <summary>Opens the editor of the focused cell (unless a ShowingEditor handler cancels); toggle presses a check box at once.</summary>
        private void ShowEditor(bool toggle, char typed = '\0')
        {
            int h = _focusedRow;
            GridColumn column = _focusedColumn;
            if (IsEditing || !IsDataRow(h) || !CanEdit(column)) return;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            if (e.Cancel) return;
            int c = ColumnIndex(column);
            _editor.Show(h, c, EditItem(column), GetRowCellValue(h, column), _grid.GetCellDisplayRectangle(c, h, true));
            var check = ActiveEditor as CheckEdit;
            if (check != null && toggle) check.Checked = !check.Checked;
            var text = ActiveEditor as TextEdit;
            if (text != null && typed != '\0') text.StartTyping(typed);
        }

        private void PostCell(int row, int column, object value)
        {
            SetRowCellValue(row, (GridColumn)_grid.Columns[column].Tag, value);
        }

        private void OnEditorChanging(object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(_editor.Row, (GridColumn)_grid.Columns[_editor.Column].Tag, value));
        }

        #endregion

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (_grid == null) return info;
            Point p = _grid.PointToClient(GridControl.PointToScreen(point));
            DataGridView.HitTestInfo hit = _grid.HitTest(p.X, p.Y);
            if (!IsDataRow(hit.RowIndex)) return info;
            info.RowHandle = hit.RowIndex;
            info.InRow = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader;
            info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            if (info.InRowCell) info.Column = (GridColumn)_grid.Columns[hit.ColumnIndex].Tag;
            return info;
        }

        #region the DataGridView

        internal override void Attach(GridControl grid)
        {
            GridControl = grid;
            _grid = grid.Grid;
            _editor = new InplaceEditor(_grid, PostCell, OnEditorChanging);
            _grid.KeyHook = OnKey;
            _grid.CellFormatting += OnCellFormatting;
            _grid.CellPainting += OnCellPainting;
            _grid.RowPostPaint += OnRowPostPaint;
            _grid.CurrentCellChanged += OnCurrentCellChanged;
            _grid.SelectionChanged += OnSelectionChanged;
            _grid.MouseDown += OnMouseDown;
            _grid.CellMouseClick += OnCellMouseClick;
            _grid.KeyPress += OnKeyPress;
            _grid.DoubleClick += OnDoubleClick;
            _grid.ColumnWidthChanged += OnColumnWidthChanged;
            _grid.HandleCreated += OnHandleCreated;
            Bind();
        }

        internal override void Detach()
        {
            if (_grid == null) return;
            HideEditor();
            _grid.KeyHook = null;
            _grid.CellFormatting -= OnCellFormatting;
            _grid.CellPainting -= OnCellPainting;
            _grid.RowPostPaint -= OnRowPostPaint;
            _grid.CurrentCellChanged -= OnCurrentCellChanged;
            _grid.SelectionChanged -= OnSelectionChanged;
            _grid.MouseDown -= OnMouseDown;
            _grid.CellMouseClick -= OnCellMouseClick;
            _grid.KeyPress -= OnKeyPress;
            _grid.DoubleClick -= OnDoubleClick;
            _grid.ColumnWidthChanged -= OnColumnWidthChanged;
            _grid.HandleCreated -= OnHandleCreated;
            SetList(null);
            _grid.Columns.Clear();
            _grid = null;
        }

        internal override void Bind()
        {
            if (_grid == null) return;
            HideEditor();
            object ds = GridControl.DataSource;
            SetList(ds == null ? null : ListBindingHelper.GetList(ds) as IList);
            _grid.Rows.Clear();
            LayoutChanged();
        }

        private void SetList(IList list)
        {
            var old = _list as IBindingList;
            if (old != null) old.ListChanged -= OnListChanged;
            _list = list;
            var bindable = list as IBindingList;
            if (bindable != null) bindable.ListChanged += OnListChanged;
        }

        /// <summary>Applies columns and options to the DataGridView, then matches its rows to the list.</summary>
        internal override void LayoutChanged()
        {
            if (_grid == null || Locked) return;
            var columns = VisibleColumns;
            bool same = columns.Count == _grid.ColumnCount && columns.Select((c, i) =>
                _grid.Columns[i].Tag == c && (_grid.Columns[i] is CheckBoxColumn) == IsCheckColumn(c)).All(b => b);
            if (!same)
            {
                HideEditor();
                _grid.Columns.Clear();
                foreach (GridColumn c in columns)
                {
                    DataGridViewColumn dc = IsCheckColumn(c) ? new CheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    // Header clicks never sort here, whatever AllowSort or OptionsColumn.AllowSort
                    // say. In XtraGrid a header click sorts the column when sorting is allowed.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dc.Width = c.Width;
                    dc.FillWeight = Math.Max(1, c.Width);
                    _grid.Columns.Add(dc);
                }
            }
            for (int i = 0; i < columns.Count; i++)
            {
                GridColumn c = columns[i];
                DataGridViewColumn dc = _grid.Columns[i];
                dc.Name = c.Name;
                dc.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                if (!OptionsView.ColumnAutoWidth && dc.Width != c.Width) dc.Width = c.Width;
                dc.Resizable = c.OptionsColumn.FixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
                dc.Frozen = c.Fixed == FixedStyle.Left;
                dc.DefaultCellStyle.Alignment = c.AppearanceCell.Alignment;
                dc.DefaultCellStyle.BackColor = c.AppearanceCell.Options.UseBackColor ? c.AppearanceCell.BackColor : Color.Empty;
                dc.HeaderCell.Style.Alignment = c.AppearanceHeader.Alignment;
            }
            _grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            _grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            _grid.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
            _grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            if (_grid.MultiSelect != MultiSelect) _grid.MultiSelect = MultiSelect;
            // CheckBoxRowSelect is handled as plain row selection. XtraGrid adds a column of check
            // boxes for that mode.
            var mode = CellSelect ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
            if (_grid.SelectionMode != mode) _grid.SelectionMode = mode;
            SyncRows();
        }

        /// <summary>Matches the DataGridView's row count to the list and focuses the first row when none is.</summary>
        private void SyncRows()
        {
            int n = _grid.ColumnCount == 0 ? 0 : RowCount;
            if (_grid.RowCount != n)
            {
                HideEditor();
                _grid.Rows.Clear();
                if (n > 0) _grid.Rows.Add(n);
            }
            FocusFirstRow();
            _grid.Invalidate();
        }

        private void FocusFirstRow()
        {
            if (_grid.CurrentCell == null && _grid.RowCount > 0 && _grid.ColumnCount > 0) _grid.CurrentCell = _grid[FirstColumnIndex(), 0];
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (_grid == null) return;
            bool shown = _grid.ColumnCount > 0;
            if (e.ListChangedType == ListChangedType.ItemAdded && RowCount == 1)
                LayoutChanged(); // the first row may show which fields hold check boxes
            else if (e.ListChangedType == ListChangedType.ItemAdded && shown && _grid.RowCount == RowCount - 1)
            {
                HideEditor();
                _grid.Rows.Insert(e.NewIndex, 1);
                FocusFirstRow();
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted && shown && _grid.RowCount == RowCount + 1)
            {
                HideEditor();
                _grid.Rows.RemoveAt(e.NewIndex);
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex < _grid.RowCount)
                _grid.InvalidateRow(e.NewIndex);
            else
                SyncRows();
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || e.ColumnIndex < 0) return;
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            object value = GetRowCellValue(e.RowIndex, column);
            if (CheckAt(e.ColumnIndex))
                e.Value = "";
            else
            {
                string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : value == null ? "" : value.ToString();
                var args = new CustomColumnDisplayTextEventArgs(column, e.RowIndex, value, text);
                CustomColumnDisplayText?.Invoke(this, args);
                e.Value = args.DisplayText;
            }
            e.FormattingApplied = true;
            // CustomDrawCell is raised while the cell is formatted, and only back and fore colours
            // set on the appearance take effect. XtraGrid raises it while painting, where a
            // handler can draw the cell itself.
            if (CustomDrawCell == null) return;
            var appearance = new AppearanceObject();
            CustomDrawCell(this, new RowCellCustomDrawEventArgs(e.RowIndex, column, appearance));
            if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
        }

        /// <summary>Draws check boxes, and the button of a button or combo editor in the cells ShowButtonMode names.</summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || e.ColumnIndex < 0) return;
            if (CheckAt(e.ColumnIndex))
            {
                var checkColumn = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
                CellGrid.PaintCheck(e, ((checkColumn.ColumnEdit as RepositoryItemCheckEdit) ?? CheckItem).StateOf(GetRowCellValue(e.RowIndex, checkColumn)));
                return;
            }
            if (!(((GridColumn)_grid.Columns[e.ColumnIndex].Tag).ColumnEdit is RepositoryItemButtonEdit)) return;
            bool focusedCell = e.RowIndex == _focusedRow && _grid.CurrentCell != null && _grid.CurrentCell.ColumnIndex == e.ColumnIndex;
            if (!(ShowButtonMode == ShowButtonModeEnum.ShowForFocusedRow ? e.RowIndex == _focusedRow : focusedCell)) return;
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            if (!CanEdit(column)) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            var r = new Rectangle(e.CellBounds.Right - 18, e.CellBounds.Top + 1, 17, e.CellBounds.Height - 3);
            if (column.ColumnEdit is RepositoryItemComboBox) ControlPaint.DrawComboButton(e.Graphics, r, ButtonState.Flat);
            else ControlPaint.DrawButton(e.Graphics, r, ButtonState.Flat);
            e.Handled = true;
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // A handler's DisplayText is drawn after the row is painted, and the row header grows
            // to fit it. The added 18 pixels leave room for the header's own glyph.
            if (CustomDrawRowIndicator == null || !_grid.RowHeadersVisible) return;
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, args);
            string text = args.Info.DisplayText;
            if (string.IsNullOrEmpty(text)) return;
            int width = TextRenderer.MeasureText(text, _grid.Font).Width + 18;
            if (width > _grid.RowHeadersWidth) _grid.RowHeadersWidth = width;
            var r = new Rectangle(e.RowBounds.Left + 14, e.RowBounds.Top, _grid.RowHeadersWidth - 16, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, text, _grid.Font, r, SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            int prevRow = _focusedRow;
            GridColumn prevColumn = _focusedColumn;
            DataGridViewCell cell = _grid.CurrentCell;
            _focusedRow = cell == null ? GridControl.InvalidRowHandle : cell.RowIndex;
            _focusedColumn = cell == null ? null : (GridColumn)_grid.Columns[cell.ColumnIndex].Tag;
            if (prevRow != _focusedRow) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(_focusedRow));
            if (prevColumn != _focusedColumn) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(_focusedColumn));
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (MultiSelect) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        /// <summary>Opens the editor on the mouse-down (EditorShowMode.MouseDown, check boxes), else on the click.</summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = _grid.HitTest(e.X, e.Y);
            _downOnCurrent = hit.Type == DataGridViewHitTestType.Cell && _grid.CurrentCell != null
                && _grid.CurrentCell.RowIndex == hit.RowIndex && _grid.CurrentCell.ColumnIndex == hit.ColumnIndex;
            if (e.Button != MouseButtons.Left || hit.Type != DataGridViewHitTestType.Cell || (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0) return;
            // The editor is opened through BeginInvoke, so the DataGridView first moves the
            // current cell to the clicked one. OpenAt then checks that the cell under the mouse is
            // current before opening.
            if (OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown || CheckAt(hit.ColumnIndex))
                _grid.BeginInvoke((Action)(() => OpenAt(hit.RowIndex, hit.ColumnIndex, e.X)));
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || e.ColumnIndex < 0) return;
            Rectangle r = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, r.X + e.X, r.Y + e.Y, e.Delta), e.RowIndex));
            bool onClick = OptionsBehavior.EditorShowMode == EditorShowMode.Click || (OptionsBehavior.EditorShowMode == EditorShowMode.Default && _downOnCurrent);
            if (e.Button == MouseButtons.Left && onClick && !CheckAt(e.ColumnIndex) && Control.ModifierKeys == Keys.None) OpenAt(e.RowIndex, e.ColumnIndex, r.X + e.X);
        }

        private void OpenAt(int row, int column, int x)
        {
            if (_grid == null || _grid.CurrentCell == null || _grid.CurrentCell.RowIndex != row || _grid.CurrentCell.ColumnIndex != column) return;
            ShowEditor(true);
            var combo = ActiveEditor as ComboBoxEdit;
            Rectangle r = _grid.GetCellDisplayRectangle(column, row, false);
            if (combo != null && x >= r.Right - 20) combo.ShowPopup();
        }

        private bool OnKey(Keys key)
        {
            if (IsEditing)
            {
                if (key == Keys.Escape) HideEditor();
                else if (key == Keys.Enter && !(ActiveEditor is MemoEdit)) CloseEditor();
                else return false;
                return true;
            }
            bool check = CheckAt(ColumnIndex(_focusedColumn));
            if (key == Keys.F2 || key == Keys.Enter || (key == Keys.Space && check))
            {
                ShowEditor(key == Keys.Space);
                return true;
            }
            return false;
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsEditing || char.IsControl(e.KeyChar) || e.KeyChar == ' ' && CheckAt(ColumnIndex(_focusedColumn))) return;
            ShowEditor(false, e.KeyChar);
            e.Handled = IsEditing;
        }

        private void OnDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(this, e); }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            var column = e.Column.Tag as GridColumn;
            if (column != null) column.SetWidth(e.Column.Width);
        }

        private void OnHandleCreated(object sender, EventArgs e) { LayoutChanged(); }

        private int ColumnIndex(GridColumn column)
        {
            if (_grid == null || column == null) return -1;
            for (int i = 0; i < _grid.ColumnCount; i++) if (_grid.Columns[i].Tag == column) return i;
            return -1;
        }

        private int FirstColumnIndex()
        {
            DataGridViewColumn first = _grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return first == null ? 0 : first.Index;
        }

        private bool CheckAt(int column) { return column >= 0 && _grid.Columns[column] is CheckBoxColumn; }

        /// <summary>A column of check boxes: its editor is a check edit, or it has none and holds bool values.</summary>
        private bool IsCheckColumn(GridColumn column)
        {
            if (column == null) return false;
            if (column.ColumnEdit != null) return column.ColumnEdit is RepositoryItemCheckEdit;
            if (_list == null || string.IsNullOrEmpty(column.FieldName)) return false;
            PropertyDescriptorCollection props = _list.Count > 0 && _list[0] != null ? TypeDescriptor.GetProperties(_list[0]) : ListBindingHelper.GetListItemProperties(_list);
            PropertyDescriptor pd = null;
            foreach (string part in column.FieldName.Split('.'))
            {
                pd = props == null ? null : props[part];
                if (pd == null) return false;
                props = TypeDescriptor.GetProperties(pd.PropertyType);
            }
            return pd.PropertyType == typeof(bool) || pd.PropertyType == typeof(bool?);
        }

        #endregion
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// No auto-filter row or filter menus exist in this stub, so both settings change nothing.
        /// </summary>
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A column of a grid view: the FieldName it shows and how. A negative VisibleIndex hides it.</summary>
    public class GridColumn
    {
        private string _caption;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;
        private FixedStyle _fixed;

        internal Views.Grid.GridView View { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.VisibleColumns.Count) : -1;
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = Math.Max(-1, value); Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        public FixedStyle Fixed
        {
            get { return _fixed; }
            set { _fixed = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set
            {
                if (_columnEdit != null) _columnEdit.Changed -= OnEditChanged;
                _columnEdit = value;
                if (value != null) value.Changed += OnEditChanged;
                Changed();
            }
        }

        private void OnEditChanged(object sender, EventArgs e) { Changed(); }

        internal void SetWidth(int width) { _width = width; }

        private void Changed() { View?.LayoutChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly Views.Grid.GridView _view;

        internal GridColumnCollection(Views.Grid.GridView view) { _view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

        public GridColumn ColumnByName(string name)
        {
            return this.FirstOrDefault(c => c.Name == name);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            _view.LayoutChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].View = null;
            base.SetItem(index, item);
            item.View = _view;
            _view.LayoutChanged();
        }
    }
}
