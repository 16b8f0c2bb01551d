/*
 * Base for metadata objects that raise change events and forward their children's events up the
 * owner chain. SetValue is the single path for property assignment: it compares, asks handlers
 * through the changing event, detaches the old child, stores and adopts the new value, then raises
 * the changed event. Every Fire method first checks this object's NotifyEnabled, which depends on
 * a nesting pause counter. Pausing an object therefore silences its own events and also stops
 * relays from its children at that point. Owner and MemberName, set by Adopt, also produce
 * ObjectPath.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.Listener
{
    /// <summary>
    /// 值变更通知者基类. 属性经 SetValue 修改时发出 PropertyChanging/MetadataPropertyChanged,
    /// 子对象(Owner 为本对象)的变更经 Fire* 逐级转发给所有者, 事件的 sender 始终是发生变更的对象.
    /// </summary>
    public class ValueChangeNotifier : IValueChangeNotifier, IOwnerAware
    {
        /// <summary>
        /// Nesting depth of BeginPauseEvent calls; events are raised only while it is zero.
        /// </summary>
        private int _pauseCount;

        public ValueChangeNotifier()
        {
            // Notification is on by default, so a new object reports changes as soon as it is
            // created.
            DefaultNotifyEnabled = true;
        }

        #region 事件开关

        /// <summary>
        /// 默认是否发出事件
        /// </summary>
        [XmlIgnore]
        public bool DefaultNotifyEnabled { get; set; }

        /// <summary>
        /// 判断是否可发出修改事件
        /// </summary>
        public virtual bool NotifyEnabled
        {
            get { return DefaultNotifyEnabled && _pauseCount == 0; }
        }

        /// <summary>
        /// 开始暂停事件(可嵌套)
        /// </summary>
        public void BeginPauseEvent()
        {
            _pauseCount++;
        }

        /// <summary>
        /// 结束暂停事件
        /// </summary>
        public void EndPauseEvent()
        {
            // Surplus End calls are ignored, so the count never drops below zero.
            if (_pauseCount > 0) _pauseCount--;
        }

        #endregion

        #region 事件

        public event PropertyChangingHandler PropertyChanging;
        public event PropertyChangedHandler MetadataPropertyChanged;
        public event ListChangedEventHandler ListChanged;
        public event MapChangedEventHandler MapChanged;

        /// <summary>
        /// 所有者先于本对象收到, 任一处理者可置 Cancel
        /// </summary>
        public virtual void FirePropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Owner handlers run before this object's own, all the way up the chain, so an
            // ancestor can veto a change made deep inside its children. If any object on the way
            // up is paused, the ancestors above it are not reached.
            if (!NotifyEnabled) return;
            var owner = Owner as IValueChangeNotifier;
            if (owner != null) owner.FirePropertyChanging(sender, e);
            if (PropertyChanging != null) PropertyChanging(sender, e);
        }

        public virtual void FirePropertyChanged(object sender, PropertyChangedArgs e)
        {
            if (!NotifyEnabled) return;
            // Changed events run in the other direction: this object's handlers first, then the
            // owner's. An owner that is not an IValueChangeNotifier ends the relay.
            if (MetadataPropertyChanged != null) MetadataPropertyChanged(sender, e);
            var owner = Owner as IValueChangeNotifier;
            if (owner != null) owner.FirePropertyChanged(sender, e);
        }

        public virtual void FireListChanged(object sender, ListChangedEventArgs e)
        {
            if (!NotifyEnabled) return;
            if (ListChanged != null) ListChanged(sender, e);
            var owner = Owner as IValueChangeNotifier;
            if (owner != null) owner.FireListChanged(sender, e);
        }

        public virtual void FireMapChanged(object sender, MapChangedEventArgs e)
        {
            if (!NotifyEnabled) return;
            if (MapChanged != null) MapChanged(sender, e);
            var owner = Owner as IValueChangeNotifier;
            if (owner != null) owner.FireMapChanged(sender, e);
        }

        protected virtual void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            FirePropertyChanged(this, new PropertyChangedArgs(propertyName, oldValue, newValue));
        }

        #endregion

        #region 属性赋值

        /// <summary>
        /// 设置属性值: 值相同时不做任何事; 处理者取消时返回 false; 新值为子对象时将其所有者设为本对象
        /// </summary>
        protected bool SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Uses object.Equals, so assigning an equal value, such as a string with the same
            // content, raises nothing. Example: setting Name from "A" to "B" raises changing with
            // old "A" and new "B"; if nobody cancels, the field becomes "B" and changed is raised
            // with the same pair.
            if (Equals(field, value)) return false;
            T oldValue = field;
            var changing = new PropertyChangingArgs(propertyName, oldValue, value);
            // When notifications are off this returns at once, Cancel stays false, and the
            // assignment always goes ahead.
            FirePropertyChanging(this, changing);
            if (changing.Cancel) return false;
            var oldChild = oldValue as IOwnerAware;
            // The old child is detached only if this object owns it, so a value owned elsewhere
            // keeps its owner.
            if (oldChild != null && oldChild.Owner == this) oldChild.Owner = null;
            field = value;
            // Adoption happens before the changed event, so handlers already see the new child's
            // owner and path.
            Adopt(value, propertyName);
            OnPropertyChanged(propertyName, oldValue, value);
            return true;
        }

        /// <summary>
        /// 使子对象归属本对象(根元数据对象只被引用, 不被收养)
        /// </summary>
        protected T Adopt<T>(T child, string memberName)
        {
            // Any previous owner is overwritten, so a child belongs to whichever object adopted it
            // last. Returning the child lets constructors adopt and assign in one expression.
            var aware = child as IOwnerAware;
            if (aware != null && !(child is IRootMetadataObject))
            {
                aware.Owner = this;
                aware.MemberName = memberName;
            }
            return child;
        }

        #endregion

        #region IOwnerAware

        [XmlIgnore]
        public IOwnerAware Owner { get; set; }

        [XmlIgnore]
        public string MemberName { get; set; }

        /// <summary>
        /// 从根对象起的路径, 如 /Properties["Name"]/DataType; 根对象为空串
        /// </summary>
        public virtual string ObjectPath
        {
            get
            {
                // An object with no owner is the start of its own path.
                if (Owner == null) return string.Empty;
                var list = Owner as MetadataList;
                // Inside a list, the path segment comes from the list's GetItemPath instead of
                // MemberName. Otherwise MemberName is joined onto the owner's path through
                // MetadataPath.Combine.
                if (list != null) return list.ObjectPath + list.GetItemPath(this);
                return MetadataPath.Combine(Owner.ObjectPath, MemberName);
            }
        }

        #endregion
    }
}
