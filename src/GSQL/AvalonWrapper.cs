/*
 * WPF control whose only content is an AvalonEdit TextEditor set to Consolas at size 13. The
 * editor is internal, so code in this assembly reads and writes the text through it.
 */
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit;

namespace VALRELIO.Studio.Controls.GSQL
{
    /// <summary>
    /// 承载 GSQL 文本编辑器的 WPF 控件(经 ElementHost 放入 GSQLEditorCtrl)
    /// </summary>
    public class AvalonWrapper : UserControl
    {
        internal readonly TextEditor textEditor;

        public AvalonWrapper()
        {
            textEditor = new TextEditor();
            textEditor.FontFamily = new FontFamily("Consolas");
            textEditor.FontSize = 13;
            Content = textEditor;
        }
    }
}
