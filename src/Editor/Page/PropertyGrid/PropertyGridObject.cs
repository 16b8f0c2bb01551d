/*
 * Adapts an IBaseComponent to ICustomTypeDescriptor so a PropertyGrid can show it with properties
 * taken from the XML configuration instead of reflection. Every query except the two name methods
 * is forwarded to the ExtensionMethods for the wrapped component.
 */
using System;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public class PropertyGridObject : ICustomTypeDescriptor
    {
        private IBaseComponent _component;

        public PropertyGridObject(IBaseComponent baseComponent)
        {
            this._component = baseComponent;
        }

        #region ICustomTypeDescriptor 成员

        public AttributeCollection GetAttributes()
        {
            return _component.GetAttributes();
        }

        /// <summary>
        /// Class and component names report the wrapper's own type name, not the wrapped
        /// component's.
        /// </summary>
        public string GetClassName()
        {
            return this.GetType().FullName;
        }

        public string GetComponentName()
        {
            return this.GetType().FullName;
        }

        public TypeConverter GetConverter()
        {
             return this._component.GetConverter();
        }

        public EventDescriptor GetDefaultEvent()
        {
            return _component.GetDefaultEvent();
        }

        public PropertyDescriptor GetDefaultProperty()
        {
           return _component.GetDefaultProperty();
        }

        public object GetEditor(Type editorBaseType)
        {

            object editorObject= _component.GetEditor(editorBaseType);

            return editorObject;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return _component.GetEvents(attributes);
        }

        public EventDescriptorCollection GetEvents()
        {
            return _component.GetEvents();
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
           return _component.GetProperties (attributes);
        }

        /// <summary>
        /// Returns null when the component's type has no single configured match.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return _component.GetProperties();
        }

        /// <summary>
        /// Returning the wrapped component rather than this wrapper lets XmlPropertyDescriptor cast
        /// the owner it receives to IBaseComponent when reading and writing values.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return _component;
        }

        #endregion
    }
}
