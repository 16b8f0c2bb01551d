/*
 * Line orientation; Horizontal is 0 and so the default.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections
{
    public enum LineOrientation
    {
        Horizontal,

        Vertical
    }
}
