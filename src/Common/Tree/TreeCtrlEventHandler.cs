/*
 * Standard sender-and-arguments signature for tree control events, using TreeCtrlEventArgs.
 */
namespace VALRELIO.Studio.Controls.Common.Tree
{
    public delegate void TreeCtrlEventHandler(object sender, TreeCtrlEventArgs args);

}
