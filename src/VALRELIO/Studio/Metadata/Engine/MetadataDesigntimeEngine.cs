/*
 * Keeps a case-insensitive map from full name to an entry holding the live root object, its file
 * path and earlier instances of the same name. The constructor fills the map through Load, and
 * reads fall back to the referenced engines when a name is not local. AddObject registers an
 * object in memory only, SaveObject writes its file and handles renames, and Refresh rebuilds the
 * map from disk. The Former lists let editors still holding a pre-refresh object save it into the
 * right entry. Each change raises its event only after the map has been updated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Engine.Storages;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Metadata.Engine
{
    /// <summary>
    /// 以解决方案文件夹为存储的设计时引擎: 文件夹(含子文件夹)下每个 .xml 文件存一个根元数据对象,
    /// 新对象存为 "全名.xml". 引用的引擎中的对象可读不可存.
    /// </summary>
    public class MetadataDesigntimeEngine : IMetadataDesigntimeEngine
    {
        /// <summary>
        /// Path stays null for an object that has been added but never saved; SaveObject then
        /// places its file directly under Folder.
        /// </summary>
        private class Entry
        {
            public IRootMetadataObject Object;
            public string FullName;
            public string Path;
            /// <summary>刷新前同名的对象(打开的编辑器可能仍持有它们), 保存它们时存入本项</summary>
            public List<IRootMetadataObject> Former = new List<IRootMetadataObject>();
        }

        /// <summary>
        /// Keys compare ignoring case, so "a.Order" and "A.ORDER" address the same entry.
        /// </summary>
        private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>(StringComparer.OrdinalIgnoreCase);
        private readonly IMetadataEngine[] _refEngines;

        public MetadataDesigntimeEngine(string folder, params IMetadataEngine[] refEngines)
        {
            // Storing the absolute path keeps later Path.Combine results and path comparisons
            // absolute.
            Folder = Path.GetFullPath(folder);
            // A null params array becomes empty, so the fallback loops in the read methods need no
            // null check.
            _refEngines = refEngines ?? new IMetadataEngine[0];
            // Indexer assignment lets two files with the same full name (ignoring case) coexist
            // without throwing; the one later in Load's path order wins.
            foreach (Entry entry in Load())
                _entries[entry.FullName] = entry;
        }

        /// <summary>
        /// 解决方案文件夹
        /// </summary>
        public string Folder { get; private set; }

        public event EventHandler AllMetadataRefreshed;
        public event MetadataAddedEventHandler MetadataAdded;
        public event MetadataEventHandler MetadataRefreshed;
        public event MetadataEventHandler MetadataRemoved;
        public event MetadataSavedEventHandler MetadataSaved;

        private List<Entry> Load()
        {
            var entries = new List<Entry>();
            // A missing folder gives an empty engine rather than an error.
            if (!Directory.Exists(Folder)) return entries;
            // Sorting the paths makes the load order, and so which duplicate wins, independent of
            // how the file system lists them.
            foreach (string path in Directory.GetFiles(Folder, "*.xml", SearchOption.AllDirectories).OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
            {
                IRootMetadataObject obj;
                try
                {
                    // The file name without extension is passed with the path, the same value
                    // SaveObject uses to name the file.
                    obj = MetadataSerializer.Instance.DeserializeFromFile(path, Path.GetFileNameWithoutExtension(path)) as IRootMetadataObject;
                }
                catch (Exception ex)
                {
                    // Any read failure aborts the whole load with the offending path in the
                    // message; during Refresh this happens before _entries is touched.
                    throw new InvalidDataException(string.Format("元数据文件 {0} 读取出错: {1}", path, ex.Message), ex);
                }
                // Files that deserialize to something other than a root metadata object are
                // skipped without notice.
                if (obj == null) continue;
                obj.Engine = this;
                entries.Add(new Entry { Object = obj, FullName = obj.FullName, Path = path });
            }
            return entries;
        }

        #region 读取

        public IRootMetadataObject GetObject(string fullName)
        {
            IRootMetadataObject obj = TryGetObject<IRootMetadataObject>(fullName);
            if (obj == null) throw new KeyNotFoundException(string.Format("元数据 [{0}] 不存在", fullName));
            return obj;
        }

        public T GetObject<T>(string fullName) where T : class
        {
            IRootMetadataObject obj = GetObject(fullName);
            T result = obj as T;
            if (result == null) throw new InvalidCastException(string.Format("元数据 [{0}] 不是 {1}", fullName, typeof(T).Name));
            return result;
        }

        public IRootMetadataObject TryGetObject(string fullName)
        {
            return TryGetObject<IRootMetadataObject>(fullName);
        }

        public T TryGetObject<T>(string fullName) where T : class
        {
            Entry entry;
            // A local hit is final. If the local object is not a T, the result is null and the
            // referenced engines are not asked. Otherwise the referenced engines are tried in
            // constructor order, and the first non-null result wins.
            if (fullName != null && _entries.TryGetValue(fullName, out entry)) return entry.Object as T;
            foreach (IMetadataEngine engine in _refEngines)
            {
                T obj = engine.TryGetObject<T>(fullName);
                if (obj != null) return obj;
            }
            return null;
        }

        public bool HasObject(string fullName)
        {
            return fullName != null && (_entries.ContainsKey(fullName) || _refEngines.Any(e => e.HasObject(fullName)));
        }

        public string[] GetFullNames(params RootObjectType[] objectTypes)
        {
            // Local and referenced names are merged into one case-insensitively sorted array.
            return AllObjects(objectTypes).Select(o => o.FullName).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        public void VisitObjects(MetadataVisitAction action, params RootObjectType[] objectTypes)
        {
            // The action sets cancel through its ref parameter to stop the walk after the current
            // object.
            bool cancel = false;
            foreach (IRootMetadataObject obj in AllObjects(objectTypes))
            {
                action(obj, ref cancel);
                if (cancel) break;
            }
        }

        /// <summary>
        /// 本引擎及引用引擎中给定类型的对象; 同名时本引擎优先
        /// </summary>
        private List<IRootMetadataObject> AllObjects(RootObjectType[] objectTypes)
        {
            // Local objects come first; a referenced object is added only if no local entry has
            // its name. A null or empty type array keeps every type. Passing Entity keeps only
            // objects whose ObjectType is Entity.
            var result = _entries.Values.Select(e => e.Object).ToList();
            foreach (IMetadataEngine engine in _refEngines)
                foreach (string name in engine.GetFullNames())
                    if (!_entries.ContainsKey(name)) result.Add(engine.GetObject(name));
            if (objectTypes != null && objectTypes.Length > 0)
                result = result.Where(o => objectTypes.Contains(o.ObjectType)).ToList();
            return result;
        }

        public IMultilingualField GetMetadataAlias(string fullName)
        {
            var obj = TryGetObject<IRootMetadataObject>(fullName);
            // A missing name yields null instead of the exception GetObject would throw.
            return obj == null ? null : obj.Alias;
        }

        public IMultilingualField GetMetadataDescription(string fullName)
        {
            var obj = TryGetObject<IRootMetadataObject>(fullName);
            return obj == null ? null : obj.Description;
        }

        public bool IsFromRefEngineOrRefAssembly(string fullName)
        {
            // A local object with the same name shadows the referenced one, so this returns false
            // and the local object can be saved.
            return fullName != null && !_entries.ContainsKey(fullName) && _refEngines.Any(e => e.HasObject(fullName));
        }

        #endregion

        #region 修改

        public void AddObject(IRootMetadataObject obj)
        {
            // The duplicate check uses the same case-insensitive comparer, so a name differing
            // only in case is rejected too.
            if (_entries.ContainsKey(obj.FullName))
                throw new ArgumentException(string.Format("元数据 [{0}] 已存在", obj.FullName));
            obj.Engine = this;
            // The entry has no Path, so nothing exists on disk until SaveObject; a Refresh before
            // that drops the object and raises MetadataRemoved for it.
            _entries.Add(obj.FullName, new Entry { Object = obj, FullName = obj.FullName });
            if (MetadataAdded != null) MetadataAdded(obj);
        }

        /// <summary>
        /// 写入对象的文件; 对象改名后文件随之改名, 未加入的对象先加入
        /// </summary>
        public void SaveObject(IRootMetadataObject obj)
        {
            // The check uses the object's current name, so an object whose name is held only by a
            // referenced engine is refused.
            if (IsFromRefEngineOrRefAssembly(obj.FullName))
                throw new InvalidOperationException(string.Format("元数据 [{0}] 来自引用, 不能保存", obj.FullName));
            // Finds the entry whose current object, or one of its pre-refresh instances, is obj.
            Entry entry = _entries.Values.FirstOrDefault(e => e.Object == obj || e.Former.Contains(obj));
            if (entry == null)
            {
                // An unknown object goes through AddObject, which throws if another entry already
                // has that name.
                AddObject(obj);
                entry = _entries[obj.FullName];
            }
            else if (entry.Object != obj)
            {
                // 刷新前的对象存入后成为引擎中的对象
                entry.Former.Remove(obj);
                // The displaced current instance joins Former so it can still be saved into this
                // entry later.
                entry.Former.Add(entry.Object);
                entry.Object = obj;
            }
            string path = entry.Path;
            // A differing name means the object was renamed since its entry was keyed. Say the
            // entry is "a.Order" at Folder/sub/a.Order.xml and the object is now "a.Item": the
            // entry is re-keyed to "a.Item".
            if (entry.FullName != obj.FullName)
            {
                // Renaming onto a name another entry holds throws before the map or any file is
                // changed.
                if (_entries.ContainsKey(obj.FullName))
                    throw new ArgumentException(string.Format("元数据 [{0}] 已存在", obj.FullName));
                _entries.Remove(entry.FullName);
                entry.FullName = obj.FullName;
                _entries.Add(entry.FullName, entry);
                // Clearing path forces a new file name built from the new full name.
                path = null;
            }
            if (path == null)
                path = Path.Combine(entry.Path == null ? Folder : Path.GetDirectoryName(entry.Path), obj.FullName + ".xml");
            // The new file is written before the old one is deleted, so a failed write leaves the
            // old file in place.
            MetadataSerializer.Instance.SerializeToFile(obj, obj.FullName, path);
            // The comparison ignores case so that the file just written is not deleted when the
            // two paths differ only in case.
            if (entry.Path != null && !string.Equals(entry.Path, path, StringComparison.OrdinalIgnoreCase))
                File.Delete(entry.Path);
            entry.Path = path;
            // Listeners receive the final path, which after a rename differs from the one stored
            // before this call.
            if (MetadataSaved != null) MetadataSaved(new MetadataStorageInfo(obj.FullName, obj.ObjectType, path));
        }

        /// <summary>
        /// 重新加载文件夹: 已有的对象发 MetadataRefreshed, 文件已无的发 MetadataRemoved,
        /// 新出现的发 MetadataAdded, 最后发 AllMetadataRefreshed. 未保存的新对象被丢弃;
        /// 已有对象刷新前的实例仍可保存(存入同一文件).
        /// </summary>
        public void Refresh()
        {
            // Loading first means a read failure throws while _entries still holds the previous
            // state.
            List<Entry> loaded = Load();
            // The snapshot keeps the case-insensitive comparer so old and new names match the same
            // way as in _entries.
            var old = new Dictionary<string, Entry>(_entries, StringComparer.OrdinalIgnoreCase);
            _entries.Clear();
            foreach (Entry entry in loaded)
                _entries[entry.FullName] = entry;
            // Removal covers names no longer on disk, including objects added but never saved.
            foreach (Entry entry in old.Values)
                if (!_entries.ContainsKey(entry.FullName) && MetadataRemoved != null) MetadataRemoved(entry.FullName);
            foreach (Entry entry in loaded)
            {
                Entry before;
                if (old.TryGetValue(entry.FullName, out before))
                {
                    // Carrying the old Former list forward keeps instances from several refreshes
                    // back saveable, not just the last one.
                    entry.Former.AddRange(before.Former);
                    entry.Former.Add(before.Object);
                    if (MetadataRefreshed != null) MetadataRefreshed(entry.FullName);
                }
                else if (MetadataAdded != null) MetadataAdded(entry.Object);
            }
            // Raised last, after every per-object event, so handlers see the complete new state.
            if (AllMetadataRefreshed != null) AllMetadataRefreshed(this, EventArgs.Empty);
        }

        #endregion
    }
}
