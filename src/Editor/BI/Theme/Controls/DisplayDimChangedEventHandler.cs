/*
 * Notification that carries only a dimension name, as a string.
 */
namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public delegate void DisplayDimChangedEventHandler(string dimName);
}
