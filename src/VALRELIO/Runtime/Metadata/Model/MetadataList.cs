/*
 * Provides the notifying, ownership-managing collections used for metadata members. MetadataList
 * keeps items in InnerList, adopts or releases them on every change and raises ListChanged with
 * position, old value and new value. NoKeyNotifierList adds typed IList access. NotifierList adds
 * lookup by key, by default the item's Name, which also gives the ["key"] path segments that
 * MetadataPath resolves. Each list is created with its owner and the member name under which the
 * owner exposes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 元数据集合
    /// </summary>
    public interface IMetadataList : IList, IOwnerAware, IValueChangeNotifier
    {
        bool ContainsKey(string key);
    }

    /// <summary>
    /// 元数据集合基类: 增删改项时发出 ListChanged(Add/Delete/Replaced, 位置, 旧值, 新值), 并使项归属本集合.
    /// </summary>
    public abstract class MetadataList : ValueChangeNotifier, IMetadataList
    {
        /// <summary>
        /// Untyped storage shared by all subclasses; writing to it directly skips events and
        /// ownership changes.
        /// </summary>
        protected readonly List<object> InnerList = new List<object>();

        protected MetadataList()
        {
        }

        protected MetadataList(IOwnerAware owner, string memberName)
        {
            Owner = owner;
            MemberName = memberName;
        }

        public int Count
        {
            get { return InnerList.Count; }
        }

        public void Clear()
        {
            // Removing from the end means each Delete event reports the index the item actually
            // had.
            while (InnerList.Count > 0)
                RemoveItemAt(InnerList.Count - 1);
        }

        public virtual bool ContainsKey(string key)
        {
            return IndexOfKeyString(key) >= 0;
        }

        /// <summary>
        /// 项的键, 无键集合返回 null
        /// </summary>
        protected virtual string GetKey(object item)
        {
            return null;
        }

        protected int IndexOfKeyString(string key)
        {
            // A null key never matches, even items that have no key.
            for (int i = 0; i < InnerList.Count; i++)
                if (key != null && key == GetKey(InnerList[i])) return i;
            return -1;
        }

        /// <summary>
        /// Gives MetadataPath key lookup without making IndexOfKeyString public.
        /// </summary>
        internal int IndexOfKeyPath(string key)
        {
            return IndexOfKeyString(key);
        }

        /// <summary>
        /// 项在本集合中的路径段: 有键为 ["键"], 否则为 [位置]
        /// </summary>
        internal string GetItemPath(object item)
        {
            string key = GetKey(item);
            // A keyed item gives ["Name"] and an unkeyed one its position, such as [2], so one
            // segment can be appended to the owner's path.
            return key != null ? "[\"" + key + "\"]" : "[" + InnerList.IndexOf(item) + "]";
        }

        protected virtual void InsertItem(int index, object item)
        {
            InnerList.Insert(index, item);
            Adopt(item, null);
            FireListChanged(this, new ListChangedEventArgs(ActionType.Add, index, null, item));
        }

        protected virtual void RemoveItemAt(int index)
        {
            object item = InnerList[index];
            InnerList.RemoveAt(index);
            Release(item);
            FireListChanged(this, new ListChangedEventArgs(ActionType.Delete, index, item, null));
        }

        protected virtual void SetItem(int index, object item)
        {
            object old = InnerList[index];
            // Putting the same instance back is a no-op with no event. Otherwise the old item is
            // released before the new one is adopted.
            if (ReferenceEquals(old, item)) return;
            InnerList[index] = item;
            Release(old);
            Adopt(item, null);
            FireListChanged(this, new ListChangedEventArgs(ActionType.Replaced, index, old, item));
        }

        private void Release(object item)
        {
            var aware = item as IOwnerAware;
            // Ownership is cleared only if it still points at this list, so an item already moved
            // elsewhere keeps its new owner.
            if (aware != null && aware.Owner == this) aware.Owner = null;
        }

        #region IList

        object IList.this[int index]
        {
            get { return InnerList[index]; }
            set { SetItem(index, value); }
        }

        int IList.Add(object value)
        {
            InsertItem(InnerList.Count, value);
            // The item was appended, so its index is the new count minus one.
            return InnerList.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return InnerList.Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return InnerList.IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            InsertItem(index, value);
        }

        void IList.Remove(object value)
        {
            int index = InnerList.IndexOf(value);
            if (index >= 0) RemoveItemAt(index);
        }

        void IList.RemoveAt(int index)
        {
            RemoveItemAt(index);
        }

        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        object ICollection.SyncRoot { get { return InnerList; } }
        bool ICollection.IsSynchronized { get { return false; } }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)InnerList).CopyTo(array, index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return InnerList.GetEnumerator();
        }

        #endregion
    }

    /// <summary>
    /// 无键的类型化元数据集合
    /// </summary>
    public class NoKeyNotifierList<T> : MetadataList, IList<T>
    {
        public NoKeyNotifierList()
        {
        }

        public NoKeyNotifierList(IOwnerAware owner, string memberName)
            : base(owner, memberName)
        {
        }

        public T this[int index]
        {
            get { return (T)InnerList[index]; }
            set { SetItem(index, value); }
        }

        public void Add(T item)
        {
            InsertItem(InnerList.Count, item);
        }

        public void Insert(int index, T item)
        {
            InsertItem(index, item);
        }

        public bool Remove(T item)
        {
            int index = InnerList.IndexOf(item);
            if (index < 0) return false;
            RemoveItemAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            RemoveItemAt(index);
        }

        public int IndexOf(T item)
        {
            return InnerList.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return InnerList.Contains(item);
        }

        public T[] ToArray()
        {
            T[] array = new T[InnerList.Count];
            CopyTo(array, 0);
            return array;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < InnerList.Count; i++)
                array[arrayIndex + i] = (T)InnerList[i];
        }

        bool ICollection<T>.IsReadOnly { get { return false; } }

        public IEnumerator<T> GetEnumerator()
        {
            // The loop runs over a copy of the items, so the list may be changed while it is being
            // enumerated.
            foreach (object item in InnerList.ToArray())
                yield return (T)item;
        }
    }

    /// <summary>
    /// 按键存取的元数据集合, 默认键为项的名称
    /// </summary>
    public class NotifierList<K, T> : NoKeyNotifierList<T>
    {
        public NotifierList()
        {
        }

        public NotifierList(IOwnerAware owner, string memberName)
            : base(owner, memberName)
        {
        }

        protected virtual K KeyOf(T item)
        {
            var metadata = item as IMetadataObject;
            object name = metadata == null ? null : metadata.Name;
            // Items that are not metadata objects, or whose name is not a K, get default(K) as
            // their key.
            return name is K ? (K)name : default(K);
        }

        protected override string GetKey(object item)
        {
            K key = KeyOf((T)item);
            // Keys are converted to strings for path segments and string lookups.
            return key == null ? null : key.ToString();
        }

        public int IndexOfKey(K key)
        {
            for (int i = 0; i < InnerList.Count; i++)
                if (Equals(KeyOf((T)InnerList[i]), key)) return i;
            return -1;
        }

        /// <summary>
        /// 按键取项, 没有时为默认值
        /// </summary>
        public T this[K key]
        {
            get
            {
                int index = IndexOfKey(key);
                // A missing key gives default(T), which is null for reference item types, rather
                // than an exception.
                return index < 0 ? default(T) : this[index];
            }
        }
    }

    /// <summary>
    /// 以名称为键的元数据集合
    /// </summary>
    public class MetadataList<T> : NotifierList<string, T>
    {
        public MetadataList()
        {
        }

        public MetadataList(IOwnerAware owner, string memberName)
            : base(owner, memberName)
        {
        }
    }
}
