/*
 * Entity modifier; None is 0 and thus the default.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum EntityModifier
    {
        None,

        Abstract
    }
}
