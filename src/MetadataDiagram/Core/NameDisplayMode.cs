/*
 * Code is another name for Name (both are 0), so only three distinct modes exist.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum NameDisplayMode
    {
        Name,
        Code = Name,

        Alias,

        NameAndAlias
    }
}
