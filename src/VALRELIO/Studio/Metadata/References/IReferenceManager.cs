/*
 * Finds string references between root metadata objects by reflection. GetRoots collects every
 * root the engine visits. GetValues walks one root's object graph through public instance
 * properties, recording each non-null string with a public setter and descending into child
 * objects and their collections, but never into another root. IsReference counts a value as a
 * reference when it equals a full name or starts with it plus a dot, ignoring case.
 * SearchInflucences combines these to list the other roots that hold such a value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Metadata.References
{
    /// <summary>
    /// 引用了某元数据的元数据
    /// </summary>
    public class MetadataInfluence
    {
        public MetadataInfluence(string metadataName, RootObjectType metadataType)
        {
            MetadataName = metadataName;
            MetadataType = metadataType;
        }

        public string MetadataName { get; private set; }

        public RootObjectType MetadataType { get; private set; }
    }

    /// <summary>
    /// 元数据之间的引用：元数据以全名（命名空间.名称）引用其他根元数据，以成员名引用其成员。
    /// </summary>
    public interface IReferenceManager
    {
        IMetadataDesigntimeEngine Engine { get; }

        /// <summary>
        /// 搜索引用了指定全名元数据的所有根元数据（不含其本身）
        /// </summary>
        MetadataInfluence[] SearchInflucences(string fullName);
    }

    /// <summary>
    /// 元数据中一个可写的字符串值
    /// </summary>
    internal class MetadataValue
    {
        public IRootMetadataObject Root;
        /// <summary>
        /// The object on which Property is read and later set.
        /// </summary>
        public object Owner;
        public PropertyInfo Property;
        public string Value;
        /// <summary>值所在对象的祖先对象（含自身），用于判断是否在某对象之下</summary>
        public object[] Path;

        /// <summary>
        /// When the owner is not IOwnerAware, MetadataPath.Combine receives null as the parent
        /// part.
        /// </summary>
        public string ObjectPath
        {
            get
            {
                IOwnerAware aware = Owner as IOwnerAware;
                return MetadataPath.Combine(aware == null ? null : aware.ObjectPath, Property.Name);
            }
        }
    }

    public static class ReferenceManagerExtensions
    {
        extension(IMetadataDesigntimeEngine engine)
        {
            /// <summary>
            /// 引擎中元数据之间的引用
            /// </summary>
            public IReferenceManager RefManager
            {
                // Each read creates a new manager with no cache, so every search walks the engine
                // again.
                get { return new ReferenceManager(engine); }
            }
        }
    }

    public class ReferenceManager : IReferenceManager
    {
        /// <summary>
        /// Properties with these names are never read by Collect, so neither their strings nor the
        /// objects they lead to are collected. Because Namespace is listed, a namespace value never
        /// becomes a MetadataValue.
        /// </summary>
        private static readonly HashSet<string> _skipProperties = new HashSet<string> { "Owner", "MemberName", "Parent", "Engine", "ObjectPath", "FullName", "Namespace", "NameSpace", "SysVersion" };

        public ReferenceManager(IMetadataDesigntimeEngine engine)
        {
            Engine = engine;
        }

        public IMetadataDesigntimeEngine Engine { get; private set; }

        public MetadataInfluence[] SearchInflucences(string fullName)
        {
            // The named root is left out even if it refers to itself, and the name comparison
            // ignores case, like IsReference.
            return GetRoots().Where(root => !string.Equals(root.FullName, fullName, StringComparison.OrdinalIgnoreCase)
                                            && GetValues(root).Any(v => IsReference(v.Value, fullName)))
                             .Select(root => new MetadataInfluence(root.FullName, root.ObjectType)).ToArray();
        }

        internal static bool IsReference(string value, string fullName)
        {
            // Example: for "a.b.Order", both "A.B.ORDER" and "a.b.Order.Code" match, while
            // "a.b.OrderLine" and null do not.
            return value != null && (string.Equals(value, fullName, StringComparison.OrdinalIgnoreCase)
                                     || value.StartsWith(fullName + ".", StringComparison.OrdinalIgnoreCase));
        }

        internal IEnumerable<IRootMetadataObject> GetRoots()
        {
            return GetRoots(Engine);
        }

        internal static IEnumerable<IRootMetadataObject> GetRoots(IMetadataDesigntimeEngine engine)
        {
            List<IRootMetadataObject> roots = new List<IRootMetadataObject>();
            // The callback never sets cancel, so every root is collected.
            engine.VisitObjects((IRootMetadataObject obj, ref bool cancel) => roots.Add(obj));
            return roots;
        }

        /// <summary>
        /// 列出根元数据及其下级对象中所有可写的字符串属性值，不进入其他根元数据。
        /// </summary>
        internal static List<MetadataValue> GetValues(IRootMetadataObject root)
        {
            List<MetadataValue> values = new List<MetadataValue>();
            Collect(root, root, new List<object>(), new HashSet<object>(), values);
            return values;
        }

        private static void Collect(IRootMetadataObject root, object node, List<object> path, HashSet<object> visited, List<MetadataValue> values)
        {
            // The visited set spans the whole walk, so an object reached twice, or through a
            // cycle, is listed once, under the path of its first visit.
            if (!visited.Add(node)) return;
            // path is a single shared stack: the node is pushed here and popped at the end, and
            // each MetadataValue stores a copy of it.
            path.Add(node);
            foreach (PropertyInfo prop in node.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers cannot be read without arguments, so they are skipped.
                if (prop.GetIndexParameters().Length > 0 || _skipProperties.Contains(prop.Name)) continue;
                object value;
                // A getter that throws leaves only that property out.
                try { value = prop.GetValue(node, null); }
                catch (Exception) { continue; }
                if (value == null) continue;

                if (value is string)
                {
                    if (prop.GetSetMethod() != null)
                        values.Add(new MetadataValue { Root = root, Owner = node, Property = prop, Value = (string)value, Path = path.ToArray() });
                }
                else
                {
                    // Collections are enumerated for child items. A value that is also a child
                    // object is visited as well, by the check below.
                    if (value is IEnumerable && !(value is IRootMetadataObject))
                    {
                        foreach (object item in (IEnumerable)value)
                        {
                            if (item != null && IsChild(item)) Collect(root, item, path, visited, values);
                        }
                    }
                    if (IsChild(value)) Collect(root, value, path, visited, values);
                }
            }
            path.RemoveAt(path.Count - 1);
        }

        private static bool IsChild(object value)
        {
            // Roots are excluded so that the walk stays inside one root.
            return (value is IMetadataObject || value is IOwnerAware) && !(value is IRootMetadataObject);
        }
    }
}
