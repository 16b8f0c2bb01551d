/*
 * Carries the previously and newly shown events for BizEventEditor.BizEventSelectIndexChanged;
 * both are set once in the constructor.
 */
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEvent
{
    /// <summary>
    /// 选中的业务事件改变的参数; 改变前后都可能没有选中(null)
    /// </summary>
    public class BizEventSelectIndexChangedEventArgs
    {
        public BizEventSelectIndexChangedEventArgs(IBizEventInfo oldValue, IBizEventInfo newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public IBizEventInfo OldValue { get; private set; }

        public IBizEventInfo NewValue { get; private set; }
    }
}
