/*
 * A DevExpress button editor for grid cells that hold a MultilingualField. Text typed into a cell
 * is parsed into the field of the focused cell under _currentCulture. The button, or Ctrl+Enter,
 * first saves the typed text, then opens the multi-language dialog, then copies the result back
 * into the active editor and closes it. Both paths read the field from the GridView's focused
 * cell, so they act on whichever cell the view has focused.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 表格中多语言字段的按钮编辑器: 输入的文字写入当前语言, 按钮打开全部语言的输入窗口
    /// </summary>
    public class MultiLanguageGridEditor : RepositoryItemButtonEdit
    {
        private bool _multiLine;
        private GridView _gridView;
        private CultureInfo _currentCulture;
        private List<CultureInfo> _supportCultures;

        public MultiLanguageGridEditor(GridView gridView, bool multiLine, CultureInfo currentCulture, List<CultureInfo> supportCultures)
        {
            _gridView = gridView;
            _multiLine = multiLine;
            // Ctrl+Enter presses the first button, exactly like a click.
            this.Buttons[0].Shortcut = new KeyShortcut(Keys.Enter | Keys.Control);
            this.ButtonClick += new ButtonPressedEventHandler(MultiLanguageGridEditor_ButtonClick);
            this.ParseEditValue += new ConvertEditValueEventHandler(MultiLanguageGridEditor_ParseEditValue);
            _currentCulture = currentCulture;
            _supportCultures = supportCultures;
        }

        private MultilingualField FocusedField()
        {
            // Returns null when no column is focused or the focused value is not a
            // MultilingualField.
            return _gridView.FocusedColumn == null ? null : _gridView.FocusedValue as MultilingualField;
        }

        private void MultiLanguageGridEditor_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            MultilingualField multilang = FocusedField();
            // A value that is already a MultilingualField passes through unchanged. Otherwise the
            // text, or "" for null, is stored under _currentCulture, and the same field object
            // becomes the cell value, so the cell keeps one object across edits.
            if (multilang != null && !(e.Value is MultilingualField))
            {
                multilang.SetValue(_currentCulture, (e.Value ?? string.Empty).ToString().Trim());
                e.Value = multilang;
            }
        }

        private void MultiLanguageGridEditor_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            MultilingualField multilang = FocusedField();
            if (multilang != null)
            {
                // Typed text is saved first so that the dialog opens with it rather than the older
                // stored value.
                multilang.SetValue(_currentCulture, _gridView.ActiveEditor.Text.Trim());
                MultiLanguageInputDialog.Execute(multilang, _multiLine, _supportCultures);
                // Closing the editor parses its text into the current culture, so it shows the
                // dialog's value first.
                _gridView.ActiveEditor.Text = multilang.GetValue(_currentCulture);
                _gridView.CloseEditor();
            }
        }
    }
}
