/*
 * Models an event whose arguments sit in a name-keyed list owned by the event. It records which
 * single argument carries the entity or its identifier by keeping that argument's name in
 * EntityOrIdArgument. The static helpers start from an argument and climb through the list to the
 * event, so they only act on arguments already added to Arguments.
 */
using VALRELIO.Runtime.Metadata.Model.Service;

namespace VALRELIO.Runtime.Metadata.Model.Event
{
    /// <summary>
    /// 服务或实体的事件; 一个参数可标记为携带实体或其标识的参数
    /// </summary>
    public class EventInfo : AbstractMetadataObject, IEventInfo
    {
        private readonly MetadataList<IArgumentInfo> _arguments;
        private string _entityOrIdArgument;

        public EventInfo()
        {
            // Passing this as owner is what lets GetParent climb from an argument, through this
            // list, up to the event.
            _arguments = new MetadataList<IArgumentInfo>(this, "Arguments");
        }
        public MetadataList<IArgumentInfo> Arguments
        {
            get { return _arguments; }
        }

        /// <summary>
        /// 标记为实体或标识的参数名
        /// </summary>
        public string EntityOrIdArgument
        {
            get { return _entityOrIdArgument; }
            // Only the name is stored, so renaming the marked argument leaves the mark pointing at
            // the old name.
            set { SetValue(ref _entityOrIdArgument, value); }
        }
        public static bool IsEntityOrIdMark(ArgumentInfo argument)
        {
            EventInfo owner = argument.GetParent<EventInfo>();
            // An argument with a null name never counts as marked, even when EntityOrIdArgument is
            // also null.
            return owner != null && argument.Name != null && owner.EntityOrIdArgument == argument.Name;
        }
        /// <summary>
        /// 标记(同一事件只保留一个标记)或取消标记参数
        /// </summary>
        public static void SetEntityOrIdMark(ArgumentInfo argument, bool mark)
        {
            EventInfo owner = argument.GetParent<EventInfo>();
            // An argument not yet placed inside an event cannot be marked or unmarked, so nothing
            // happens.
            if (owner == null) return;
            // Marking overwrites the single stored name, which drops any earlier mark; unmarking
            // clears it only if this argument holds the mark.
            if (mark)
                owner.EntityOrIdArgument = argument.Name;
            else if (IsEntityOrIdMark(argument))
                owner.EntityOrIdArgument = null;
        }
    }
}
