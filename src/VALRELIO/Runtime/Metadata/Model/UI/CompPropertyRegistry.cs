/*
 * Keeps, for each component type, the declared properties and their defaults, and hands out the
 * starting value of a named property.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 各组件类型在属性配置(CompProperties.xml)中声明的属性及默认值
    /// </summary>
    public static class CompPropertyRegistry
    {
        public static readonly Dictionary<ComponentType, IList<ComponentPropertyInfo>> PropertyRegisted = new Dictionary<ComponentType, IList<ComponentPropertyInfo>>();

        /// <summary>
        /// 新属性的初值: 配置的默认值(多语言字段取其副本), 未配置时为 null
        /// </summary>
        public static object NewValue(ComponentType type, string name)
        {
            IList<ComponentPropertyInfo> props;
            // Names are matched with string ==, so matching is exact and case-sensitive. If the
            // type has no entry or no property has that name, the method returns null.
            var prop = PropertyRegisted.TryGetValue(type, out props) ? props.FirstOrDefault(p => p.Name == name) : null;
            var field = prop == null ? null : prop.DefaultValue as MultilingualField;
            if (field == null) return prop == null ? null : prop.DefaultValue;
            // A multilingual default is copied through Assign so each new component gets its own
            // instance. Any other default is returned as the stored object itself.
            var copy = new MultilingualField();
            copy.Assign(field);
            return copy;
        }
    }
}
