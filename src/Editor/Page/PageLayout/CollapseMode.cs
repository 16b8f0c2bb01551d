/*
 * Two collapse modes; Mini is 0 and is therefore the default value, not Default.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    public enum CollapseMode
    {
      Mini ,
      Default
    }
}
