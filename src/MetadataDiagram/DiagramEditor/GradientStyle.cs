/*
 * Four gradient fill styles; None is 0 and therefore the default.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public enum GradientStyle
    {
        None,

        Horizontal,

        Vertical,

        Diagonal
    }
}
