// Stand-in for DevExpress XtraEditors editor containers (DevExpress.XtraEditors.Container): the plain
// DataGridView that grid views and tree lists show their cells on, and the cell editor they open
// over it, written from this project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    /// <summary>
    /// Rows and columns on screen. Its cells are never edited by the DataGridView itself: the
    /// owner opens an InplaceEditor instead, and KeyHook lets the owner take keys first.
    /// </summary>
    internal class CellGrid : DataGridView
    {
        public Func<Keys, bool> KeyHook;

        public CellGrid()
        {
            DoubleBuffered = true;
            ReadOnly = true;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            RowHeadersWidth = 24;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            StandardTab = true;
            Dock = DockStyle.Fill;
        }

        // Mono's DataGridView moves the current cell away and back while it creates its handle or
        // takes a binding context; the owner hears only where it ends up (current cell and selection).
        private bool _settling;

        protected override void OnHandleCreated(EventArgs e) { Settle(() => base.OnHandleCreated(e)); }

        protected override void OnBindingContextChanged(EventArgs e) { Settle(() => base.OnBindingContextChanged(e)); }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (!_settling) base.OnCurrentCellChanged(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!_settling) base.OnSelectionChanged(e);
        }

        private void Settle(Action action)
        {
            if (_settling) { action(); return; }
            DataGridViewCell current = CurrentCell;
            var selected = SelectedCells.Cast<DataGridViewCell>().ToList();
            _settling = true;
            try
            {
                action();
                if (current != null && current.DataGridView == this && CurrentCell != current)
                {
                    CurrentCell = current;
                    foreach (DataGridViewCell c in selected) if (c.DataGridView == this) c.Selected = true;
                }
            }
            finally { _settling = false; }
            base.OnCurrentCellChanged(EventArgs.Empty);
        }

        /// <summary>Fills the cell (selection colour when selected) and draws its borders.</summary>
        public static void PaintBack(DataGridViewCellPaintingEventArgs e)
        {
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var b = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(b, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
        }

        /// <summary>Paints the cell's background and a check box in state at its centre.</summary>
        public static void PaintCheck(DataGridViewCellPaintingEventArgs e, CheckState state)
        {
            PaintBack(e);
            var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(e.Graphics, box, state == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat
                : state == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive | ButtonState.Flat : ButtonState.Flat);
            e.Handled = true;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return (KeyHook != null && KeyHook(e.KeyData)) || base.ProcessDataGridViewKey(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter would move to the next row and Escape close a dialog; the owner opens or closes the editor instead.
            return ((keyData == Keys.Enter || keyData == Keys.Escape) && KeyHook != null && KeyHook(keyData)) || base.ProcessDialogKey(keyData);
        }
    }

    /// <summary>A column whose cells the owner paints as check boxes (see PaintCheck).</summary>
    internal class CheckBoxColumn : DataGridViewTextBoxColumn { }

    /// <summary>
    /// The editor open over one cell of a CellGrid. Enter or leaving it posts the value through
    /// the owner's post callback (after the item's ParseEditValue handlers); Escape drops it.
    /// </summary>
    internal sealed class InplaceEditor
    {
        private readonly CellGrid _grid;
        private readonly Action<int, int, object> _post;
        private readonly Action<object> _changing;
        private bool _posting;
        private BaseEdit _retired;

        public InplaceEditor(CellGrid grid, Action<int, int, object> post, Action<object> changing)
        {
            _grid = grid;
            _post = post;
            _changing = changing;
            grid.Scroll += (s, e) => Close();
            grid.ColumnWidthChanged += (s, e) => Close();
            grid.Disposed += (s, e) => _retired?.Dispose();
        }

        public BaseEdit Editor { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }

        public void Show(int row, int column, RepositoryItem item, object value, Rectangle bounds)
        {
            Close();
            var editor = item.CreateEditor();
            editor.Start(value);
            if (editor is MemoEdit) bounds.Height = Math.Max(bounds.Height, 64);
            editor.Bounds = bounds;
            Row = row;
            Column = column;
            Editor = editor;
            editor.EditValueChanged += OnChanging;
            editor.EditorLeave += OnLeave;
            editor.KeyDown += OnKeyDown;
            _grid.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>Stores what the user entered; false while a post is already running.</summary>
        public bool Post()
        {
            var editor = Editor;
            if (editor == null || _posting) return false;
            if (!editor.IsModified) return true;
            _posting = true;
            try { _post(Row, Column, editor.Properties.Parse(editor, editor.EditValue)); }
            finally { _posting = false; }
            return true;
        }

        public void Hide()
        {
            var editor = Editor;
            if (editor == null) return;
            Editor = null;
            editor.EditValueChanged -= OnChanging;
            editor.EditorLeave -= OnLeave;
            editor.KeyDown -= OnKeyDown;
            bool hadFocus = editor.ContainsFocus;
            editor.Visible = false;
            _grid.Controls.Remove(editor);
            if (hadFocus) _grid.Focus();
            // Handlers and input of the editor's own window may still be pending: it is disposed
            // when the next editor closes.
            _retired?.Dispose();
            _retired = editor;
        }

        public void Close()
        {
            if (Editor != null && Post()) Hide();
        }

        private void OnChanging(object sender, EventArgs e)
        {
            if (sender == Editor) _changing(Editor.EditValue);
        }

        private void OnLeave(object sender, EventArgs e)
        {
            if (sender == Editor) Close();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Hide();
            else if (e.KeyCode == Keys.Enter && (!(Editor is MemoEdit) || e.Control)) Close();
            else return;
            e.Handled = e.SuppressKeyPress = true;
        }
    }
}
