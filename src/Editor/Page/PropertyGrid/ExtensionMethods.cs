using System;
using System.ComponentModel;
using System.Linq;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    /// <summary>
    /// Backs PropertyGridObject: no attributes, events, editor or defaults; only properties come
    /// from the XML configuration.
    /// </summary>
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

        public static PropertyDescriptorCollection GetProperties(this IBaseComponent component, Attribute[] attributes)
        {

            return GetProperties(component);
        }

        /// <summary>
        /// Returns null if there is no descriptor, or more than one, whose CompType matches the
        /// component's Type.
        /// </summary>
        public static PropertyDescriptorCollection GetProperties(this IBaseComponent component)
        {
            int num = DynamicPropertyManager.ComponentDescrip.Values.Count(c => c.CompType == component.Type.ToString());

            if(num == 1)
            {
                ComponentDescriptor comp = DynamicPropertyManager.ComponentDescrip.Values.Single(c => c.CompType == component.Type.ToString());
                PropertyDescriptorCollection props = DynamicPropertyManager.GetProperties(comp);
                return props;
            }

            return null;

        }
    }
}
