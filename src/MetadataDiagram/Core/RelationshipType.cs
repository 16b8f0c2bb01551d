/*
 * ManyToOne is another name for Association (both are 0), which leaves four distinct values.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum RelationshipType
    {
        Association,
        ManyToOne = Association,

        Composition,

        Generalization,

        Comment
    }
}
