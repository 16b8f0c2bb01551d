/*
 * A clipboard entry that pastes itself into a target IDocument.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public interface IClipboardItem
    {
        void Paste(IDocument document);
    }
}
