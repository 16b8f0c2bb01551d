/*
 * Links an operation to an event it raises, by the event's name plus a mapping from event argument
 * names to operation argument names.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Runtime.Metadata.Model.Service
{
    public interface IOperationEventInfo : IMetadataObject
    {
        /// <summary>触发的事件名</summary>
        string EventName { get; set; }
        /// <summary>事件参数名 -> 操作参数名</summary>
        IExtendDataList ArgumentMapping { get; }
        /// <summary>所属服务描述中名为 EventName 的事件, 没有时为 null</summary>
        IEventInfo Event { get; }
    }

    /// <summary>
    /// 操作触发的事件及其参数映射
    /// </summary>
    public class OperationEventInfo : AbstractMetadataObject, IOperationEventInfo
    {
        private string _eventName;
        private readonly ExtendDataList _argumentMapping;

        public OperationEventInfo()
        {
            // Adopted once under the name "ArgumentMapping" and exposed without a setter, so the
            // mapping is edited in place.
            _argumentMapping = Adopt(new ExtendDataList(), "ArgumentMapping");
        }

        public string EventName
        {
            get { return _eventName; }
            set { SetValue(ref _eventName, value); }
        }

        public IExtendDataList ArgumentMapping
        {
            get { return _argumentMapping; }
        }

        public IEventInfo Event
        {
            get
            {
                // Resolved on every read from the descriptor GetParent returns, searching
                // GetAllEvents for an exact name match. The first match wins. Null is returned
                // when there is no descriptor or no event has that name.
                IServiceDescriptor descriptor = this.GetParent<IServiceDescriptor>();
                return descriptor == null ? null : descriptor.GetAllEvents().FirstOrDefault(e => e.Name == _eventName);
            }
        }
    }
}
