/*
 * Declares the contract for looking up root metadata objects by full name, together with the
 * visitor and event handler shapes it uses. Lookups come in a throwing form and a null-returning
 * form. Enumeration takes an optional list of root object types. Events report a full refresh, and
 * additions, refreshes, removals and saves of single objects.
 */
using System;
using VALRELIO.Runtime.Metadata.Engine.Storages;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.Engine
{
    /// <summary>
    /// 访问元数据对象; 置 cancel 为 true 结束访问
    /// </summary>
    public delegate void MetadataVisitAction(IRootMetadataObject obj, ref bool cancel);
    /// <summary>
    /// The added handler receives the object itself, while refresh and remove handlers receive only
    /// its full name.
    /// </summary>
    public delegate void MetadataAddedEventHandler(IRootMetadataObject metadata);
    public delegate void MetadataEventHandler(string fullName);
    /// <summary>
    /// Save handlers receive the storage info, which carries the full name, root object type and
    /// file path of the saved object.
    /// </summary>
    public delegate void MetadataSavedEventHandler(MetadataStorageInfo storageInfo);

    /// <summary>
    /// 元数据引擎: 按全名存取根元数据对象
    /// </summary>
    public interface IMetadataEngine
    {
        /// <summary>取对象, 没有时抛出异常</summary>
        IRootMetadataObject GetObject(string fullName);
        T GetObject<T>(string fullName) where T : class;
        /// <summary>取对象, 没有时为 null</summary>
        IRootMetadataObject TryGetObject(string fullName);
        /// <summary>取对象, 没有或类型不符时为 null</summary>
        T TryGetObject<T>(string fullName) where T : class;
        bool HasObject(string fullName);
        /// <summary>给定类型(不给时为全部类型)的对象全名</summary>
        string[] GetFullNames(params RootObjectType[] objectTypes);
        void VisitObjects(MetadataVisitAction action, params RootObjectType[] objectTypes);
        IMultilingualField GetMetadataAlias(string fullName);
        IMultilingualField GetMetadataDescription(string fullName);
        /// <summary>对象是否来自引用的引擎(而非本引擎)</summary>
        bool IsFromRefEngineOrRefAssembly(string fullName);

        event EventHandler AllMetadataRefreshed;
        event MetadataAddedEventHandler MetadataAdded;
        event MetadataEventHandler MetadataRefreshed;
        event MetadataEventHandler MetadataRemoved;
        event MetadataSavedEventHandler MetadataSaved;
    }
}
