/*
 * Signature for tree-change notifications, carrying the parent node and the change arguments.
 */
namespace VALRELIO.Studio.Controls.Common.Tree
{
    public delegate void TreeChangedEventHandler(INodeModel parentNode, TreeChangedEventArgs args);
}
