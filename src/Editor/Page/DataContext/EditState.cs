/*
 * Three edit states with explicit values 0 to 2; Add is 0 and so the default.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    public enum EditState
    {
        Add=0,
        Update=1,
        Diff=2
    }
}
