// Stand-in for ICSharpCode.AvalonEdit (TextEditor, TextArea, TextDocument, DocumentLine), written from this
// project's callers: a plain WPF text box (under Mono, the stubs/Wpf stand-in's) offering the editor members the
// callers use.
using System;
using System.Linq;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : TextBox
    {
        public TextEditor()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            TextArea = new TextArea(new TextDocument(this));
        }

        public TextArea TextArea { get; private set; }

        /// <summary>The caret stands after the selection, where a search for the next match goes on.</summary>
        public int CaretOffset
        {
            get { return SelectionStart + SelectionLength; }
            set { CaretIndex = value; }
        }

        /// <summary>Scrolls the 1-based line into view.</summary>
        public new void ScrollToLine(int line)
        {
            base.ScrollToLine(Math.Max(0, line - 1));
        }
    }

}

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea
    {
        internal TextArea(TextDocument document)
        {
            Document = document;
        }

        public TextDocument Document { get; private set; }
    }
}

namespace ICSharpCode.AvalonEdit.Document
{
    public class TextDocument
    {
        private readonly TextEditor _editor;

        internal TextDocument(TextEditor editor)
        {
            _editor = editor;
        }

        /// <summary>The line holding the character at offset.</summary>
        public DocumentLine GetLineByOffset(int offset)
        {
            string text = _editor.Text ?? "";
            return new DocumentLine(1 + text.Take(Math.Max(0, Math.Min(offset, text.Length))).Count(c => c == '\n'));
        }
    }

    public class DocumentLine
    {
        internal DocumentLine(int lineNumber)
        {
            LineNumber = lineNumber;
        }

        public int LineNumber { get; private set; }
    }
}
