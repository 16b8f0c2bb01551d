// Stand-in for DevExpress XtraEditors editors (DevExpress.XtraEditors): the cell editors that grids
// and tree lists open over a cell, each a plain WinForms control, written from this project's callers.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An editor: one inner WinForms control and the repository item whose events it raises with
    /// itself as sender. EditValue keeps the value it was given until the user changes it.
    /// </summary>
    public abstract class BaseEdit : Control
    {
        protected readonly Control Inner;
        protected bool Loading;
        private object _value;

        internal BaseEdit(RepositoryItem properties, Control inner)
        {
            Properties = properties;
            Inner = inner;
            BackColor = SystemColors.Window;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.MouseDown += (s, e) => properties.RaiseMouseDown(this, e);
            inner.DoubleClick += (s, e) => properties.RaiseDoubleClick(this);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.Leave += (s, e) => { properties.RaiseLeave(this); EditorLeave?.Invoke(this, e); };
        }

        public RepositoryItem Properties { get; }

        /// <summary>The value the editor was opened with.</summary>
        public object OldEditValue { get; private set; }

        internal event EventHandler EditValueChanged;

        /// <summary>Raised when the focus left the editor, after the item's Leave handlers.</summary>
        internal event EventHandler EditorLeave;

        public object EditValue
        {
            get { return IsModified ? ReadValue() : _value; }
            set
            {
                Loading = true;
                try { _value = value; ShowValue(value); IsModified = false; }
                finally { Loading = false; }
            }
        }

        /// <summary>True once the user changed the value.</summary>
        internal bool IsModified { get; private set; }

        public override string Text
        {
            get { return Inner.Text; }
            set { Inner.Text = value; }
        }

        /// <summary>Opens the editor on value, as the editor of a cell.</summary>
        internal void Start(object value)
        {
            OldEditValue = value;
            EditValue = value;
        }

        protected abstract object ReadValue();

        protected abstract void ShowValue(object value);

        /// <summary>Called by the inner control when the user changed the value.</summary>
        protected void OnUserChange()
        {
            if (Loading) return;
            IsModified = true;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        internal TextEdit(RepositoryItem properties) : this(properties, new TextBox { BorderStyle = BorderStyle.None }) { }

        internal TextEdit(RepositoryItem properties, Control inner) : base(properties, inner)
        {
            inner.TextChanged += (s, e) => OnUserChange();
        }

        protected override object ReadValue() { return Inner.Text; }

        /// <summary>Replaces the text with the key typed on the cell that opened the editor.</summary>
        internal void StartTyping(char key)
        {
            var box = (TextBox)Inner;
            if (box.ReadOnly) return;
            box.Text = key.ToString();
            box.SelectionStart = 1;
        }

        protected override void ShowValue(object value)
        {
            Inner.Text = Properties.GetDisplayText(value);
            var box = Inner as TextBox;
            if (box != null) box.SelectAll();
        }
    }

    public class MemoEdit : TextEdit
    {
        internal MemoEdit(RepositoryItem properties)
            : base(properties, new TextBox { BorderStyle = BorderStyle.None, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }) { }
    }

    /// <summary>
    /// A text box with the item's buttons on its right; Ctrl+Enter style shortcuts press them too.
    /// Neither takes the focus from the text box, so the editor stays open while its button works.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            var box = (TextBox)Inner;
            box.ReadOnly = properties.TextEditStyle != TextEditStyles.Standard;
            foreach (EditorButton b in properties.Buttons)
            {
                var button = new UnfocusedButton { Text = b.Caption, Dock = DockStyle.Right, Width = 22, TabStop = false, FlatStyle = FlatStyle.System };
                EditorButton pressed = b;
                button.Click += (s, e) => properties.RaiseButtonClick(this, pressed);
                Controls.Add(button);
            }
        }

        // Comes before the owner's keys (Enter closes the editor).
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var properties = (RepositoryItemButtonEdit)Properties;
            foreach (EditorButton b in properties.Buttons)
                if (b.Shortcut != null && b.Shortcut.Key == keyData)
                {
                    properties.RaiseButtonClick(this, b);
                    return true;
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private class UnfocusedButton : Button
        {
            public UnfocusedButton() { SetStyle(ControlStyles.Selectable, false); }
        }
    }

    /// <summary>A combo box over the item's Items; the list shows each item's display text.</summary>
    public class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox _box;

        internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties, new ComboBox { FlatStyle = FlatStyle.Flat })
        {
            _box = (ComboBox)Inner;
            _box.DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            _box.MaxDropDownItems = Math.Max(1, properties.DropDownRows);
            _box.FormattingEnabled = true;
            _box.Format += (s, e) => e.Value = properties.GetDisplayText(e.ListItem);
            _box.Items.AddRange(properties.Items.ToArray());
            if (properties.OwnerDraws)
            {
                _box.DrawMode = DrawMode.OwnerDrawFixed;
                _box.DrawItem += (s, e) => DrawListItem(properties, e);
            }
            _box.SelectedIndexChanged += (s, e) =>
            {
                if (Loading) return;
                OnUserChange();
                properties.RaiseSelectedIndexChanged(this);
            };
            _box.TextUpdate += (s, e) => OnUserChange();
            // The list is settled only after the drop-down has closed.
            _box.DropDownClosed += (s, e) => BeginInvoke((Action)(() => properties.RaiseClosed(this)));
        }

        /// <summary>The selected item itself, as the edit value holds it (the cell's value until the user picks another).</summary>
        public object SelectedItem
        {
            get { return EditValue; }
        }

        /// <summary>Opens the list, as a click on the cell's combo button does.</summary>
        internal void ShowPopup()
        {
            _box.DroppedDown = true;
        }

        protected override object ReadValue()
        {
            return _box.SelectedIndex >= 0 ? _box.SelectedItem : _box.Text;
        }

        protected override void ShowValue(object value)
        {
            int i = value == null ? -1 : _box.Items.IndexOf(value);
            // A value shown under another text (CustomDisplayText) selects the item of that text.
            if (i < 0 && value != null) i = _box.Items.Cast<object>().ToList().FindIndex(o => Properties.GetDisplayText(o) == Properties.GetDisplayText(value));
            _box.SelectedIndex = i;
            if (i < 0 && _box.DropDownStyle == ComboBoxStyle.DropDown) _box.Text = Properties.GetDisplayText(value);
        }

        private void DrawListItem(RepositoryItemComboBox properties, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            object item = _box.Items[e.Index];
            var appearance = new AppearanceObject { Font = e.Font, ForeColor = e.ForeColor };
            using (var cache = new GraphicsCache(e.Graphics))
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                var args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, item, selected ? DrawItemState.Selected : DrawItemState.None);
                properties.RaiseDrawItem(this, args);
                if (args.Handled) return;
                e.DrawBackground();
                e.Graphics.DrawString(properties.GetDisplayText(item), e.Font, appearance.GetForeBrush(cache), e.Bounds, appearance.GetStringFormat());
            }
        }
    }

    /// <summary>A check box; a null value shows as the item's NullStyle.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box;

        internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties, new CheckBox { CheckAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Window })
        {
            _box = (CheckBox)Inner;
            _box.CheckedChanged += (s, e) =>
            {
                if (Loading) return;
                OnUserChange();
                properties.RaiseCheckedChanged(this);
            };
        }

        public bool Checked
        {
            get { return _box.Checked; }
            set { _box.Checked = value; }
        }

        protected override object ReadValue() { return _box.Checked; }

        protected override void ShowValue(object value)
        {
            _box.CheckState = ((RepositoryItemCheckEdit)Properties).StateOf(value);
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        internal ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, DrawItemState state)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            State = state;
        }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
