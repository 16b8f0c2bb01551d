/*
 * Notification that carries the sender and the IEnumInfo that changed.
 */
using VALRELIO.Runtime.Metadata.Model.Enums;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    public delegate void EnumMetadataChangedEventHandler(object sender,IEnumInfo enumInfo);
}
