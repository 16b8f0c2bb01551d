/*
 * Notification that carries the sender and the ILevelInfo tied to the changed tree node.
 */
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    public delegate void LevelTreeNodeChangedEventHandler(object sender, ILevelInfo levelInfo);
}
