/*
 * Sender-and-arguments signature for BizEvent selection changes.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEvent
{
    public delegate void BizEventSelectIndexChangedEventHandler(object sender, BizEventSelectIndexChangedEventArgs e);
}
