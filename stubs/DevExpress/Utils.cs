// Stand-in for DevExpress Utils and Data (DevExpress.Utils, .Utils.Drawing, .Data): appearances,
// tool tips and shared enums, written from this project's callers on plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>When a cell editor opens: Default on a click in the focused cell, MouseDown at once.</summary>
    public enum EditorShowMode { Default, MouseDown, Click }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        private Color _backColor;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Options.UseBackColor = !value.IsEmpty; }
        }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            return f;
        }

        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.WindowText : ForeColor);
        }

        /// <summary>The alignment a grid cell style takes for these options.</summary>
        internal DataGridViewContentAlignment Alignment
        {
            get
            {
                switch (Options.UseTextOptions ? TextOptions.HAlignment : HorzAlignment.Default)
                {
                    case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                    case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                    default: return DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        internal object Object { get; }
        public string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Asks its GetActiveObjectInfo handlers what the mouse is over in a control that uses it, and
    /// shows the text they give in a plain tool tip.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private object _shown;

        public ToolTipController() { }

        public ToolTipController(IContainer container) { container.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Listens to the mouse over surface, which lies inside owner (the control callers see).</summary>
        internal void Attach(Control owner, Control surface)
        {
            surface.MouseMove += (s, e) =>
            {
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, owner.PointToClient(surface.PointToScreen(e.Location)));
                GetActiveObjectInfo?.Invoke(this, args);
                object key = args.Info == null ? null : args.Info.Object ?? args.Info.Text;
                if (Equals(key, _shown)) return;
                _shown = key;
                if (args.Info == null) _tip.Hide(surface);
                else _tip.Show(args.Info.Text, surface, e.X + 12, e.Y + 18);
            };
            surface.MouseLeave += (s, e) => { _shown = null; _tip.Hide(surface); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Look-and-feel settings; the stand-in draws with the system look, so they are only kept.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Graphics of one paint pass with the brushes made for it.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!_brushes.TryGetValue(color, out b)) _brushes[color] = b = new SolidBrush(color);
            return b;
        }

        public void Dispose()
        {
            foreach (var b in _brushes.Values) b.Dispose();
            _brushes.Clear();
        }
    }
}

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs { }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
