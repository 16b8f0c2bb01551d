/*
 * Three association kinds valued 0 to 2; Association is the default.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum AssociationType
    {
        Association,

        Aggregation,

        Composition
    }
}
