/*
 * Sender-and-arguments signature for auth item selection changes, using AuthItemChangedEventArgs.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    public delegate void AuthItemSelectIndexChangedEventHandler(object sender, AuthItemChangedEventArgs e);
}
