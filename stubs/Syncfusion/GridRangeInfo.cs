// Stand-in for the Syncfusion grid's range types (Syncfusion.Windows.Forms.Grid GridRangeInfo and its
// lists), written from this project's callers. Rows and columns are 1-based; row and column 0 are headers.
// A Rows range has Left = Right = 0 and a Cols range Top = Bottom = 0, standing for "all columns/rows".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// GridRangeInfo objects are immutable values, built only through the static factories, and the
    /// factories swap reversed bounds so that Top ≤ Bottom and Left ≤ Right. Containment and
    /// intersection compare the private From/To bounds. A Cols or Table range spans rows 0 to
    /// int.MaxValue, and a Rows or Table range spans columns the same way. An Empty range contains
    /// and meets nothing. GridRangeInfoList treats its last entry as the active range and finds the
    /// first range that contains a given one.
    /// </summary>
    public enum GridRangeInfoType
    {
        Empty,
        Cells,
        Rows,
        Cols,
        Table
    }

    public class GridRangeInfo
    {
        public static readonly GridRangeInfo Empty = new GridRangeInfo(GridRangeInfoType.Empty, 0, 0, 0, 0);

        private GridRangeInfo(GridRangeInfoType type, int top, int left, int bottom, int right)
        {
            RangeType = type;
            Top = Math.Min(top, bottom);
            Bottom = Math.Max(top, bottom);
            Left = Math.Min(left, right);
            Right = Math.Max(left, right);
        }

        public static GridRangeInfo Cell(int row, int col)
        {
            return Cells(row, col, row, col);
        }

        public static GridRangeInfo Cells(int top, int left, int bottom, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cells, top, left, bottom, right);
        }

        public static GridRangeInfo Row(int row)
        {
            return Rows(row, row);
        }

        public static GridRangeInfo Col(int col)
        {
            return Cols(col, col);
        }

        internal static GridRangeInfo Rows(int top, int bottom)
        {
            return new GridRangeInfo(GridRangeInfoType.Rows, top, 0, bottom, 0);
        }

        internal static GridRangeInfo Cols(int left, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cols, 0, left, 0, right);
        }

        internal static GridRangeInfo Table()
        {
            return new GridRangeInfo(GridRangeInfoType.Table, 0, 0, 0, 0);
        }

        public GridRangeInfoType RangeType { get; private set; }

        public int Top { get; private set; }

        public int Left { get; private set; }

        public int Bottom { get; private set; }

        public int Right { get; private set; }

        public bool IsEmpty
        {
            get { return RangeType == GridRangeInfoType.Empty; }
        }

        public bool IsRows
        {
            get { return RangeType == GridRangeInfoType.Rows; }
        }

        public bool IsCols
        {
            get { return RangeType == GridRangeInfoType.Cols; }
        }

        public int Width
        {
            get { return Right - Left + 1; }
        }

        public int Height
        {
            get { return Bottom - Top + 1; }
        }

        // Bounds with whole rows/columns reaching over every column/row.
        private int RowFrom { get { return IsCols || RangeType == GridRangeInfoType.Table ? 0 : Top; } }
        private int RowTo { get { return IsCols || RangeType == GridRangeInfoType.Table ? int.MaxValue : Bottom; } }
        private int ColFrom { get { return IsRows || RangeType == GridRangeInfoType.Table ? 0 : Left; } }
        private int ColTo { get { return IsRows || RangeType == GridRangeInfoType.Table ? int.MaxValue : Right; } }

        public bool Contains(GridRangeInfo range)
        {
            return !IsEmpty && !range.IsEmpty && RowFrom <= range.RowFrom && range.RowTo <= RowTo && ColFrom <= range.ColFrom && range.ColTo <= ColTo;
        }

        internal bool Contains(int row, int col)
        {
            return !IsEmpty && RowFrom <= row && row <= RowTo && ColFrom <= col && col <= ColTo;
        }

        internal bool IntersectsWith(GridRangeInfo range)
        {
            return !IsEmpty && !range.IsEmpty && RowFrom <= range.RowTo && range.RowFrom <= RowTo && ColFrom <= range.ColTo && range.ColFrom <= ColTo;
        }

        /// <summary>The same area as a cell range within a grid of the given size.</summary>
        internal GridRangeInfo ToCells(int rowCount, int colCount)
        {
            return Cells(Math.Max(1, RowFrom), Math.Max(1, ColFrom), Math.Min(rowCount, RowTo), Math.Min(colCount, ColTo));
        }

        internal bool SameCells(GridRangeInfo range)
        {
            return Top == range.Top && Left == range.Left && Bottom == range.Bottom && Right == range.Right;
        }

        internal GridRangeInfo Union(GridRangeInfo range)
        {
            return Cells(Math.Min(Top, range.Top), Math.Min(Left, range.Left), Math.Max(Bottom, range.Bottom), Math.Max(Right, range.Right));
        }
    }

    /// <summary>A list of ranges; the last one added is the active range.</summary>
    public class GridRangeInfoList : List<GridRangeInfo>
    {
        public GridRangeInfo ActiveRange
        {
            get { return Count > 0 ? this[Count - 1] : GridRangeInfo.Empty; }
        }

        public bool AnyRangeContains(GridRangeInfo range)
        {
            return this.Any(r => r.Contains(range));
        }

        /// <summary>The range of the list that holds the given range, or Empty.</summary>
        public GridRangeInfo GetOuterRange(GridRangeInfo range)
        {
            return this.FirstOrDefault(r => r.Contains(range)) ?? GridRangeInfo.Empty;
        }
    }

    /// <summary>The covered (merged) cell ranges of a grid.</summary>
    public class GridCellCoveredRanges : GridRangeInfoList
    {
    }
}
