/*
 * Holds key/value strings as change-notifying items in an ordered list keyed by item Key, so the
 * same data works both as a collection and as a map. Positional edits (Insert, Remove) go through
 * the base list and raise ListChanged. Keyed edits (SetValue, RemoveByKey, Assign) change
 * InnerList directly and raise only MapChanged. Key lookups are case-sensitive and return the
 * first match.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model
{
    public interface IExtendDataItem
    {
        string Key { get; set; }
        string Value { get; set; }
    }

    /// <summary>
    /// 扩展数据项(键值对)
    /// </summary>
    public class ExtendDataItem : ValueChangeNotifier, IExtendDataItem
    {
        private string _key;
        private string _value;

        public string Key
        {
            get { return _key; }
            set { SetValue(ref _key, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }
    }

    /// <summary>
    /// 扩展数据: 既是项的集合, 也是键到值的映射
    /// </summary>
    public interface IExtendDataList : IEnumerable<IExtendDataItem>, IValueChangeNotifier, IOwnerAware
    {
        int Count { get; }
        void Insert(int index, IExtendDataItem item);
        bool Remove(IExtendDataItem item);
        string GetValue(string key);
        void SetValue(string key, string value);
        bool HasExtendData(string key);
        bool HasExtendData(string key, string value);
        void RemoveByKey(string key);
        void Assign(IExtendDataList extData);
    }

    /// <summary>
    /// 扩展数据集合. Insert/Remove 发出 ListChanged; SetValue/RemoveByKey 发出 MapChanged(Add/Delete, 键, 旧值, 新值).
    /// </summary>
    public class ExtendDataList : NotifierList<string, ExtendDataItem>, IExtendDataList
    {
        protected override string KeyOf(ExtendDataItem item)
        {
            // The map key is the item's own Key, not a metadata Name.
            return item == null ? null : item.Key;
        }

        public void Insert(int index, IExtendDataItem item)
        {
            InsertItem(index, item);
        }

        public bool Remove(IExtendDataItem item)
        {
            // Any other IExtendDataItem implementation becomes null here, so it is not found
            // unless a null entry was stored.
            return Remove(item as ExtendDataItem);
        }

        public string GetValue(string key)
        {
            var item = this[key];
            return item == null ? null : item.Value;
        }

        public void SetValue(string key, string value)
        {
            var item = this[key];
            string old = item == null ? null : item.Value;
            // A new key is appended and adopted with no ListChanged, and is then reported below as
            // MapChanged Add with a null old value. For example, SetValue("TriggerType", "Before")
            // on an empty list reports (Add, "TriggerType", null, "Before").
            if (item == null)
            {
                item = new ExtendDataItem { Key = key, Value = value };
                InnerList.Add(item);
                Adopt(item, null);
            }
            else if (old == value)
            {
                // Writing the same value again raises no event.
                return;
            }
            else
            {
                // The change is made between BeginPauseEvent and EndPauseEvent and reported once,
                // below, as Add with old and new values, such as "Before" to "After".
                item.BeginPauseEvent();
                item.Value = value;
                item.EndPauseEvent();
            }
            FireMapChanged(this, new MapChangedEventArgs(ActionType.Add, key, old, value));
        }

        public bool HasExtendData(string key)
        {
            return IndexOfKey(key) >= 0;
        }

        /// <summary>
        /// 是否有该键且值相同(不区分大小写)
        /// </summary>
        public bool HasExtendData(string key, string value)
        {
            // The key must match exactly, but the value does not: a stored "True" matches "true".
            return HasExtendData(key) && string.Equals(GetValue(key), value, System.StringComparison.OrdinalIgnoreCase);
        }

        public void RemoveByKey(string key)
        {
            int index = IndexOfKey(key);
            if (index < 0) return;
            var item = this[index];
            // The item is taken out of InnerList directly, so only the MapChanged Delete below
            // reports it, carrying the removed value.
            InnerList.RemoveAt(index);
            item.Owner = null;
            FireMapChanged(this, new MapChangedEventArgs(ActionType.Delete, key, item.Value, null));
        }

        /// <summary>
        /// 以另一扩展数据的全部键值替换本集合的内容
        /// </summary>
        public void Assign(IExtendDataList extData)
        {
            // Keys missing from the source are removed first. Each source pair is then set, so
            // kept keys are updated in place and new keys are appended in source order. With
            // {A:1,B:2} and a source {B:3,C:4}, this raises Delete A, Add B 2→3 and Add C null→4.
            // A null source empties the list, and for duplicate source keys the last value wins.
            var keys = extData == null ? new HashSet<string>() : new HashSet<string>(extData.Select(i => i.Key));
            // A snapshot is iterated because RemoveByKey changes InnerList.
            foreach (var item in Enumerable.ToArray<ExtendDataItem>(this))
                if (!keys.Contains(item.Key)) RemoveByKey(item.Key);
            if (extData != null)
                foreach (var item in extData.ToArray<IExtendDataItem>())
                    SetValue(item.Key, item.Value);
        }

        IEnumerator<IExtendDataItem> IEnumerable<IExtendDataItem>.GetEnumerator()
        {
            // Returns the snapshot-based typed enumerator, exposed as IEnumerable<IExtendDataItem>
            // through covariance.
            return GetEnumerator();
        }
    }
}
