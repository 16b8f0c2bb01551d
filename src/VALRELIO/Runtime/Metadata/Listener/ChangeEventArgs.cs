/*
 * Declares the event argument types and handler delegates for change notification on metadata
 * objects. Property changes carry the property name with old and new values. The changing variant
 * adds a Cancel flag that handlers can set before the change is applied. List and map changes
 * carry an action type together with a position or a key.
 */
using System;

namespace VALRELIO.Runtime.Metadata.Listener
{
    /// <summary>
    /// The changing handler receives the cancelable argument type, since it runs before a value is
    /// stored.
    /// </summary>
    public delegate void PropertyChangingHandler(object sender, PropertyChangingArgs e);
    public delegate void PropertyChangedHandler(object sender, PropertyChangedArgs args);
    public delegate void ListChangedEventHandler(object sender, ListChangedEventArgs e);
    public delegate void MapChangedEventHandler(object sender, MapChangedEventArgs e);

    /// <summary>
    /// 属性值已改变
    /// </summary>
    public class PropertyChangedArgs : EventArgs
    {
        public PropertyChangedArgs(string propertyName, object oldValue, object newValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    /// <summary>
    /// 属性值将要改变, 处理者可置 Cancel 阻止修改
    /// </summary>
    public class PropertyChangingArgs : PropertyChangedArgs
    {
        /// <summary>
        /// Carries the same values as the changed event. ValueChangeNotifier.SetValue builds one
        /// before storing and reads Cancel only after every handler has run.
        /// </summary>
        public PropertyChangingArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName, oldValue, newValue)
        {
        }

        /// <summary>
        /// Starts as false. Once any handler sets it, later handlers still run, but the change is
        /// then dropped.
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 集合已改变: Index 为变更位置, 删除时 OldValue 为被删项, 添加时 NewValue 为新项
    /// </summary>
    public class ListChangedEventArgs : EventArgs
    {
        public ListChangedEventArgs(ActionType actionType, int index, object oldValue, object newValue)
        {
            ActionType = actionType;
            Index = index;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ActionType ActionType { get; private set; }
        public int Index { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    /// <summary>
    /// 映射(键值)已改变
    /// </summary>
    public class MapChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Key takes the place of the list index, since map entries are identified by key rather
        /// than position.
        /// </summary>
        public MapChangedEventArgs(ActionType actionType, object key, object oldValue, object newValue)
        {
            ActionType = actionType;
            Key = key;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ActionType ActionType { get; private set; }
        public object Key { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }
}
