// Stand-in for the Syncfusion grid control (Syncfusion.Windows.Forms.Grid.GridControl with its events and
// options), written from this project's callers: an owner-drawn sheet over a GridModel with frozen row and
// column headers, covered (merged) cells drawn as one, cell backgrounds, borders, text and cell buttons,
// Excel-like mouse selection of cells, rows and columns, column/row resizing by dragging cell edges,
// CellDrawn for the callers' own drawing, and the context-menu, click and drag-and-drop events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum GridVisualStyles
    {
        Office2007Silver
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags]
    public enum GridControllerOptions
    {
        ResizeCells = 1,
        CellSelecting = 2,
        ExcelLikeSelection = 4,
        CellDragging = 8
    }

    [Flags]
    public enum GridSelectionFlags
    {
        Row = 1,
        Column = 2,
        Table = 4,
        Any = 8,
        Shift = 16,
        Alt = 32
    }

    public enum GridCellActivateAction
    {
        None,
        DblClickOnCell
    }

    public enum GridSerializeCellsBehavior
    {
        SerializeIntoCode,
        SerializeDisplayText
    }

    public enum GridShowCurrentCellBorder
    {
        WhenGridActive,
        HideAlways
    }

    public class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }
    }

    public class GridCellButtonClickedEventArgs : GridCellClickEventArgs
    {
        public GridCellButtonClickedEventArgs(int rowIndex, int colIndex)
            : base(rowIndex, colIndex)
        {
        }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(GridRangeInfo range)
        {
            Range = range;
        }

        public GridRangeInfo Range { get; private set; }
    }

    public class GridResizingColumnsEventArgs : EventArgs
    {
        public GridResizingColumnsEventArgs(int width)
        {
            Width = width;
        }

        public int Width { get; private set; }
    }

    public class GridDrawCellEventArgs : EventArgs
    {
        public GridDrawCellEventArgs(Graphics graphics, Rectangle bounds, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Style = style;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }

        public GridStyleInfo Style { get; private set; }
    }

    /// <summary>Raised after the current cell moved; the new cell is the model's CurrentCellInfo.</summary>
    public class GridCurrentCellMovedEventArgs : EventArgs
    {
    }

    public class ShowContextMenuEventArgs : EventArgs
    {
        public ShowContextMenuEventArgs(Point point)
        {
            Point = point;
        }

        /// <summary>The mouse position in screen coordinates.</summary>
        public Point Point { get; private set; }
    }

    public class GridRowColSizeChangedEventArgs : EventArgs
    {
        public GridRowColSizeChangedEventArgs(int from, int to)
        {
            From = from;
            To = to;
        }

        public int From { get; private set; }

        public int To { get; private set; }
    }

    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
    public delegate void GridCellButtonClickedEventHandler(object sender, GridCellButtonClickedEventArgs e);
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);
    public delegate void GridResizingColumnsEventHandler(object sender, GridResizingColumnsEventArgs e);
    public delegate void GridDrawCellEventHandler(object sender, GridDrawCellEventArgs e);
    public delegate void GridCurrentCellMovedEventHandler(object sender, GridCurrentCellMovedEventArgs e);
    public delegate void ShowContextMenuEventHandler(object sender, ShowContextMenuEventArgs e);
    public delegate void GridRowColSizeChangedEventHandler(object sender, GridRowColSizeChangedEventArgs e);

    /// <summary>
    /// There is no key handling here, so the arrow keys do not move the current cell as they do in
    /// the Syncfusion grid; only a mouse press moves it.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private enum MouseMode { None, Cells, Rows, Cols, ResizeCol, ResizeRow }

        private const int ButtonWidth = 16;
        private readonly VScrollBar _vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly HScrollBar _hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
        private readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();
        private bool _initializing;
        private MouseMode _mode;
        private int _downRow = -1, _downCol = -1, _anchorRow, _anchorCol;
        private GridRangeInfo _gestureRange;
        private int _resizeIndex, _resizeStart, _resizeOrig, _resizeSize;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Model = new GridModel(this);
            BaseStylesMap = Model.BaseStylesMap;
            ColWidthEntries = new List<GridColWidth>();
            RowHeightEntries = new List<GridRowHeight>();
            GridCells = new List<GridCellInfo>();
            AllowSelection = GridSelectionFlags.Row | GridSelectionFlags.Column | GridSelectionFlags.Table | GridSelectionFlags.Any
                | GridSelectionFlags.Shift | GridSelectionFlags.Alt;
            ControllerOptions = GridControllerOptions.ResizeCells | GridControllerOptions.CellSelecting | GridControllerOptions.ExcelLikeSelection;
            SelectCellsMouseButtonsMask = MouseButtons.Left;
            _vScroll.ValueChanged += (sender, e) => Invalidate();
            _hScroll.ValueChanged += (sender, e) => Invalidate();
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
        }

        #region Properties

        public GridModel Model { get; private set; }

        public int RowCount
        {
            get { return Model.RowCount; }
            set { Model.RowCount = value; }
        }

        public int ColCount
        {
            get { return Model.ColCount; }
            set { Model.ColCount = value; }
        }

        public GridModelRowColSizes ColWidths
        {
            get { return Model.ColWidths; }
        }

        public int DefaultColWidth
        {
            get { return Model.ColWidths.DefaultSize; }
            set { Model.ColWidths.DefaultSize = value; OnLayoutChanged(); }
        }

        public int DefaultRowHeight
        {
            get { return Model.RowHeights.DefaultSize; }
            set { Model.RowHeights.DefaultSize = value; OnLayoutChanged(); }
        }

        public GridModelRowColOperations Rows
        {
            get { return Model.Rows; }
        }

        public GridModelRowColOperations Cols
        {
            get { return Model.Cols; }
        }

        public GridModelSelections Selections
        {
            get { return Model.Selections; }
        }

        public GridStyleInfo TableStyle
        {
            get { return Model.TableStyle; }
        }

        /// <summary>The style of a cell; setting its values changes the model.</summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get { return Model[rowIndex, colIndex]; }
        }

        public List<GridBaseStyle> BaseStylesMap { get; private set; }

        /// <summary>Column widths given at design time, applied by EndInit.</summary>
        public List<GridColWidth> ColWidthEntries { get; private set; }

        public List<GridRowHeight> RowHeightEntries { get; private set; }

        /// <summary>Cell styles given at design time, applied by EndInit.</summary>
        public List<GridCellInfo> GridCells { get; private set; }

        public GridControllerOptions ControllerOptions { get; set; }

        public GridSelectionFlags AllowSelection { get; set; }

        public MouseButtons SelectCellsMouseButtonsMask { get; set; }

        public bool AllowColumnResizeUsingCellBoundaries { get; set; }

        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }

        // Kept as given; cells are not edited in place, dragged or themed here.
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; }
        public bool AllowDragSelectedCols { get; set; }
        public bool AllowDragSelectedRows { get; set; }
        public GridVisualStyles GridVisualStyles { get; set; }
        public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }
        public bool SmartSizeBox { get; set; }
        public bool ThemesEnabled { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }

        #endregion

        #region Events

        public event GridCellClickEventHandler CellClick;
        public event GridCellButtonClickedEventHandler CellButtonClicked;
        public event GridSelectionChangedEventHandler SelectionChanged;
        public event GridResizingColumnsEventHandler ResizingColumns;
        public event GridDrawCellEventHandler CellDrawn;
        public event GridCurrentCellMovedEventHandler CurrentCellMoved;
        public event ShowContextMenuEventHandler ShowContextMenu;
        public event GridRowColSizeChangedEventHandler ColWidthsChanged;

        internal void OnSelectionChanged(GridRangeInfo range)
        {
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, new GridSelectionChangedEventArgs(range));
        }

        internal void OnSizeChanged(bool cols, int index)
        {
            if (cols && ColWidthsChanged != null)
                ColWidthsChanged(this, new GridRowColSizeChangedEventArgs(index, index));
            OnLayoutChanged();
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            foreach (GridColWidth entry in ColWidthEntries)
                Model.ColWidths.Values[entry.Index] = entry.Width;
            foreach (GridRowHeight entry in RowHeightEntries)
                Model.RowHeights.Values[entry.Index] = entry.Height;
            foreach (GridCellInfo cell in GridCells)
                (cell.Row < 0 && cell.Col < 0 ? TableStyle : Model[cell.Row, cell.Col]).CopyFrom(cell.StyleInfo);
            OnLayoutChanged();
        }

        #endregion

        #region Layout

        /// <summary>Start of each row or column in content coordinates; the last entry is the end of the last one.</summary>
        private int[] Edges(bool cols)
        {
            int count = cols ? ColCount : RowCount;
            GridModelRowColSizes sizes = cols ? Model.ColWidths : Model.RowHeights;
            MouseMode resizing = cols ? MouseMode.ResizeCol : MouseMode.ResizeRow;
            var edges = new int[count + 2];
            for (int i = 0; i <= count; i++)
                edges[i + 1] = edges[i] + (_mode == resizing && i == _resizeIndex ? _resizeSize : sizes[i]);
            return edges;
        }

        private Size ViewSize
        {
            get
            {
                return new Size(ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0),
                    ClientSize.Height - (_hScroll.Visible ? _hScroll.Height : 0));
            }
        }

        internal void OnLayoutChanged()
        {
            if (_initializing)
                return;
            int[] xs = Edges(true), ys = Edges(false);
            for (int pass = 0; pass < 2; pass++)
            {
                Size view = ViewSize;
                UpdateBar(_hScroll, xs[xs.Length - 1] - xs[1], view.Width - xs[1]);
                UpdateBar(_vScroll, ys[ys.Length - 1] - ys[1], view.Height - ys[1]);
            }
            Invalidate();
        }

        private static void UpdateBar(ScrollBar bar, int content, int view)
        {
            bar.Visible = content > view && view > 0;
            if (!bar.Visible)
            {
                bar.Value = 0;
                return;
            }
            bar.Maximum = content;
            bar.LargeChange = Math.Max(1, view);
            bar.SmallChange = 20;
            bar.Value = Math.Min(bar.Value, content - view + 1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            OnLayoutChanged();
        }

        /// <summary>Screen position of a row or column edge; header edges do not scroll.</summary>
        private int Pos(int[] edges, int index, bool cols)
        {
            return index <= 1 ? edges[index] : edges[index] - (cols ? _hScroll.Value : _vScroll.Value);
        }

        private Rectangle CellBounds(int[] xs, int[] ys, int top, int left, int bottom, int right)
        {
            return Rectangle.FromLTRB(Pos(xs, left, true), Pos(ys, top, false), Pos(xs, right + 1, true), Pos(ys, bottom + 1, false));
        }

        /// <summary>The row or column at a screen position, or -1 past the last one.</summary>
        private int IndexAt(int[] edges, int pos, bool cols)
        {
            for (int i = 0; i < edges.Length - 1; i++)
                if (pos >= Pos(edges, i, cols) && pos < Pos(edges, i + 1, cols) && (i == 0 || pos >= edges[1]))
                    return i;
            return -1;
        }

        public void PointToRowCol(Point pt, out int rowIndex, out int colIndex)
        {
            int[] xs = Edges(true), ys = Edges(false);
            rowIndex = IndexAt(ys, pt.Y, false);
            colIndex = IndexAt(xs, pt.X, true);
            if (rowIndex < 0)
                rowIndex = pt.Y < 0 ? 0 : RowCount;
            if (colIndex < 0)
                colIndex = pt.X < 0 ? 0 : ColCount;
        }

        /// <summary>The row or column whose far edge lies within 3 pixels of pos, or -1.</summary>
        private int EdgeAt(int[] edges, int pos, bool cols)
        {
            for (int i = edges.Length - 2; i >= 0; i--)
            {
                int edge = Pos(edges, i + 1, cols);
                if (Math.Abs(pos - edge) <= 3 && (i == 0 || edge >= edges[1]))
                    return i;
            }
            return -1;
        }

        #endregion

        #region Painting

        private List<GridStyleInfo> StyleChain(int row, int col)
        {
            var chain = new List<GridStyleInfo> { Model[row, col] };
            AddBaseStyles(chain, Model[row, col].BaseStyle);
            if (row == 0 || col == 0)
            {
                AddBaseStyles(chain, row == 0 && col == 0 ? "Header" : row == 0 ? "Column Header" : "Row Header");
                AddBaseStyles(chain, "Header");
            }
            chain.Add(TableStyle);
            AddBaseStyles(chain, TableStyle.BaseStyle);
            AddBaseStyles(chain, "Standard");
            return chain;
        }

        private void AddBaseStyles(List<GridStyleInfo> chain, string name)
        {
            while (name != null)
            {
                GridBaseStyle style = BaseStylesMap.FirstOrDefault(s => s.Name == name);
                if (style == null || chain.Contains(style.StyleInfo))
                    return;
                chain.Add(style.StyleInfo);
                name = style.StyleInfo.BaseStyle;
            }
        }

        private static object Resolve(List<GridStyleInfo> chain, string key)
        {
            return chain.Select(s => s.Get(key)).FirstOrDefault(v => v != null);
        }

        private Font ResolveFont(List<GridStyleInfo> chain)
        {
            var parts = chain.Select(s => s.Get("Font") as GridFontInfo).Where(f => f != null).ToList();
            string face = parts.Select(f => f.FacenameValue).FirstOrDefault(v => v != null) ?? Font.FontFamily.Name;
            float size = parts.Select(f => f.SizeValue).FirstOrDefault(v => v.HasValue) ?? Font.SizeInPoints;
            GraphicsUnit unit = parts.Select(f => f.UnitValue).FirstOrDefault(v => v.HasValue) ?? GraphicsUnit.Point;
            FontStyle style = (parts.Select(f => f.BoldValue).FirstOrDefault(v => v.HasValue) ?? false ? FontStyle.Bold : 0)
                | (parts.Select(f => f.ItalicValue).FirstOrDefault(v => v.HasValue) ?? false ? FontStyle.Italic : 0)
                | (parts.Select(f => f.UnderlineValue).FirstOrDefault(v => v.HasValue) ?? false ? FontStyle.Underline : 0)
                | (parts.Select(f => f.StrikeoutValue).FirstOrDefault(v => v.HasValue) ?? false ? FontStyle.Strikeout : 0);
            string key = face + "|" + size + "|" + unit + "|" + style;
            Font font;
            if (!_fonts.TryGetValue(key, out font))
                _fonts[key] = font = new Font(face, size, style, unit);
            return font;
        }

        private static string ColumnLetters(int col)
        {
            string text = "";
            for (; col > 0; col = (col - 1) / 26)
                text = (char)('A' + (col - 1) % 26) + text;
            return text;
        }

        private Rectangle ButtonBounds(Rectangle cell)
        {
            return new Rectangle(cell.Right - ButtonWidth - 1, cell.Top + 1, ButtonWidth, cell.Height - 3);
        }

        private bool HasButton(List<GridStyleInfo> chain)
        {
            string type = (string)Resolve(chain, "CellType");
            return type != null && Model.ButtonCellTypes.Contains(type) && (GridShowButtons?)Resolve(chain, "ShowButtons") == GridShowButtons.Show;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int[] xs = Edges(true), ys = Edges(false);
            Size view = ViewSize;
            int hw = xs[1], hh = ys[1];
            var visibleRows = Enumerable.Range(1, RowCount).Where(r => Pos(ys, r + 1, false) > hh && Pos(ys, r, false) < view.Height).ToList();
            var visibleCols = Enumerable.Range(1, ColCount).Where(c => Pos(xs, c + 1, true) > hw && Pos(xs, c, true) < view.Width).ToList();

            g.SetClip(Rectangle.FromLTRB(hw, hh, view.Width, view.Height));
            var drawn = new HashSet<GridRangeInfo>();
            foreach (int r in visibleRows)
            {
                foreach (int c in visibleCols)
                {
                    GridRangeInfo range = Model.CoveredRanges.FindRange(r, c);
                    if (range.Height * range.Width > 1 && !drawn.Add(range))
                        continue;
                    DrawCell(g, range.Top, range.Left, CellBounds(xs, ys, range.Top, range.Left, range.Bottom, range.Right));
                }
            }
            GridCurrentCellInfo current = Model.CurrentCellInfo;
            if (current != null && ShowCurrentCellBorderBehavior != GridShowCurrentCellBorder.HideAlways && Focused)
            {
                GridRangeInfo range = Model.CoveredRanges.FindRange(current.RowIndex, current.ColIndex);
                using (var pen = new Pen(SystemColors.WindowText, 2))
                    g.DrawRectangle(pen, Rectangle.Inflate(CellBounds(xs, ys, range.Top, range.Left, range.Bottom, range.Right), -1, -1));
            }
            g.SetClip(Rectangle.FromLTRB(hw, 0, view.Width, hh));
            foreach (int c in visibleCols)
                DrawCell(g, 0, c, CellBounds(xs, ys, 0, c, 0, c));
            g.SetClip(Rectangle.FromLTRB(0, hh, hw, view.Height));
            foreach (int r in visibleRows)
                DrawCell(g, r, 0, CellBounds(xs, ys, r, 0, r, 0));
            g.SetClip(new Rectangle(0, 0, hw, hh));
            DrawCell(g, 0, 0, new Rectangle(0, 0, hw, hh));
            g.ResetClip();
        }

        private void DrawCell(Graphics g, int row, int col, Rectangle bounds)
        {
            bool header = row == 0 || col == 0;
            List<GridStyleInfo> chain = StyleChain(row, col);
            var interior = (Syncfusion.Drawing.BrushInfo)Resolve(chain, "Interior");
            using (var brush = new SolidBrush(interior != null ? interior.BackColor : header ? SystemColors.Control : BackColor))
                g.FillRectangle(brush, bounds);

            string type = header ? "Header" : (string)Resolve(chain, "CellType");
            if (type != "Image")
            {
                object value = Model[row, col].CellValue;
                string text = value != null ? Convert.ToString(value) : !header ? "" : col == 0 ? (row == 0 ? "" : row.ToString()) : ColumnLetters(col);
                Rectangle textBounds = Rectangle.Inflate(bounds, -2, 0);
                if (!header && HasButton(chain))
                {
                    Rectangle button = ButtonBounds(bounds);
                    ControlPaint.DrawButton(g, button, ButtonState.Normal);
                    TextRenderer.DrawText(g, "…", Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                    textBounds.Width -= ButtonWidth;
                }
                bool center = header || (GridHorizontalAlignment?)Resolve(chain, "HorizontalAlignment") == GridHorizontalAlignment.Center;
                TextRenderer.DrawText(g, text, ResolveFont(chain), textBounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping
                    | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | (center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
            }

            // Unset borders draw the grid lines on the right and bottom edges.
            var borders = new[] { "Left", "Top", "Right", "Bottom" }.Select(side => chain.Select(s => s.Get("Borders") as GridBordersInfo)
                .Where(b => b != null).Select(b => side == "Left" ? b.Left : side == "Top" ? b.Top : side == "Right" ? b.Right : b.Bottom)
                .FirstOrDefault(b => b != null)).ToArray();
            Point[] corners = { new Point(bounds.Left, bounds.Bottom - 1), new Point(bounds.Left, bounds.Top), new Point(bounds.Right - 1, bounds.Top), new Point(bounds.Right - 1, bounds.Bottom - 1) };
            for (int side = 0; side < 4; side++)
            {
                GridBorder border = borders[side];
                if (border == null && side < 2 || border != null && border.Style == GridBorderStyle.None)
                    continue;
                Pen pen = border != null ? Pens.Gray : header ? SystemPens.ControlDark : Pens.LightGray;
                g.DrawLine(pen, corners[side], corners[(side + 1) % 4]);
            }

            if (CellDrawn != null)
                CellDrawn(this, new GridDrawCellEventArgs(g, bounds, row, col, Model[row, col]));
            if (!header && Selections.Ranges.Any(r => r.Contains(row, col)))
                using (var brush = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
                    g.FillRectangle(brush, bounds);
        }

        #endregion

        #region Mouse

        private void MoveCurrentCell(int row, int col)
        {
            GridRangeInfo range = Model.CoveredRanges.FindRange(row, col);
            GridCurrentCellInfo current = Model.CurrentCellInfo;
            if (current != null && current.RowIndex == range.Top && current.ColIndex == range.Left)
                return;
            Model.CurrentCellInfo = new GridCurrentCellInfo(range.Top, range.Left);
            Invalidate();
            if (CurrentCellMoved != null)
                CurrentCellMoved(this, new GridCurrentCellMovedEventArgs());
        }

        /// <summary>Replaces the range selected by the current mouse gesture; null removes it.</summary>
        private void SetGestureRange(GridRangeInfo range)
        {
            if (_gestureRange != null)
                Selections.Ranges.Remove(_gestureRange);
            _gestureRange = range;
            if (range != null)
                Selections.Ranges.Add(range);
            OnSelectionChanged(range ?? GridRangeInfo.Empty);
        }

        private GridRangeInfo DragRange(int row, int col)
        {
            GridRangeInfo range = Model.CoveredRanges.Merge(GridRangeInfo.Cells(_anchorRow, _anchorCol, Math.Max(1, row), Math.Max(1, col)));
            return range.SameCells(Model.CoveredRanges.Merge(GridRangeInfo.Cell(_anchorRow, _anchorCol))) ? null : range;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int[] xs = Edges(true), ys = Edges(false);
            int row = IndexAt(ys, e.Y, false), col = IndexAt(xs, e.X, true);
            if (e.Button == MouseButtons.Right && ShowContextMenu != null)
                ShowContextMenu(this, new ShowContextMenuEventArgs(PointToScreen(e.Location)));
            if ((e.Button & SelectCellsMouseButtonsMask) == 0)
                return;
            _downRow = row;
            _downCol = col;
            if ((ControllerOptions & GridControllerOptions.ResizeCells) != 0 && row >= 0)
            {
                int edge = row == 0 || AllowColumnResizeUsingCellBoundaries ? EdgeAt(xs, e.X, true) : -1;
                MouseMode mode = MouseMode.ResizeCol;
                if (edge < 0 && col == 0)
                {
                    edge = EdgeAt(ys, e.Y, false);
                    mode = MouseMode.ResizeRow;
                }
                if (edge >= 0)
                {
                    _mode = mode;
                    _resizeIndex = edge;
                    _resizeStart = mode == MouseMode.ResizeCol ? e.X : e.Y;
                    _resizeOrig = _resizeSize = mode == MouseMode.ResizeCol ? Model.ColWidths[edge] : Model.RowHeights[edge];
                    return;
                }
            }
            if (row < 0 || col < 0)
                return;
            if (row > 0 && col > 0)
            {
                GridRangeInfo range = Model.CoveredRanges.FindRange(row, col);
                List<GridStyleInfo> chain = StyleChain(range.Top, range.Left);
                if (HasButton(chain) && ButtonBounds(CellBounds(xs, ys, range.Top, range.Left, range.Bottom, range.Right)).Contains(e.Location))
                {
                    _downRow = -1;
                    if (CellButtonClicked != null)
                        CellButtonClicked(this, new GridCellButtonClickedEventArgs(range.Top, range.Left));
                    return;
                }
            }
            if ((ControllerOptions & (GridControllerOptions.CellSelecting | GridControllerOptions.ExcelLikeSelection)) == 0)
            {
                if (row > 0 && col > 0)
                    MoveCurrentCell(row, col);
                return;
            }
            bool add = (ModifierKeys & Keys.Control) != 0;
            bool extend = (ModifierKeys & Keys.Shift) != 0 && (AllowSelection & GridSelectionFlags.Shift) != 0;
            if (!add)
                Selections.Ranges.Clear();
            _gestureRange = null;
            if (row == 0 && col == 0)
            {
                if ((AllowSelection & GridSelectionFlags.Table) != 0)
                    SetGestureRange(GridRangeInfo.Table());
                return;
            }
            if (!extend)
            {
                _anchorRow = row;
                _anchorCol = col;
            }
            if (row == 0 || col == 0)
            {
                bool rows = col == 0;
                if ((AllowSelection & (rows ? GridSelectionFlags.Row : GridSelectionFlags.Column)) == 0)
                    return;
                _mode = rows ? MouseMode.Rows : MouseMode.Cols;
                SetGestureRange(rows ? GridRangeInfo.Rows(Math.Max(1, _anchorRow), row) : GridRangeInfo.Cols(Math.Max(1, _anchorCol), col));
                return;
            }
            MoveCurrentCell(row, col);
            if ((AllowSelection & GridSelectionFlags.Any) == 0)
                return;
            _mode = MouseMode.Cells;
            SetGestureRange(extend ? DragRange(row, col) : null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int[] xs = Edges(true), ys = Edges(false);
            if (_mode == MouseMode.None)
            {
                int row = IndexAt(ys, e.Y, false), col = IndexAt(xs, e.X, true);
                bool resize = (ControllerOptions & GridControllerOptions.ResizeCells) != 0 && row >= 0;
                Cursor = resize && (row == 0 || AllowColumnResizeUsingCellBoundaries) && EdgeAt(xs, e.X, true) >= 0 ? Cursors.VSplit
                    : resize && col == 0 && EdgeAt(ys, e.Y, false) >= 0 ? Cursors.HSplit : Cursors.Default;
                return;
            }
            if (_mode == MouseMode.ResizeCol || _mode == MouseMode.ResizeRow)
            {
                _resizeSize = Math.Max(4, _resizeOrig + (_mode == MouseMode.ResizeCol ? e.X : e.Y) - _resizeStart);
                if (_mode == MouseMode.ResizeCol && ResizingColumns != null)
                    ResizingColumns(this, new GridResizingColumnsEventArgs(_resizeSize));
                Invalidate();
                return;
            }
            int r, c;
            PointToRowCol(e.Location, out r, out c);
            if (_mode == MouseMode.Cells)
                SetGestureRange(DragRange(r, c));
            else if (_mode == MouseMode.Rows)
                SetGestureRange(GridRangeInfo.Rows(Math.Max(1, _anchorRow), Math.Max(1, r)));
            else
                SetGestureRange(GridRangeInfo.Cols(Math.Max(1, _anchorCol), Math.Max(1, c)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseMode mode = _mode;
            _mode = MouseMode.None;
            _gestureRange = null;
            if (mode == MouseMode.ResizeCol)
                Model.ColWidths[_resizeIndex] = _resizeSize;
            else if (mode == MouseMode.ResizeRow)
                Model.RowHeights[_resizeIndex] = _resizeSize;
            if (mode == MouseMode.ResizeCol || mode == MouseMode.ResizeRow)
            {
                OnLayoutChanged();
                return;
            }
            int[] xs = Edges(true), ys = Edges(false);
            int row = IndexAt(ys, e.Y, false), col = IndexAt(xs, e.X, true);
            if (row >= 0 && col >= 0 && row == _downRow && col == _downCol && CellClick != null)
                CellClick(this, new GridCellClickEventArgs(row, col));
            _downRow = _downCol = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_vScroll.Visible)
                _vScroll.Value = Math.Max(0, Math.Min(_vScroll.Maximum - _vScroll.LargeChange + 1, _vScroll.Value - e.Delta / 120 * 3 * DefaultRowHeight));
        }

        #endregion
    }
}
