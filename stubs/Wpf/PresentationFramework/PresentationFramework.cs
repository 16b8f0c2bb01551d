// Stand-in for WPF's PresentationFramework, written from this project's callers (AvalonWrapper and the AvalonEdit
// stand-in): a user control shows its content, a text box is a WinForms multi-line text box.
using Font = System.Drawing.Font;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum ScrollBarVisibility
    {
        Disabled,
        Auto,
        Hidden,
        Visible
    }

    public class Control : UIElement
    {
        /// <summary>
        /// This starts as null in the stub, so ApplyFont keeps the hosted control's family; WPF's
        /// default FontFamily is the system message font.
        /// </summary>
        private FontFamily _fontFamily;
        private double _fontSize = 12;

        public FontFamily FontFamily
        {
            get { return _fontFamily; }
            set { _fontFamily = value; ApplyFont(); }
        }

        /// <summary>Size in device-independent pixels (1/96 inch).</summary>
        public double FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; ApplyFont(); }
        }

        private void ApplyFont()
        {
            if (HostedControl != null)
            {
                string family = _fontFamily != null ? _fontFamily.Source : HostedControl.Font.FontFamily.Name;
                HostedControl.Font = new Font(family, (float)(_fontSize * 72 / 96));
            }
        }
    }

    public class ContentControl : Control
    {
        private object _content;

        public object Content
        {
            get { return _content; }
            set
            {
                _content = value;
                UIElement element = value as UIElement;
                HostedControl = element != null ? element.HostedControl : null;
            }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class TextBox : TextBoxBase
    {
        public string Text
        {
            get { return Box.Text; }
            set { Box.Text = value; }
        }

        public string SelectedText
        {
            get { return Box.SelectedText; }
        }

        public int CaretIndex
        {
            get { return Box.SelectionStart; }
            set { Box.Select(value, 0); }
        }

        public int SelectionStart
        {
            get { return Box.SelectionStart; }
            set { Box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return Box.SelectionLength; }
            set { Box.SelectionLength = value; }
        }

        /// <summary>Scrolls the 0-based line into view, keeping the selection.</summary>
        public void ScrollToLine(int lineIndex)
        {
            int start = Box.SelectionStart, length = Box.SelectionLength;
            // A line index past the end goes to the first character here, because WinForms gives
            // -1 and that is raised to 0. WPF's ScrollToLine throws ArgumentOutOfRangeException
            // for such an index.
            Box.Select(Math.Max(0, Box.GetFirstCharIndexFromLine(lineIndex)), 0);
            Box.ScrollToCaret();
            Box.Select(start, length);
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public class TextBoxBase : Control
    {
        internal readonly Forms.TextBox Box = new Forms.TextBox { Multiline = true, WordWrap = false };
        private ScrollBarVisibility _horizontal, _vertical;

        public TextBoxBase()
        {
            HostedControl = Box;
        }

        public bool AcceptsReturn
        {
            get { return Box.AcceptsReturn; }
            set { Box.AcceptsReturn = value; }
        }

        public bool AcceptsTab
        {
            get { return Box.AcceptsTab; }
            set { Box.AcceptsTab = value; }
        }

        public bool IsReadOnly
        {
            get { return Box.ReadOnly; }
            set { Box.ReadOnly = value; }
        }

        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return _horizontal; }
            set { _horizontal = value; ApplyScrollBars(); }
        }

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return _vertical; }
            set { _vertical = value; ApplyScrollBars(); }
        }

        private void ApplyScrollBars()
        {
            bool horizontal = _horizontal == ScrollBarVisibility.Auto || _horizontal == ScrollBarVisibility.Visible;
            bool vertical = _vertical == ScrollBarVisibility.Auto || _vertical == ScrollBarVisibility.Visible;
            Box.ScrollBars = horizontal ? (vertical ? Forms.ScrollBars.Both : Forms.ScrollBars.Horizontal)
                : (vertical ? Forms.ScrollBars.Vertical : Forms.ScrollBars.None);
        }
    }
}
