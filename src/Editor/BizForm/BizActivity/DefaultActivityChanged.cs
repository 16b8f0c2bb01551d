/*
 * Notification that carries the old default IBizActivityInfo, then the new one.
 */
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public delegate void DefaultActivityChanged(IBizActivityInfo oldDefaultActivity,IBizActivityInfo newDefaultActivity);
}
