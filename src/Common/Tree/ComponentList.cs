/*
 * Presents several typed lists as one concatenated ArrayList, in the order the mappings were
 * given. Each operation finds the first mapping whose item type accepts the value, works on that
 * mapping's list, and translates positions with PreCount, the total size of all earlier lists. The
 * ArrayList's own storage is not used; Count and the indexer read the underlying lists each time.
 * Change events from underlying lists that implement IValueChangeNotifier are re-raised here, with
 * list indexes shifted into the combined range. BeginPauseEvent and EndPauseEvent toggle the
 * NotifyEnabled flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// 组合一种或多种集合类型
    /// </summary>
    internal class ComponentList : ArrayList, IValueChangeNotifier
    {
        /// <summary>
        /// Pairs an item type with the list that stores items of that type; values are routed by an
        /// IsInstanceOfType check, so when types overlap the earlier mapping wins.
        /// </summary>
        internal struct TypeListMapping
        {
            public Type ItemType;
            public IList ItemContainer;
        }

        private List<TypeListMapping> _typeListMappings;

        private bool pauseEvent;

        public void BeginPauseEvent()
        {
            pauseEvent = true;
        }

        public void EndPauseEvent()
        {
            pauseEvent = false;
        }

        public ComponentList(params TypeListMapping[] mappings)
        {
            _typeListMappings = new List<TypeListMapping>();
            _typeListMappings.AddRange(mappings);

            // Only containers that implement IValueChangeNotifier are forwarded; plain ILists
            // change without events here.
            foreach (TypeListMapping mapping in mappings)
            {
                if (mapping.ItemContainer is IValueChangeNotifier)
                {
                    ((IValueChangeNotifier)mapping.ItemContainer).ListChanged += new ListChangedEventHandler(FireListChanged);
                    ((IValueChangeNotifier)mapping.ItemContainer).PropertyChanging += new PropertyChangingHandler(FirePropertyChanging);
                    ((IValueChangeNotifier)mapping.ItemContainer).MetadataPropertyChanged += new PropertyChangedHandler(FirePropertyChanged);
                    ((IValueChangeNotifier)mapping.ItemContainer).MapChanged += new MapChangedEventHandler(FireMapChanged);
                }
            }
        }

        public override int Add(object value)
        {
            foreach (TypeListMapping mapping /*里面有list*/ in _typeListMappings)
            {
                if (mapping.ItemType.IsInstanceOfType(value))//只能添加当前集合类型元素
                {
                    int index_preCount = PreCount(mapping.ItemContainer);//找到预先有多少个元素
                    // Example: with lists of sizes 3 and 2, adding to the second list lands at its
                    // local index 2 and returns 5.
                    return mapping.ItemContainer.Add(value) + index_preCount;//返回此元素在整个集合的中位置
                }
            }
            // A value whose type matches no mapping is rejected with ArgumentException.
            throw new ArgumentException("The value understand!" + value);
        }

        public override void AddRange(ICollection c)
        {
            throw new NotSupportedException();
        }

        #region Clear
        public override void Clear()
        {
            foreach (TypeListMapping typeListMapping /*里面有List*/ in _typeListMappings)
            {
                typeListMapping.ItemContainer.Clear();
            }
        } 
        #endregion

        public override object Clone()
        {
            return this;
        }

        public override bool Contains(object item)
        {
            foreach (TypeListMapping mapping in _typeListMappings)
            {
                if (mapping.ItemType.IsInstanceOfType(item))
                {
                    // Only the first matching mapping is searched, so later lists of a compatible
                    // type are not checked.
                    return mapping.ItemContainer.Contains(item);
                }
            }
            return false;
        }

        public override int Count
        {
            #region 返回集合中有元素个数
            get
            {
                int count = 0;
                foreach (TypeListMapping mapping in _typeListMappings)//计算所有集合加起来的个数
                {
                    count += mapping.ItemContainer.Count;
                }

                return count;
            }
            #endregion
        }

        #region  Insert
        public override void Insert(int index, object value)
        {
            foreach (TypeListMapping mapping in _typeListMappings)
            {
                if (mapping.ItemType.IsInstanceOfType(value))//判断当前插入的类型是否是当前集合包含的类型
                {
                    int index_preCount = PreCount(mapping.ItemContainer);//找到之前有多少元素
                    // Example: with earlier lists totalling 3 items, combined index 4 becomes
                    // local index 1; a local index out of range, including one that falls in
                    // another list, appends to this list instead.
                    index = index - index_preCount;
                    if (index < mapping.ItemContainer.Count && index > -1)
                    {
                        mapping.ItemContainer.Insert(index, value);
                    }
                    else
                    {
                        mapping.ItemContainer.Add(value);
                    }
                    
                    // A value matching no mapping leaves every list unchanged.
                    break;
                }
            }
        } 
        #endregion

        public override void Remove(object obj)
        {
            foreach (TypeListMapping mapping in _typeListMappings)
            {
                if (mapping.ItemType.IsInstanceOfType(obj))
                {
                    mapping.ItemContainer.Remove(obj);
                    break;
                }
            }
        }

        public override int IndexOf(object value)
        {
            foreach (TypeListMapping mapping in _typeListMappings)
            {
                if (mapping.ItemType.IsInstanceOfType(value))
                {
                    int indexInList = mapping.ItemContainer.IndexOf(value);
                    if (indexInList == -1)
                    {
                        // A value matched by type but absent from its list yields -1 without
                        // checking later mappings.
                        break;
                    }
                    int index_preCount = PreCount(mapping.ItemContainer);

                    return indexInList + index_preCount;
                }
            }
            return -1;
        }

        public override object this[int index]
        {
            get
            {
                // Each read copies all underlying lists into a temporary ArrayList, so indexing
                // costs time proportional to the total count.
                ArrayList allItemList = new ArrayList();//复制生成一个新的ArrayList
                foreach (TypeListMapping mapping in _typeListMappings)
                {
                    allItemList.AddRange(mapping.ItemContainer);
                }
                if (allItemList.Count > index)
                {
                    return allItemList[index];
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
            set
            {
                // Items cannot be replaced by index; Remove and Insert change contents instead.
                throw new NotSupportedException();
            }
        }

        #region IValueChangeNotifier Member
        public bool NotifyEnabled
        {
            get
            {
                // Pausing only changes this flag; the Fire methods below still raise events, and
                // it is left to listeners to check NotifyEnabled.
                return !pauseEvent;
            }
        }

        public event PropertyChangingHandler PropertyChanging;
        public void FirePropertyChanging(object sender, PropertyChangingArgs e)
        {
            if (PropertyChanging != null)
                PropertyChanging(sender, e);
        }

        public event PropertyChangedHandler MetadataPropertyChanged;
        public void FirePropertyChanged(object sender, PropertyChangedArgs e)
        {
            if (MetadataPropertyChanged != null)
                MetadataPropertyChanged(sender, e);
        }

        public event ListChangedEventHandler ListChanged;
        public void FireListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChanged != null)
            {
                for (int i = 0; i < _typeListMappings.Count; i++)
                {
                    if (_typeListMappings[i].ItemContainer == sender)
                    {
                        // Events with a negative index are dropped rather than forwarded.
                        if (e.Index < 0)
                        {
                            break;
                        }

                        int preCount = PreCount((IList)sender);
                        // Example: an item added at index 1 of the second list, after a first list
                        // of 4 items, is reported at index 5 with this object as sender.
                        int index = preCount + e.Index;
                        ListChangedEventArgs j = new ListChangedEventArgs(e.ActionType, index, e.OldValue, e.NewValue);
                        ListChanged(this, j);
                        return;
                    }
                }
            }
        }

        public event MapChangedEventHandler MapChanged;
        public void FireMapChanged(object sender, MapChangedEventArgs e)
        {
            if (MapChanged != null)
            {
                // Map changes keep the original sender, while list changes are re-sent from this
                // object.
                MapChanged(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Sums the counts of the mappings before the given list, which is found by reference; a
        /// list not in the mappings gives 0.
        /// </summary>
        private int PreCount(IList baseList)
        {
            int count = 0;
            for (int i = 0; i < _typeListMappings.Count; i++)
            {
                if (_typeListMappings[i].ItemContainer == baseList)
                {
                    for (int j = i - 1; j >= 0; j--)
                    {
                        count += _typeListMappings[j].ItemContainer.Count;
                    }
                    break;
                }
            }

            return count;
        }
    }
}
