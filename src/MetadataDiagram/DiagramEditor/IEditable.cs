/*
 * Editing contract for a diagram surface: capability flags for cut, copy and paste, an event for
 * when those flags may change, and the matching commands plus select-all and delete.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public interface IEditable
    {
        bool IsEmpty { get; }

        bool CanCutToClipboard { get; }

        bool CanCopyToClipboard { get; }

        bool CanPasteFromClipboard { get; }

        event EventHandler ClipboardAvailabilityChanged;

        void Cut();

        void Copy();

        void Paste();

        void SelectAll();

        /// <summary>
        /// The attribute only silences a code-analysis naming rule about the word Delete; it has no
        /// effect at run time.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
            MessageId = "Delete", Justification = "Visual Studio 语言中合法的功能名称而不是关键字。")]
        void DeleteSelectedElements();
    }
}
