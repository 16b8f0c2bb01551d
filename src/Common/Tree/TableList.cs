/*
 * Presents the children of one parent model as a list over a shared flat list of all items, in
 * which an item belongs to a parent when its parent-field property equals that parent's key-field
 * property, both read by reflection. Reads rescan the shared list on every call, filtering with
 * IsChild, so positions are counted among this parent's children only. Writes set the child's
 * parent property to this parent's key and then insert into the shared list, and Remove deletes an
 * item together with all of its descendants. Change events from the shared list are relayed with
 * their index converted to a position among this parent's children.
 */
using System;
using System.Collections;
using System.Reflection;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// 树子节点列表封装类（TreeNodeAdvCollection.InnerList）
    /// </summary>
    public class TableList : ArrayList, IValueChangeNotifier
    {
        /// <summary>
        /// Parent whose key defines membership; a null or empty key makes items with a null or
        /// empty parent value its children.
        /// </summary>
        private object _model;
        private string _keyField;
        private string _parentField;
        private IList _allItems;

        public void BeginPauseEvent() { pauseEvent = true; }
        public void EndPauseEvent() { pauseEvent = false; }
        /// <summary>
        /// Subscribing to the shared list lets FireListChanged relay its changes for this parent.
        /// </summary>
        public TableList(IList allItems, object model, string keyProperty, string parentProperty)
        {
            _model = model;
            _keyField = keyProperty;
            _parentField = parentProperty;
            _allItems = allItems;
            if (_allItems is IValueChangeNotifier)
            {
                (_allItems as IValueChangeNotifier).ListChanged -= FireListChanged;
                (_allItems as IValueChangeNotifier).ListChanged += FireListChanged;
            }
        }
        /// <summary>
        /// Rejects null and any item already in the shared list with -1. The new item goes just
        /// after the last existing child: if that child sits at shared index 5 it lands at 6, and
        /// with no children it lands at 0.
        /// </summary>
        public override int Add(object childModel)
        {
            if (childModel == null || _allItems.Contains(childModel))
                return -1;
            // The child's type must expose a writable property named by _parentField.
            PropertyInfo pinfo = childModel.GetType().GetProperty(_parentField);
            pinfo.SetValue(childModel, SelfKeyValue, null);
            _allItems.Insert(LastIndexInContainer + 1, childModel);
            return LastIndexInContainer + 1;
        }

        public override void AddRange(ICollection c)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Items are collected first because removing from _allItems while enumerating it would
        /// break the enumeration. Only direct children are removed, not their descendants.
        /// </summary>
        public override void Clear()
        {
            ArrayList list = new ArrayList();
            foreach (object item in _allItems)
                if (IsChild(_model, item))
                    list.Add(item);
            Array.ForEach(list.ToArray(), rItem => _allItems.Remove(rItem));
        }
        /// <summary>
        /// Returns this same instance rather than a copy.
        /// </summary>
        public override object Clone()
        {
            return this;
        }
        public override bool Contains(object item)
        {
            return _allItems.Contains(item) && IsChild(_model, item);
        }
        /// <summary>
        /// Full scan with reflection on every read; the indexer and RemoveAt call it again.
        /// </summary>
        public override int Count
        {
            get
            {
                int num = 0;
                foreach (object item in _allItems)
                    if (IsChild(_model, item))
                        ++num;
                return num;
            }
        }
        /// <summary>
        /// Index counts positions among this parent's children. With children at shared indexes 1,
        /// 4 and 7, Insert(1, x) stops at shared index 4 and places x before the second child.
        /// </summary>
        public override void Insert(int index, object childModel)
        {
            if (childModel == null || _allItems.Contains(childModel))
                return;
            PropertyInfo pinfo = childModel.GetType().GetProperty(_parentField);
            pinfo.SetValue(childModel, SelfKeyValue, null);

            int insertIndex = -1, itemIndex = -1;
            for (int i = 0; i < _allItems.Count; ++i)
            {
                if (IsChild(_model, _allItems[i]))
                {
                    ++itemIndex;
                    insertIndex = i;
                    if (itemIndex >= index)
                        break;
                }
            }
            // Index past the last child: with children at 1, 4 and 7, Insert(5, x) targets shared
            // index 8, right after the last child.
            if (itemIndex < index)
                insertIndex++;
            // A target equal to the shared count means appending.
            if (insertIndex != -1 && insertIndex < _allItems.Count)
            {
                _allItems.Insert(insertIndex, childModel);
            }
            else
            {
                _allItems.Add(childModel);
            }
        }
        /// <summary>
        /// Removes the item and its whole subtree even if it belongs to another parent.
        /// </summary>
        public override void Remove(object obj)
        {
            if(_allItems.Contains(obj))
                RemoveDeep(obj);
        }
        /// <summary>
        /// Depth-first: each item's descendants, found by its own key, are removed before the item
        /// itself.
        /// </summary>
        void RemoveDeep(params object[] objs)
        {
            foreach (object obj in objs)
            {
                ArrayList children = new ArrayList();
                foreach (object child in _allItems)
                    if (IsChild(obj, child))
                        children.Add(child);
                if (children.Count > 0)
                    RemoveDeep(children.ToArray());
                if(_allItems.Contains(obj))
                    _allItems.Remove(obj);
            }
        }
        /// <summary>
        /// An index at or beyond Count is ignored silently.
        /// </summary>
        public override void RemoveAt(int index)
        {
            if (Count > index)
                Remove(this[index]);
        }
        /// <summary>
        /// Position among this parent's children, matched with Equals.
        /// </summary>
        public override int IndexOf(object value)
        {
            int index = -1;
            foreach (object item in _allItems)
            {
                if (IsChild(_model, item))
                {
                    ++index;
                    if (item.Equals(value))
                        return index;
                }
            }
            return -1;
        }

        public override object this[int index]
        {
            get
            {
                // A negative index passes this check but matches nothing and reaches the throw
                // below.
                if (index >= Count)
                    throw new ArgumentOutOfRangeException();
                int i = -1;
                foreach (object item in _allItems)
                {
                    if (IsChild(_model, item))
                    {
                        ++i;
                        if (index == i)
                        { return item; }
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
            set
            {
                throw new NotSupportedException();//[]setter不支持
            }
        }
        #region Control很方便的helpers
        /// <summary>
        /// Null and empty-string values are treated alike, so a null parent key matches a child
        /// whose parent value is "".
        /// </summary>
        private bool IsChild(object parentModel, object childModel)
        {
            if (childModel == null)
                return false;
            PropertyInfo info = childModel.GetType().GetProperty(_parentField);
            object value = info.GetValue(childModel,null);
            object parentValue = GetKeyValue(parentModel);
            if (parentValue == null || (parentValue is string && string.IsNullOrEmpty(parentValue as string)))
            {
                if (value == null || (value is string && string.IsNullOrEmpty(value as string)))
                    return true;
                else
                    return false;
            }
            // Equals on boxed values also compares types, so keys of different numeric types do
            // not match.
            return parentValue.Equals(value);
        }

        private object SelfKeyValue
        {
            get
            {
                return GetKeyValue(_model);
            }
        }
 
        private object GetKeyValue(object model)
        {
            if (model == null)
                return null;
            PropertyInfo info = model.GetType().GetProperty(_keyField);
            object value = info.GetValue(model, null);
            return value;
        }
        /// <summary>
        /// Highest shared-list index among the items enumerated from this list, or -1 when there
        /// are none.
        /// </summary>
        private int LastIndexInContainer
        {
            get
            {
                int maxIndex = -1;                
                foreach (object child in this)
                {
                    int tmpIndex = _allItems.IndexOf(child);
                    if (maxIndex < tmpIndex)
                        maxIndex = tmpIndex;
                }
                return maxIndex;
            }
        }

        #endregion
        #region IValueChangeNotifier 成员

        /// <summary>
        /// Set and cleared through BeginPauseEvent and EndPauseEvent.
        /// </summary>
        public bool NotifyEnabled { get { return !pauseEvent; } }

        public event PropertyChangingHandler PropertyChanging;

        /// <summary>
        /// Only list change events are relayed; firing property events is unsupported.
        /// </summary>
        public void FirePropertyChanging(object sender, PropertyChangingArgs e)
        {
            throw new NotSupportedException();
        }

        public event PropertyChangedHandler MetadataPropertyChanged;

        public void FirePropertyChanged(object sender, PropertyChangedArgs e)
        {
            throw new NotSupportedException();
        }


        bool pauseEvent;
        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Replaced events are checked against the old value and all others against the new one.
        /// The loop counts children up to e.Index: with children at shared indexes 1, 4 and 7,
        /// index 4 maps to 1 and index 5 maps to 2.
        /// </summary>
        public void FireListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChanged == null)
                return;
            object item = e.ActionType == ActionType.Replaced ? e.OldValue : e.NewValue;
            if (item == null)
                return;
            if (!IsChild(_model, item))
                return;
            int insertIndex = -1, itemIndex;
            for (itemIndex = 0; itemIndex < _allItems.Count; itemIndex++)
            {
                if (IsChild(_model, _allItems[itemIndex]))
                {
                    ++insertIndex;
                    if (e.Index < itemIndex)
                    { break; }
                    if (e.Index == itemIndex)
                        break;
                }
            }
            // No child matched in the scan, so Count is used as the position.
            if (insertIndex == -1)
                insertIndex = Count;
            ListChangedEventArgs args = new ListChangedEventArgs(e.ActionType, insertIndex, e.OldValue, e.NewValue);
            ListChanged(this, args);
        }
        public event MapChangedEventHandler MapChanged;

        /// <summary>
        /// Map change events are not supported on this list.
        /// </summary>
        public void FireMapChanged(object sender, MapChangedEventArgs e)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
