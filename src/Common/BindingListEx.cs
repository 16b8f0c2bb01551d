/*
 * Extends BindingList<T> so that every insert and every removal, including each element removed by
 * a clear, raises the metadata listener's ListChanged event with the index and the added or
 * removed item. PropertyChanging goes first to the Owner, when the owner is an
 * IValueChangeNotifier, and then to local subscribers. MetadataPropertyChanged, ListChanged and
 * MapChanged can also be raised from outside through the Fire methods, and they reach only this
 * list's subscribers. BeginPauseEvent and EndPauseEvent only flip the flag that NotifyEnabled
 * reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using ListChangedEventHandler = VALRELIO.Runtime.Metadata.Listener.ListChangedEventHandler;
using ListChangedEventArgs = VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 扩展自BindingList类型的类，以支持ListChanged
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BindingListEx<T> : BindingList<T>, IValueChangeNotifier, IOwnerAware
    {
        private ListChangedEventHandler _listChanged;
        /// <summary>
        /// Hides BindingList's own ListChanged: code typed as BindingListEx&lt;T&gt; subscribes
        /// here, while code that sees the list as IBindingList still gets the base event.
        /// </summary>
        public event ListChangedEventHandler ListChanged { add { _listChanged = (ListChangedEventHandler)Delegate.Combine(_listChanged, value); } remove { _listChanged = (ListChangedEventHandler)Delegate.Remove(_listChanged, value);} }         
        
        /// <summary>
        /// A plain flag rather than a counter, so one EndPauseEvent ends any number of nested
        /// BeginPauseEvent calls.
        /// </summary>
        private bool pauseEvent;

        /// <summary>
        /// 开始暂停事件
        /// </summary>
        public void BeginPauseEvent()
        {
            pauseEvent = true;
        }

        /// <summary>
        /// 结束暂停事件
        /// </summary>
        public void EndPauseEvent()
        {
            pauseEvent = false;
        }

        protected override void RemoveItem(int index)
        {
            // Read before base.RemoveItem so the event can report the removed item; afterwards
            // this[index] holds the next item or is out of range.
            T item = this[index];
            base.RemoveItem(index);
            if (_listChanged != null)
            {
                _listChanged(this, new ListChangedEventArgs(ActionType.Remove, index, item, null));
            }
        }

        protected override void ClearItems()
        {
            // Removes from the front one item at a time instead of calling base.ClearItems, so
            // each element raises its own Remove event at index 0; clearing [a, b, c] reports a,
            // then b, then c.
            while (Count > 0)
                RemoveAt(0);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (_listChanged != null)
            {
                // Raised after the base insert, so handlers already find the item at index.
                _listChanged(this, new ListChangedEventArgs(ActionType.Add, index, null, item));
            }
        }

        /// <summary>
        /// 判断是否可发出修改事件
        /// </summary>
        public bool NotifyEnabled
        {
            get { return !pauseEvent; }
        }

        private PropertyChangingHandler _propertyChanging;

        public event PropertyChangingHandler PropertyChanging { add { _propertyChanging = (PropertyChangingHandler)Delegate.Combine(_propertyChanging, value); } remove { _propertyChanging = (PropertyChangingHandler)Delegate.Remove(_propertyChanging, value);} }
        /// <summary>
        /// The owner is notified before local subscribers and gets the same args object, so a
        /// Cancel set on the owner's side is already set when local handlers run.
        /// </summary>
        public virtual void FirePropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Raise parent object first
            if (Owner != null && Owner is IValueChangeNotifier)
            {
                (Owner as IValueChangeNotifier).FirePropertyChanging(sender, e);
            }
            if (_propertyChanging != null)
            {
                _propertyChanging(sender, e);
            }
        }
        protected virtual void OnPropertyChanging(string propertyName, object oldValue, object newValue, out bool cancel)
        {
            PropertyChangingArgs e = new PropertyChangingArgs(propertyName, oldValue, newValue);
            FirePropertyChanging(this, e);
            // Read after every handler has run, so the last value written decides whether the
            // caller abandons the change.
            cancel = e.Cancel;
        }


        private PropertyChangedHandler _propertyChanged;
        public event PropertyChangedHandler MetadataPropertyChanged { add { _propertyChanged = (PropertyChangedHandler)Delegate.Combine(_propertyChanged, value); } remove { _propertyChanged = (PropertyChangedHandler)Delegate.Remove(_propertyChanged, value);} }
        /// <summary>
        /// Not forwarded to Owner, unlike FirePropertyChanging.
        /// </summary>
        public void FirePropertyChanged(object sender, PropertyChangedArgs e)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(sender, e);
            }
        }

        public void FireListChanged(object sender, ListChangedEventArgs e)
        {
            if (_listChanged != null)
            {
                _listChanged(sender, e);
            }
        }

        private MapChangedEventHandler _mapChanged;
        public event MapChangedEventHandler MapChanged { add { _mapChanged = (MapChangedEventHandler)Delegate.Combine(_mapChanged, value); } remove { _mapChanged = (MapChangedEventHandler)Delegate.Remove(_mapChanged, value); } }
        /// <summary>
        /// Nothing else in this class raises MapChanged.
        /// </summary>
        public void FireMapChanged(object sender, MapChangedEventArgs e)
        {
            if (_mapChanged != null)
            {
                _mapChanged(sender, e);
            }
        }


        public IOwnerAware Owner { get; set; }

        public string MemberName { get; set; }
        /// <summary>
        /// Always the empty string, whatever Owner and MemberName hold.
        /// </summary>
        public string ObjectPath { get { return ""; } }
    }
}
