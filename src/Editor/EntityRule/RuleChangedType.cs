/*
 * Change kinds are valued 1 to 3; zero has no name, so default(RuleChangedType) matches none of
 * them.
 */
namespace VALRELIO.Studio.Controls.Editor.EntityRule
{
    public enum RuleChangedType
    {
        Deleted = 1,

        Added = 2,

        Edited = 3
    }
}
