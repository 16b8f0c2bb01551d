/*
 * Tracks edited metadata for a later save. Add keys each record by the changed object, or by the
 * owner when no object is given, and compares by reference. A repeat registration is merged into
 * the existing record instead of adding a second one.
 */
using System.Collections;
using System.Collections.Generic;

namespace VALRELIO.Studio.Common.Context
{
    /// <summary>
    /// 元数据的修改状态；调用方使用的各种写法指同一状态。
    /// </summary>
    public enum DirtyState
    {
        New,
        Add = New,
        Added = New,
        Insert = New,
        Inserted = New,
        Modified,
        Modify = Modified,
        Update = Modified,
        Deleted,
        Delete = Deleted
    }

    /// <summary>
    /// 一条修改记录：Owner 为被编辑的根元数据，Object 为新增、修改或删除的元数据（可为空，表示 Owner 本身被修改）。
    /// </summary>
    public class DirtyObject
    {
        public object Owner { get; internal set; }

        public object Object { get; internal set; }

        public DirtyState State { get; internal set; }
    }

    /// <summary>
    /// 编辑过程中被修改的元数据，由宿主保存时通过元数据引擎写回。同一对象多次登记时合并状态。
    /// </summary>
    public class DirtyObjects : IEnumerable<DirtyObject>
    {
        private readonly List<DirtyObject> _items = new List<DirtyObject>();

        public void Add(object owner, object obj, DirtyState state = DirtyState.Modified)
        {
            object target = obj ?? owner;
            // Records are matched with the same object-or-owner rule, so registering an owner
            // alone and then with obj equal to that owner hits the same record.
            DirtyObject item = _items.Find(d => ReferenceEquals(d.Object ?? d.Owner, target));
            if (item == null)
            {
                _items.Add(new DirtyObject { Owner = owner, Object = obj, State = state });
                return;
            }
            if (item.State == DirtyState.New && state == DirtyState.Deleted)
                _items.Remove(item);       //新增后又删除，无需保存
            else if (item.State == DirtyState.Deleted && state == DirtyState.New)
                item.State = DirtyState.Modified;
            else if (item.State != DirtyState.New)
                item.State = state;
        }

        public void Clear()
        {
            _items.Clear();
        }

        public IEnumerator<DirtyObject> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
