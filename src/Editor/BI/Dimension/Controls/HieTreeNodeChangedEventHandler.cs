/*
 * Notification that carries the sender and the IHieInfo tied to the changed tree node.
 */
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    public delegate void HieTreeNodeChangedEventHandler(object sender, IHieInfo hieInfo);
}
