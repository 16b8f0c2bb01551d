/*
 * Gives every IEventInfo a read-only TriggerType, read from its extended data under the key
 * "TriggerType", that is never null.
 */
namespace VALRELIO.Runtime.Metadata.Model.Event
{
    public static class EventInfoExtension
    {
        extension(IEventInfo eventInfo)
        {
            /// <summary>
            /// 事件的触发类型, 记在事件的扩展数据 "TriggerType" 中; 没有时为空串
            /// </summary>
            public string TriggerType
            {
                get { return eventInfo.ExtData.GetValue("TriggerType") ?? string.Empty; }
            }
        }
    }
}
