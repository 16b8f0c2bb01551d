/*
 * Tree-list cell editor for values held as MultilingualField. A normal commit stores the typed,
 * trimmed text for the current culture. The button, or Ctrl+Enter, first saves the typed text and
 * then opens a dialog for all supported cultures. It then ends the edit with _committingDialog
 * set, so parsing keeps the dialog's values instead of writing the editor text over them. Cells
 * holding any other type pass through unchanged.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata.Model;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    internal class MultiLanguageTreeListEditor : RepositoryItemButtonEdit
    {
        // private field
        private bool _multiLine;
        private TreeList _treeList;
        private CultureInfo _currentCulture;
        private List<CultureInfo> _supportCultures;
        /// <summary>
        /// True only while the button handler commits the edit after the dialog. The parse handler
        /// skips writing the current culture while it is set.
        /// </summary>
        private bool _committingDialog;


        // constructor
        public MultiLanguageTreeListEditor(TreeList treeList, bool multiLine, CultureInfo currentCulture, List<CultureInfo> supportCultures)
        {
            _treeList = treeList;
            _multiLine = multiLine;
            // Ctrl+Enter presses the first button, which runs the same handler as a click.
            this.Buttons[0].Shortcut = new KeyShortcut(Keys.Enter | Keys.Control);
            this.ButtonClick += new ButtonPressedEventHandler(MultiLanguageGridEditor_ButtonClick);
            this.ParseEditValue += new ConvertEditValueEventHandler(MultiLanguageGridEditor_ParseEditValue);
            _currentCulture = currentCulture;
            _supportCultures = supportCultures;
        }

        private void MultiLanguageGridEditor_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // The focused node and column are taken to be the cell being edited.
            TreeListNode node = _treeList.FocusedNode;
            TreeListColumn column = _treeList.FocusedColumn;

            if (node != null && column != null)
            {
                object obj = node.GetValue(column);

                if (obj is MultilingualField)
                {
                    MultilingualField multilang = obj as MultilingualField;
                    if (!_committingDialog)
                        multilang.SetValue(_currentCulture, e.Value.ToString().Trim());
                    // The cell receives the same MultilingualField object, not the typed string.
                    e.Value = multilang;
                }
            }
        }

        private void MultiLanguageGridEditor_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            TreeListNode node = _treeList.FocusedNode;
            TreeListColumn column = _treeList.FocusedColumn;

            if (node != null && column != null)
            {
                object obj = node.GetValue(column);

                if (obj is MultilingualField)
                {
                    MultilingualField multilang = obj as MultilingualField;
                    // The typed text is saved first so that the dialog starts from it.
                    multilang.SetValue(_currentCulture, _treeList.ActiveEditor.Text.ToString().Trim());
                    MultiLanguageInputDialog.Execute(multilang, _multiLine, _supportCultures);
                    // Set after the dialog and before committing; the finally clears it even if
                    // the commit throws.
                    _committingDialog = true;
                    try
                    {
                        _treeList.EndCurrentEdit();
                    }
                    finally
                    {
                        _committingDialog = false;
                    }
                }
            }

        }
    }
}
