/*
 * Two diagram element kinds: Entity (0, the default) and Comment.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum ElementObjectType
    {
        Entity,

        Comment
    }
}
