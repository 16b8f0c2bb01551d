// Stand-in for the Syncfusion grid's cell styles (Syncfusion.Windows.Forms.Grid GridStyleInfo, GridBaseStyle,
// GridFontInfo, GridBorder, GridCellInfo, ...), written from this project's callers. A style holds only the
// values set on it; the grid takes each unset value from the cell's base styles, the header styles, the
// table style and the "Standard" base style, in that order. The style of a grid cell is a view on the
// model: setting a value goes through the model's command stack (undo) and repaints the grid.
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// Only None and Solid are defined in this stub; the library enum also has dashed, dotted and
    /// other line styles.
    /// </summary>
    public enum GridBorderStyle
    {
        None,
        Solid
    }

    /// <summary>
    /// Right is not defined in this stub, unlike the library enum, which has Left, Center and
    /// Right.
    /// </summary>
    public enum GridHorizontalAlignment
    {
        Left,
        Center
    }

    /// <summary>
    /// Only Middle is defined in this stub; the library enum also has Top and Bottom.
    /// </summary>
    public enum GridVerticalAlignment
    {
        Middle
    }

    public enum GridShowButtons
    {
        Hide,
        Show
    }

    public class GridBorder
    {
        /// <summary>
        /// Only the style is kept in this stub; the library's GridBorder can also carry a colour
        /// and a weight.
        /// </summary>
        public GridBorder(GridBorderStyle style)
        {
            Style = style;
        }

        public GridBorderStyle Style { get; private set; }
    }

    public class GridBordersInfo
    {
        public GridBorder Top { get; set; }
        public GridBorder Left { get; set; }
        public GridBorder Right { get; set; }
        public GridBorder Bottom { get; set; }

        internal GridBordersInfo Clone()
        {
            return (GridBordersInfo)MemberwiseClone();
        }

        internal void CopyFrom(GridBordersInfo other)
        {
            Top = other.Top ?? Top;
            Left = other.Left ?? Left;
            Right = other.Right ?? Right;
            Bottom = other.Bottom ?? Bottom;
        }
    }

    /// <summary>Font parts; each unset part comes from the next style of the chain.</summary>
    public class GridFontInfo
    {
        internal bool? BoldValue, ItalicValue, UnderlineValue, StrikeoutValue;
        internal string FacenameValue;
        internal float? SizeValue;
        internal GraphicsUnit? UnitValue;

        public bool Bold { get { return BoldValue ?? false; } set { BoldValue = value; } }
        public bool Italic { get { return ItalicValue ?? false; } set { ItalicValue = value; } }
        public bool Underline { get { return UnderlineValue ?? false; } set { UnderlineValue = value; } }
        public bool Strikeout { get { return StrikeoutValue ?? false; } set { StrikeoutValue = value; } }
        public string Facename { get { return FacenameValue; } set { FacenameValue = value; } }
        public float Size { get { return SizeValue ?? 0; } set { SizeValue = value; } }
        public GraphicsUnit Unit { get { return UnitValue ?? GraphicsUnit.Point; } set { UnitValue = value; } }

        internal GridFontInfo Clone()
        {
            return (GridFontInfo)MemberwiseClone();
        }

        internal void CopyFrom(GridFontInfo other)
        {
            BoldValue = other.BoldValue ?? BoldValue;
            ItalicValue = other.ItalicValue ?? ItalicValue;
            UnderlineValue = other.UnderlineValue ?? UnderlineValue;
            StrikeoutValue = other.StrikeoutValue ?? StrikeoutValue;
            FacenameValue = other.FacenameValue ?? FacenameValue;
            SizeValue = other.SizeValue ?? SizeValue;
            UnitValue = other.UnitValue ?? UnitValue;
        }
    }

    public class GridStyleInfoIdentity
    {
        internal GridStyleInfoIdentity(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
        }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }
    }

    public class GridStyleInfo
    {
        private readonly Dictionary<string, object> _own = new Dictionary<string, object>();
        private readonly GridModel _cellModel;
        private readonly int _row, _col;

        public GridStyleInfo()
        {
        }

        internal GridStyleInfo(GridModel cellModel, int row, int col)
        {
            _cellModel = cellModel;
            _row = row;
            _col = col;
        }

        /// <summary>The model repainted when a table style changes.</summary>
        internal GridModel Host { get; set; }

        private Dictionary<string, object> Values(bool create)
        {
            return _cellModel == null ? _own : _cellModel.CellValues(_row, _col, create);
        }

        internal object Get(string key)
        {
            Dictionary<string, object> values = Values(false);
            object value;
            return values != null && values.TryGetValue(key, out value) ? value : null;
        }

        private void Set(string key, object value)
        {
            if (Equals(Get(key), value))
                return;
            if (_cellModel != null)
                _cellModel.Changing();
            Dictionary<string, object> values = Values(true);
            if (value == null)
                values.Remove(key);
            else
                values[key] = value;
            GridModel model = _cellModel ?? Host;
            if (model != null)
                model.Invalidate();
        }

        /// <summary>Font and Borders are created on first use, outside the command stack.</summary>
        private T Part<T>(string key) where T : class, new()
        {
            T part = Get(key) as T;
            if (part == null)
                Values(true)[key] = part = new T();
            return part;
        }

        /// <summary>Takes over every value set on other (font and border parts one by one).</summary>
        internal void CopyFrom(GridStyleInfo other)
        {
            foreach (var pair in other.Values(false) ?? new Dictionary<string, object>())
            {
                if (pair.Value is GridFontInfo)
                    Font.CopyFrom((GridFontInfo)pair.Value);
                else if (pair.Value is GridBordersInfo)
                    Borders.CopyFrom((GridBordersInfo)pair.Value);
                else
                    Values(true)[pair.Key] = pair.Value;
            }
        }

        internal static Dictionary<string, object> Copy(Dictionary<string, object> values)
        {
            var copy = new Dictionary<string, object>(values);
            if (copy.ContainsKey("Font"))
                copy["Font"] = ((GridFontInfo)copy["Font"]).Clone();
            if (copy.ContainsKey("Borders"))
                copy["Borders"] = ((GridBordersInfo)copy["Borders"]).Clone();
            return copy;
        }

        public GridStyleInfoIdentity CellIdentity
        {
            get { return new GridStyleInfoIdentity(_row, _col); }
        }

        public object CellValue
        {
            get { return Get("CellValue"); }
            set { Set("CellValue", value); }
        }

        public string CellType
        {
            get { return (string)Get("CellType"); }
            set { Set("CellType", value); }
        }

        public string BaseStyle
        {
            get { return (string)Get("BaseStyle"); }
            set { Set("BaseStyle", value); }
        }

        public BrushInfo Interior
        {
            get { return (BrushInfo)Get("Interior"); }
            set { Set("Interior", value); }
        }

        /// <summary>The colour of Interior; an empty colour clears it.</summary>
        public Color BackColor
        {
            get { return Interior == null ? Color.Empty : Interior.BackColor; }
            set { Interior = value.IsEmpty ? null : new BrushInfo(value); }
        }

        public GridHorizontalAlignment HorizontalAlignment
        {
            get { return (GridHorizontalAlignment?)Get("HorizontalAlignment") ?? GridHorizontalAlignment.Left; }
            set { Set("HorizontalAlignment", value); }
        }

        public GridVerticalAlignment VerticalAlignment
        {
            get { return (GridVerticalAlignment?)Get("VerticalAlignment") ?? GridVerticalAlignment.Middle; }
            set { Set("VerticalAlignment", value); }
        }

        public GridShowButtons ShowButtons
        {
            get { return (GridShowButtons?)Get("ShowButtons") ?? GridShowButtons.Hide; }
            set { Set("ShowButtons", value); }
        }

        public bool ReadOnly
        {
            get { return (bool?)Get("ReadOnly") ?? false; }
            set { Set("ReadOnly", value); }
        }

        public bool Clickable
        {
            get { return (bool?)Get("Clickable") ?? false; }
            set { Set("Clickable", value); }
        }

        public bool Themed
        {
            get { return (bool?)Get("Themed") ?? false; }
            set { Set("Themed", value); }
        }

        public bool VerticalScrollbar
        {
            get { return (bool?)Get("VerticalScrollbar") ?? false; }
            set { Set("VerticalScrollbar", value); }
        }

        public GridFontInfo Font
        {
            get { return Part<GridFontInfo>("Font"); }
        }

        public GridBordersInfo Borders
        {
            get { return Part<GridBordersInfo>("Borders"); }
        }
    }

    /// <summary>A named style that cells, headers and the table take unset values from.</summary>
    public class GridBaseStyle
    {
        public GridBaseStyle()
        {
            StyleInfo = new GridStyleInfo();
        }

        public string Name { get; set; }

        public GridStyleInfo StyleInfo { get; private set; }
    }

    /// <summary>A style given at design time to a cell; Row = Col = -1 stands for the whole table.</summary>
    public class GridCellInfo
    {
        public GridCellInfo()
        {
            StyleInfo = new GridStyleInfo();
        }

        public int Row { get; set; }

        public int Col { get; set; }

        public GridStyleInfo StyleInfo { get; private set; }
    }

    public class GridColWidth
    {
        public GridColWidth(int index, int width)
        {
            Index = index;
            Width = width;
        }

        public int Index { get; private set; }

        public int Width { get; private set; }
    }

    public class GridRowHeight
    {
        public GridRowHeight(int index, int height)
        {
            Index = index;
            Height = height;
        }

        public int Index { get; private set; }

        public int Height { get; private set; }
    }
}
