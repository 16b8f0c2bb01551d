/*
 * Line direction; Bidirectional is 0 and therefore the default value.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum Direction
    {
        Bidirectional,

        Unidirectional
    }
}
