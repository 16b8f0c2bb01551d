// Stand-in for the Syncfusion grid's data model (Syncfusion.Windows.Forms.Grid.GridModel with its rows and
// columns, sizes, covered ranges, selections, current cell and command stack), written from this project's
// callers. Index 0 of rows and columns is the header; RowCount and ColCount count the rows/columns after it.
// Each change of cells, sizes, counts or covered ranges pushes a snapshot on the command stack while it is
// enabled, so Undo and Redo step back and forth one change at a time.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// Unlike the Syncfusion grid, whose command stack is enabled from the start, this stub records
    /// no undo step until CommandStack.Enabled is set to true, because Enabled starts out false
    /// here.
    /// </summary>
    public class GridModel
    {
        private Dictionary<Point, Dictionary<string, object>> _cells = new Dictionary<Point, Dictionary<string, object>>();
        private int _rowCount, _colCount;
        internal GridModel(GridControl grid)
        {
            Grid = grid;
            TableStyle = new GridStyleInfo { Host = this };
            BaseStylesMap = new List<GridBaseStyle>();
            ButtonCellTypes = new HashSet<string>();
            Rows = new GridModelRowColOperations(this, true);
            Cols = new GridModelRowColOperations(this, false);
            RowHeights = new GridModelRowColSizes(this, false, 20);
            ColWidths = new GridModelRowColSizes(this, true, 64);
            CoveredRanges = new GridModelCoveredRanges(this);
            Selections = new GridModelSelections(this);
            CommandStack = new GridModelCommandStack(this);
        }

        internal GridControl Grid { get; private set; }

        public int RowCount
        {
            get { return _rowCount; }
            set { SetCount(true, value); }
        }

        public int ColCount
        {
            get { return _colCount; }
            set { SetCount(false, value); }
        }

        internal GridStyleInfo TableStyle { get; private set; }

        internal List<GridBaseStyle> BaseStylesMap { get; private set; }

        /// <summary>Cell types that draw a button in cells whose ShowButtons is Show.</summary>
        internal HashSet<string> ButtonCellTypes { get; private set; }

        public GridModelRowColOperations Rows { get; private set; }

        public GridModelRowColOperations Cols { get; private set; }

        internal GridModelRowColSizes RowHeights { get; private set; }

        internal GridModelRowColSizes ColWidths { get; private set; }

        public GridModelCoveredRanges CoveredRanges { get; private set; }

        public GridModelSelections Selections { get; private set; }

        public GridRangeInfoList SelectedRanges
        {
            get { return Selections.Ranges; }
        }

        /// <summary>The cell the user last clicked, or null.</summary>
        public GridCurrentCellInfo CurrentCellInfo { get; internal set; }

        public bool HasCurrentCellInfo
        {
            get { return CurrentCellInfo != null; }
        }

        public GridModelCommandStack CommandStack { get; private set; }

        public event EventHandler CommandStackChanged;

        internal GridStyleInfo this[int row, int col]
        {
            get { return new GridStyleInfo(this, row, col); }
        }

        internal Dictionary<string, object> CellValues(int row, int col, bool create)
        {
            var key = new Point(col, row);
            Dictionary<string, object> values;
            if (!_cells.TryGetValue(key, out values) && create)
                _cells[key] = values = new Dictionary<string, object>();
            return values;
        }

        internal void Invalidate()
        {
            Grid.Invalidate();
        }

        #region Changes and command stack

        /// <summary>Called before every recorded change.</summary>
        internal void Changing()
        {
            if (!CommandStack.Enabled || CommandStack.Restoring)
                return;
            CommandStack.UndoStack.Push(Snapshot());
            CommandStack.RedoStack.Clear();
            OnCommandStackChanged();
        }

        internal void OnCommandStackChanged()
        {
            if (CommandStackChanged != null)
                CommandStackChanged(this, EventArgs.Empty);
        }

        private class State
        {
            public int RowCount, ColCount;
            public Dictionary<Point, Dictionary<string, object>> Cells;
            public Dictionary<int, int> RowHeights, ColWidths;
            public List<GridRangeInfo> Covered;
        }

        internal object Snapshot()
        {
            return new State
            {
                RowCount = _rowCount,
                ColCount = _colCount,
                Cells = _cells.ToDictionary(p => p.Key, p => GridStyleInfo.Copy(p.Value)),
                RowHeights = new Dictionary<int, int>(RowHeights.Values),
                ColWidths = new Dictionary<int, int>(ColWidths.Values),
                Covered = CoveredRanges.Ranges.ToList()
            };
        }

        internal void Restore(object snapshot)
        {
            var state = (State)snapshot;
            _rowCount = state.RowCount;
            _colCount = state.ColCount;
            _cells = state.Cells;
            RowHeights.Values = state.RowHeights;
            ColWidths.Values = state.ColWidths;
            CoveredRanges.Ranges.Clear();
            CoveredRanges.Ranges.AddRange(state.Covered);
            Selections.Clear(false);
            CurrentCellInfo = null;
            Grid.OnLayoutChanged();
        }

        #endregion

        #region Counts, insert and remove

        private void SetCount(bool rows, int value)
        {
            value = Math.Max(0, value);
            int old = rows ? _rowCount : _colCount;
            if (value == old)
                return;
            if (value < old)
            {
                (rows ? Rows : Cols).RemoveRange(value + 1, old);
                return;
            }
            Changing();
            if (rows)
                _rowCount = value;
            else
                _colCount = value;
            Grid.OnLayoutChanged();
        }

        /// <summary>Moves every index through map (-1 drops it) along rows or columns.</summary>
        internal void Shift(bool rows, Func<int, int> map, int countDelta)
        {
            Changing();
            var cells = new Dictionary<Point, Dictionary<string, object>>();
            foreach (var pair in _cells)
            {
                int index = map(rows ? pair.Key.Y : pair.Key.X);
                if (index > 0)
                    cells[rows ? new Point(pair.Key.X, index) : new Point(index, pair.Key.Y)] = pair.Value;
            }
            _cells = cells;
            (rows ? RowHeights : ColWidths).Shift(map);
            CoveredRanges.Shift(rows, map);
            if (rows)
                _rowCount = Math.Max(0, _rowCount + countDelta);
            else
                _colCount = Math.Max(0, _colCount + countDelta);
            CoveredRanges.Clip();
            Selections.Clear(true);
            if (CurrentCellInfo != null && (CurrentCellInfo.RowIndex > _rowCount || CurrentCellInfo.ColIndex > _colCount))
                CurrentCellInfo = null;
            Grid.OnLayoutChanged();
        }

        #endregion
    }

    public class GridCurrentCellInfo
    {
        internal GridCurrentCellInfo(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
        }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }
    }

    /// <summary>Inserts and removes rows (or columns) with their cells, sizes and covered ranges.</summary>
    public class GridModelRowColOperations
    {
        private readonly GridModel _model;
        private readonly bool _rows;

        internal GridModelRowColOperations(GridModel model, bool rows)
        {
            _model = model;
            _rows = rows;
        }

        private int Count
        {
            get { return _rows ? _model.RowCount : _model.ColCount; }
        }

        /// <summary>Inserts count rows before index at; the rows from at on move down.</summary>
        public void InsertRange(int at, int count)
        {
            if (count <= 0)
                return;
            at = Math.Max(0, Math.Min(at, Count + 1));
            _model.Shift(_rows, i => i >= at ? i + count : i, count);
        }

        /// <summary>Removes rows from..to (both included). Removing index 0 leaves a header, which holds no cells.</summary>
        public void RemoveRange(int from, int to)
        {
            from = Math.Max(0, from);
            to = Math.Min(to, Count);
            if (to < from)
                return;
            int n = to - from + 1;
            _model.Shift(_rows, i => i < from ? i : i > to ? i - n : -1, -n);
        }
    }

    /// <summary>Row heights or column widths by index; unset ones have the default size.</summary>
    public class GridModelRowColSizes
    {
        private readonly GridModel _model;
        private readonly bool _cols;

        internal GridModelRowColSizes(GridModel model, bool cols, int defaultSize)
        {
            _model = model;
            _cols = cols;
            DefaultSize = defaultSize;
            Values = new Dictionary<int, int>();
        }

        internal Dictionary<int, int> Values { get; set; }

        internal int DefaultSize { get; set; }

        /// <summary>Setting a column width raises the grid's ColWidthsChanged.</summary>
        public int this[int index]
        {
            get
            {
                int size;
                return Values.TryGetValue(index, out size) ? size : DefaultSize;
            }
            set
            {
                if (this[index] == value)
                    return;
                _model.Changing();
                Values[index] = Math.Max(0, value);
                _model.Grid.OnSizeChanged(_cols, index);
            }
        }

        /// <summary>The header (index 0) keeps its size when the header slot itself is removed.</summary>
        internal void Shift(Func<int, int> map)
        {
            var values = new Dictionary<int, int>();
            foreach (var pair in Values)
            {
                int index = pair.Key == 0 ? 0 : map(pair.Key);
                if (index >= 0 && !(index == 0 && pair.Key != 0))
                    values[index] = pair.Value;
            }
            Values = values;
        }
    }

    /// <summary>The covered (merged) ranges: a covered range shows as one cell holding its top-left cell's style.</summary>
    public class GridModelCoveredRanges
    {
        private readonly GridModel _model;

        internal GridModelCoveredRanges(GridModel model)
        {
            _model = model;
            Ranges = new GridCellCoveredRanges();
        }

        public GridCellCoveredRanges Ranges { get; private set; }

        /// <summary>Covers range (taken as cells), replacing the covered ranges it overlaps; a single cell covers nothing.</summary>
        public void Add(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty)
                return;
            range = range.ToCells(_model.RowCount, _model.ColCount);
            if (range.Height < 1 || range.Width < 1 || range.Height * range.Width < 2)
                return;
            _model.Changing();
            Ranges.RemoveAll(r => r.IntersectsWith(range));
            Ranges.Add(range);
            _model.Invalidate();
        }

        /// <summary>Uncovers every covered range that overlaps range.</summary>
        public void Remove(GridRangeInfo range)
        {
            if (range == null || !Ranges.Any(r => r.IntersectsWith(range)))
                return;
            _model.Changing();
            Ranges.RemoveAll(r => r.IntersectsWith(range));
            _model.Invalidate();
        }

        /// <summary>Grows range by the covered ranges it overlaps until none sticks out.</summary>
        public GridRangeInfo Merge(GridRangeInfo range)
        {
            range = range.ToCells(_model.RowCount, _model.ColCount);
            while (true)
            {
                GridRangeInfo grown = Ranges.Where(r => r.IntersectsWith(range)).Aggregate(range, (a, r) => a.Union(r));
                if (grown.SameCells(range))
                    return range;
                range = grown;
            }
        }

        /// <summary>The covered range holding the cell, or the cell itself.</summary>
        public GridRangeInfo FindRange(int row, int col)
        {
            return Ranges.FirstOrDefault(r => r.Contains(row, col)) ?? GridRangeInfo.Cell(row, col);
        }

        internal void Shift(bool rows, Func<int, int> map)
        {
            var shifted = new List<GridRangeInfo>();
            foreach (GridRangeInfo r in Ranges)
            {
                int from = rows ? r.Top : r.Left, to = rows ? r.Bottom : r.Right;
                int a = Enumerable.Range(from, to - from + 1).Select(map).Where(i => i > 0).DefaultIfEmpty(-1).Min();
                int b = Enumerable.Range(from, to - from + 1).Select(map).Where(i => i > 0).DefaultIfEmpty(-1).Max();
                if (a > 0 && b > 0)
                    shifted.Add(rows ? GridRangeInfo.Cells(a, r.Left, b, r.Right) : GridRangeInfo.Cells(r.Top, a, r.Bottom, b));
            }
            Ranges.Clear();
            Ranges.AddRange(shifted);
        }

        /// <summary>Cuts the ranges to the grid and drops those left with one cell.</summary>
        internal void Clip()
        {
            var clipped = Ranges.Select(r => r.ToCells(_model.RowCount, _model.ColCount))
                .Where(r => r.Height >= 1 && r.Width >= 1 && r.Height * r.Width > 1).ToList();
            Ranges.Clear();
            Ranges.AddRange(clipped);
        }
    }

    /// <summary>The selected ranges; setting them repaints the grid and raises its SelectionChanged.</summary>
    public class GridModelSelections
    {
        private readonly GridModel _model;

        internal GridModelSelections(GridModel model)
        {
            _model = model;
            Ranges = new GridRangeInfoList();
        }

        public GridRangeInfoList Ranges { get; private set; }

        public void Add(GridRangeInfo range)
        {
            Ranges.Add(range);
            _model.Grid.OnSelectionChanged(range);
        }

        public void SelectRange(GridRangeInfo range, bool select)
        {
            if (select)
                Ranges.Add(range);
            else
                Ranges.RemoveAll(r => range.Contains(r));
            _model.Grid.OnSelectionChanged(range);
        }

        public void Clear(bool notify)
        {
            if (Ranges.Count == 0)
                return;
            Ranges.Clear();
            if (notify)
                _model.Grid.OnSelectionChanged(GridRangeInfo.Empty);
            else
                _model.Invalidate();
        }

        /// <summary>The selected ranges, or with considerCurrentCell and no selection the current cell's range.</summary>
        public bool GetSelectedRanges(out GridRangeInfoList ranges, bool considerCurrentCell)
        {
            ranges = new GridRangeInfoList();
            ranges.AddRange(Ranges);
            GridCurrentCellInfo current = _model.CurrentCellInfo;
            if (ranges.Count == 0 && considerCurrentCell && current != null)
                ranges.Add(_model.CoveredRanges.FindRange(current.RowIndex, current.ColIndex));
            return ranges.Count > 0;
        }
    }

    public class GridModelCommandStack
    {
        private readonly GridModel _model;

        internal GridModelCommandStack(GridModel model)
        {
            _model = model;
            UndoStack = new Stack<object>();
            RedoStack = new Stack<object>();
        }

        public bool Enabled { get; set; }

        internal bool Restoring { get; private set; }

        public Stack<object> UndoStack { get; private set; }

        public Stack<object> RedoStack { get; private set; }

        public void Undo()
        {
            Step(UndoStack, RedoStack);
        }

        public void Redo()
        {
            Step(RedoStack, UndoStack);
        }

        private void Step(Stack<object> from, Stack<object> to)
        {
            if (from.Count == 0)
                return;
            Restoring = true;
            try
            {
                to.Push(_model.Snapshot());
                _model.Restore(from.Pop());
            }
            finally
            {
                Restoring = false;
            }
            _model.OnCommandStackChanged();
        }

        public void Clear()
        {
            UndoStack.Clear();
            RedoStack.Clear();
            _model.OnCommandStackChanged();
        }
    }
}
