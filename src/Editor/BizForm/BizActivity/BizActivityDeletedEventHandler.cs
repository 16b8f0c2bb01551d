/*
 * Notification with no parameters that signals a BizActivity was deleted.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public delegate void BizActivityDeletedEventHandler();
}
