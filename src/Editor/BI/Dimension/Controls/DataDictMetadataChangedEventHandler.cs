/*
 * Notification with no sender that carries the changed dict info as a plain object.
 */
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    public delegate void DataDictMetadataChangedEventHandler(object dictInfo);
}
