/*
 * Notification that carries the count of selected nodes after the entity selection changes.
 */
namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    public delegate void EntitySelectChangedEventHandler(int selectedNodesCount);
}
