/*
 * Notification that pairs a MeasureChangedType with the IMeasureInfo it affects.
 */
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public delegate void MeasureChangedEventHandler(MeasureChangedType changedType, IMeasureInfo measureInfo);
}
