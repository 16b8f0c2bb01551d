/*
 * Reads and writes object graphs as XML by reflection. Write names the root element after the
 * object's type and recurses through WriteValue, which emits simple text, culture-tagged values,
 * Item elements, or one element per property. Read reverses this through ReadValue, which resolves
 * the type attribute, creates the object or fills an existing one, and matches child elements to
 * properties by name. Both sides share the property list from Properties and the rule that a type
 * attribute appears only when the runtime type differs from the expected one. Resolved type names
 * are cached across calls.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.Engine.Serialization
{
    /// <summary>
    /// 以反射读写对象的 XML 格式: 元素名为属性名, 复杂对象带 type 特性(类型全名), 空值带 null="true",
    /// 集合项为 Item 元素, 多语言值为 Value 元素(culture 特性). 写出公共可读写属性以及只读的集合、
    /// 多语言和扩展数据属性(读入时就地填充); 带 XmlIgnore 的属性和对其他根对象的引用不写出.
    /// </summary>
    internal static class XmlObjectFormatter
    {
        /// <summary>
        /// Shared across threads. A name that cannot be resolved throws inside GetOrAdd, so it is
        /// never cached.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Type> Types = new ConcurrentDictionary<string, Type>();

        /// <summary>
        /// 接口的默认实现; 值为默认实现时不写 type 特性
        /// </summary>
        private static readonly Dictionary<Type, Type> Defaults = new Dictionary<Type, Type>
        {
            { typeof(IMultilingualField), typeof(MultilingualField) },
            { typeof(IExtendDataList), typeof(ExtendDataList) }
        };

        /// <summary>
        /// obj must not be null, since its type names the root element. Generic arity and array
        /// brackets are stripped; for example, List`1 becomes List and Foo[] becomes Foo. The root
        /// is written with no declared type, so it always carries a type attribute.
        /// </summary>
        public static XmlDocument Write(object obj)
        {
            var document = new XmlDocument();
            string name = obj.GetType().Name;
            int tick = name.IndexOf('`');
            document.AppendChild(WriteValue(document, tick < 0 ? name.TrimEnd('[', ']') : name.Substring(0, tick), obj, null, true));
            return document;
        }

        public static object Read(XmlDocument document)
        {
            // The root is read with object as its declared type, so its real type comes only from
            // its type attribute; without that attribute a plain object is created.
            return ReadValue(document.DocumentElement, typeof(object), null);
        }

        #region 写

        /// <summary>
        /// declaredType is the property or item type the reader will expect. The type attribute is
        /// written only when the value's type differs from it after interfaces are mapped to their
        /// default implementations. For example, an IMultilingualField property holding a
        /// MultilingualField gets no type attribute, but one holding any other implementation does.
        /// </summary>
        private static XmlElement WriteValue(XmlDocument document, string name, object value, Type declaredType, bool root = false)
        {
            XmlElement element = document.CreateElement(name);
            if (value == null)
            {
                element.SetAttribute("null", "true");
                return element;
            }
            Type type = value.GetType();
            if (type != DefaultType(declaredType) || (root && !IsSimple(type)))
                element.SetAttribute("type", type.FullName);
            if (IsSimple(type))
            {
                // Invariant-culture conversion keeps numbers and dates readable the same way on
                // any machine locale.
                element.InnerText = TypeDescriptor.GetConverter(type).ConvertToInvariantString(value);
            }
            else if (value is IMultilingualField)
            {
                // This test comes before the IEnumerable one, so a multilingual field is always
                // written as Value elements tagged with the culture name.
                foreach (var pair in ((IMultilingualField)value).Values)
                {
                    XmlElement item = document.CreateElement("Value");
                    item.SetAttribute("culture", pair.Key.Name);
                    item.InnerText = pair.Value;
                    element.AppendChild(item);
                }
            }
            else if (value is IEnumerable)
            {
                // Strings are simple and never reach this branch. Each Item is declared with the
                // list's item type, so items of exactly that type carry no type attribute;
                // non-generic lists use object, so every item in them gets one.
                Type itemType = ItemType(type);
                foreach (object item in (IEnumerable)value)
                    element.AppendChild(WriteValue(document, "Item", item, itemType));
            }
            else
            {
                foreach (PropertyInfo property in Properties(type))
                {
                    object propertyValue = property.GetValue(value, null);
                    // References to other root objects and to the engine are skipped, so only
                    // owned content is written. A null property value is not skipped; it is
                    // written with null="true".
                    if (propertyValue is IRootMetadataObject || propertyValue is IMetadataEngine) continue;
                    element.AppendChild(WriteValue(document, property.Name, propertyValue, property.PropertyType));
                }
            }
            return element;
        }

        #endregion

        #region 读

        /// <summary>
        /// existing is a read-only property's current value, to be filled in place. When it is null
        /// a new instance is created, using a non-public parameterless constructor if needed.
        /// </summary>
        private static object ReadValue(XmlElement element, Type declaredType, object existing)
        {
            // null="true" takes priority over everything else, so a null element never creates an
            // object.
            if (element.GetAttribute("null") == "true") return null;
            Type type = element.HasAttribute("type") ? ResolveType(element.GetAttribute("type")) : DefaultType(declaredType);
            if (IsSimple(type))
                return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(element.InnerText);
            var children = element.ChildNodes.OfType<XmlElement>().ToList();
            // Arrays cannot be filled in place, so a new array is built at the child element
            // count.
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), children.Count);
                for (int i = 0; i < children.Count; i++)
                    array.SetValue(ReadValue(children[i], type.GetElementType(), null), i);
                return array;
            }
            object obj = existing ?? Activator.CreateInstance(type, true);
            if (obj is IMultilingualField)
            {
                var values = ((IMultilingualField)obj).Values;
                // Multilingual fields and lists are cleared before filling, so reading into an
                // existing instance replaces its content rather than appending to it.
                values.Clear();
                foreach (XmlElement child in children)
                    values[CultureInfo.GetCultureInfo(child.GetAttribute("culture"))] = child.InnerText;
            }
            else if (obj is IList)
            {
                IList list = (IList)obj;
                list.Clear();
                Type itemType = ItemType(type);
                foreach (XmlElement child in children)
                    list.Add(ReadValue(child, itemType, null));
            }
            else
            {
                // Elements with no matching serializable property are ignored, and properties with
                // no element keep the value they already had.
                var properties = Properties(type).ToDictionary(p => p.Name);
                foreach (XmlElement child in children)
                {
                    PropertyInfo property;
                    if (!properties.TryGetValue(child.Name, out property)) continue;
                    // Settable properties receive a freshly read value. Read-only ones are filled
                    // through their current instance, so the instance the owner already holds and
                    // adopted is kept.
                    if (IsSettable(property))
                        property.SetValue(obj, ReadValue(child, property.PropertyType, null), null);
                    else
                        ReadValue(child, property.PropertyType, property.GetValue(obj, null));
                }
            }
            return obj;
        }

        private static Type ResolveType(string name)
        {
            // Type.GetType is tried first; it finds assembly-qualified names and types in the
            // calling assembly and the core library. Next, every assembly already loaded is
            // scanned. If both fail, a TypeLoadException is thrown, so a type from an assembly not
            // yet loaded is not found.
            return Types.GetOrAdd(name, n => Type.GetType(n)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("找不到类型 " + n));
        }

        #endregion

        /// <summary>
        /// Maps an interface to its default implementation, for example IMultilingualField to
        /// MultilingualField; any other type, and null, pass through unchanged.
        /// </summary>
        private static Type DefaultType(Type declaredType)
        {
            Type type;
            return declaredType != null && Defaults.TryGetValue(declaredType, out type) ? type : declaredType;
        }

        private static bool IsSimple(Type type)
        {
            // Nullable wrappers count as their underlying type, so int? is treated as simple.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(TimeSpan);
        }

        private static Type ItemType(Type type)
        {
            if (type.IsArray) return type.GetElementType();
            // The type itself is included so that a declared IList<T> interface is recognized as
            // well; the first IList<> found supplies the item type.
            Type list = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            return list != null ? list.GetGenericArguments()[0] : typeof(object);
        }

        /// <summary>
        /// Only a public setter counts, so a property with a private setter is treated as read-only
        /// here.
        /// </summary>
        private static bool IsSettable(PropertyInfo property)
        {
            return property.GetSetMethod() != null;
        }

        /// <summary>
        /// 可读写的属性, 或只读的集合、多语言字段、扩展数据
        /// </summary>
        private static bool IsSerializable(PropertyInfo property)
        {
            // Excludes indexers, properties without a public getter, and properties marked
            // XmlIgnore, including when the attribute is inherited.
            if (property.GetIndexParameters().Length > 0 || property.GetGetMethod() == null
                || property.IsDefined(typeof(XmlIgnoreAttribute), true))
                return false;
            Type type = property.PropertyType;
            return IsSettable(property) || typeof(IList).IsAssignableFrom(type)
                || typeof(IMultilingualField).IsAssignableFrom(type) || typeof(IExtendDataList).IsAssignableFrom(type);
        }

        private static IEnumerable<PropertyInfo> Properties(Type type)
        {
            // Only one of any properties sharing a name is kept. Base-class properties come before
            // derived ones, and the sort is stable, so within one class the reflection order is
            // kept. Write and read both use this same list.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(IsSerializable)
                .GroupBy(p => p.Name).Select(g => g.First()).OrderBy(p => Depth(p.DeclaringType));
        }

        private static int Depth(Type type)
        {
            int depth = 0;
            // Counts the class chain including the type itself; for example, a class derived
            // directly from object has depth 2.
            for (; type != null; type = type.BaseType) depth++;
            return depth;
        }
    }
}
