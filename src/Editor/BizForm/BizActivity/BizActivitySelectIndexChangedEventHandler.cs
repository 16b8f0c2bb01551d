/*
 * Selection-change signature whose arguments are the generic list-item event args specialised to
 * IBizActivityInfo.
 */
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public delegate void BizActivitySelectIndexChangedEventHandler(object sender, BizFormListPropertyItemSelectIndexChangedEventArgs<IBizActivityInfo> e);
}
