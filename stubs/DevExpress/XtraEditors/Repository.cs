// Stand-in for DevExpress XtraEditors repository items (DevExpress.XtraEditors.Repository, .Controls,
// .ViewInfo, DevExpress.XtraGrid.Repository): the cell editor settings that grid
// and tree list columns use, written from this project's callers on plain WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ButtonPredefines { Ellipsis, Combo }

    /// <summary>How a check editor shows a null value.</summary>
    public enum StyleIndeterminate { Grayed, Unchecked }

    public enum BorderStyles { Default, HotFlat }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        internal ButtonPredefines Kind { get; set; }
        public KeyShortcut Shortcut { get; set; }
        internal string Caption { get { return Kind == ButtonPredefines.Combo ? "▼" : "..."; } }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string text) { Value = value; DisplayText = text; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Raised after a drop-down editor closed its list.</summary>
    public class ClosedEventArgs : EventArgs { }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraGrid.Repository
{
    /// <summary>The editors a grid or tree list keeps; columns refer to them through ColumnEdit.</summary>
    public class RepositoryItemCollection : List<DevExpress.XtraEditors.Repository.RepositoryItem> { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings and events of one kind of cell editor. Grids and tree lists create an editor
    /// from it (CreateEditor) for the cell being edited; the editor raises these events with
    /// itself as sender.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int _initCount;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event MouseEventHandler MouseDown;
        public event EventHandler DoubleClick;
        public event EventHandler Leave;

        /// <summary>Raised when the designer has set the item up (EndInit), so columns using it show it anew.</summary>
        internal event EventHandler Changed;

        void ISupportInitialize.BeginInit() { _initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--_initCount <= 0) { _initCount = 0; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal virtual BaseEdit CreateEditor() { return new TextEdit(this); }

        /// <summary>The text a cell shows for value, after the CustomDisplayText handlers.</summary>
        internal string GetDisplayText(object value)
        {
            var e = new CustomDisplayTextEventArgs(value, value == null ? "" : value.ToString());
            CustomDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>The value to store for what the editor holds, after the ParseEditValue handlers.</summary>
        internal object Parse(BaseEdit editor, object value)
        {
            var e = new ConvertEditValueEventArgs(value);
            ParseEditValue?.Invoke(editor, e);
            return e.Value;
        }

        internal void RaiseMouseDown(BaseEdit editor, MouseEventArgs e) { MouseDown?.Invoke(editor, e); }
        internal void RaiseDoubleClick(BaseEdit editor) { DoubleClick?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseLeave(BaseEdit editor) { Leave?.Invoke(editor, EventArgs.Empty); }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override BaseEdit CreateEditor() { return new MemoEdit(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal override BaseEdit CreateEditor() { return new ButtonEdit(this); }

        internal void RaiseButtonClick(BaseEdit editor, EditorButton button) { ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button)); }
    }

    public class ComboBoxItemCollection : List<object>
    {
        public void AddRange(IEnumerable items)
        {
            foreach (object o in items) Add(o);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Buttons[0].Kind = ButtonPredefines.Combo; }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;

        public event EventHandler SelectedIndexChanged;
        public event ClosedEventHandler Closed;
        public event ListBoxDrawItemEventHandler DrawItem;

        internal bool OwnerDraws { get { return DrawItem != null; } }

        internal override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }

        internal void RaiseSelectedIndexChanged(BaseEdit editor) { SelectedIndexChanged?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseClosed(BaseEdit editor) { Closed?.Invoke(editor, new ClosedEventArgs()); }
        internal void RaiseDrawItem(BaseEdit editor, ListBoxDrawItemEventArgs e) { DrawItem?.Invoke(editor, e); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }

        public event EventHandler CheckedChanged;

        internal override BaseEdit CreateEditor() { return new CheckEdit(this); }

        internal void RaiseCheckedChanged(BaseEdit editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); }

        /// <summary>The check state a cell shows for value.</summary>
        internal CheckState StateOf(object value)
        {
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : CheckState.Indeterminate;
        }
    }
}
