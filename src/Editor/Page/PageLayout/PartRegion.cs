/*
 * Six regions: None, the four compass edges and Center, valued 0 to 5.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    public enum PartRegion
    {
        None,

        North,

        South,

        West,

        East,

        Center
    }
}
