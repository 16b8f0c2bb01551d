/*
 * Notification that passes an IPersistentEntityInfo when a measure's metadata changes.
 */
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public delegate void MetadataOfMeasureChangedEventHandler(IPersistentEntityInfo entity);
}
