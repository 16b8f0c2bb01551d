/*
 * Extension methods give IBaseComponent the same members as ICustomTypeDescriptor so
 * PropertyGridObject can forward to them. Attributes, events, the default event, the default
 * property and the editor are all empty or null. Properties come from the configuration loaded by
 * DynamicPropertyManager.
 */
using System;
using System.ComponentModel;
using System.Linq;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public static class ExtensionMethods
    {
        public static AttributeCollection GetAttributes(this IBaseComponent component)
        {
              return  AttributeCollection.Empty;
        }

        public static TypeConverter GetConverter(this IBaseComponent component)
        {
             return  TypeDescriptor.GetConverter(component);
        }

        public static EventDescriptor GetDefaultEvent(this IBaseComponent component)
        {
            return null;
        }

        public static PropertyDescriptor GetDefaultProperty(this IBaseComponent component)
        {
            return null;
        }

        public static object GetEditor(this IBaseComponent component, Type editorBaseType)
        {
            return null;
        }

        public static EventDescriptorCollection GetEvents(this IBaseComponent component, Attribute[] attributes)
        {
            return GetEvents(component);
        }

        public static EventDescriptorCollection GetEvents(this IBaseComponent component)
        {
            return EventDescriptorCollection.Empty;
        }

        /// <summary>
        /// The attribute filter is not applied. The unfiltered configured set is returned.
        /// </summary>
        public static PropertyDescriptorCollection GetProperties(this IBaseComponent component, Attribute[] attributes)
        {

            return GetProperties(component);
        }

        public static PropertyDescriptorCollection GetProperties(this IBaseComponent component)
        {
            // 类型按枚举值比较: 有别名的类型(Button/ToolButton)ToString 得到的未必是配置中的名字
            Func<ComponentDescriptor, bool> match = c => Enum.TryParse(c.CompType, out ComponentType t) && t == component.Type;
            // The component type must match exactly one configured component. Example: if two
            // CompType names parse to the same enum value, num is 2 and the method returns null.
            // It also returns null when nothing matches or the configuration is not loaded.
            int num = DynamicPropertyManager.ComponentDescrip.Values.Count(match);

            if(num == 1)
            {
                ComponentDescriptor comp = DynamicPropertyManager.ComponentDescrip.Values.Single(match);
                PropertyDescriptorCollection props = DynamicPropertyManager.GetProperties(comp);
                return props;
            }

            return null;

        }
    }
}
