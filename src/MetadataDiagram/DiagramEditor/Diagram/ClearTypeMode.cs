/*
 * Three ClearType settings valued 0 to 2; Never is the default.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram
{
    public enum ClearTypeMode
    {
        Never,

        WhenZoomed,

        Always
    }
}
