/*
 * Three member sort orders; ByKind is 0 and so the default.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum SortingMode
    {
        ByKind,

        ByAccess,

        ByName
    }
}
