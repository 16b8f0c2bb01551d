/*
 * Exposes one configured property to a PropertyGrid and stores its value in the component's
 * Properties list of IComponentPropertyInfo entries rather than in a CLR field. Get, set and reset
 * each look up the entry by name and add an empty one if it is missing, so even reading a value
 * adds an entry. Type, converter and editor are resolved from the configured names on each access.
 * The static En switch makes every instance show its raw name.
 */
using System;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public class XmlPropertyDescriptor : PropertyDescriptor
    {

        private PropGridPropertyDescritor property;

        public static bool En { get; set;}

        public XmlPropertyDescriptor(PropGridPropertyDescritor propertyDes)
            : base(propertyDes.Name, new Attribute[0])
        {
            property = propertyDes;
        }

        #region PropertyDescriptor 成员

        public override bool CanResetValue(object component)
        {
               return true;
        }

        public override Type ComponentType
        {
            get
            {
                return typeof(PropertyGridObject);
            }
        }

        /// <summary>
        /// The component argument must be an IBaseComponent, as PropertyGridObject.GetPropertyOwner
        /// supplies. A missing entry is created here before its Value is returned.
        /// </summary>
        public override object GetValue(object component)
        {
            IComponentPropertyInfo propInfo= ((IBaseComponent)component).GetProperty(this.Name);
            if(propInfo == null)
            {
               propInfo=new ComponentPropertyInfo ();
               propInfo.Name =this.Name ;
               ((IBaseComponent)component).Properties .Add (propInfo);
            }
              return propInfo.Value;
        }

        public override bool IsReadOnly
        {
            get { return property.ReadOnly; }
        }

        public override Type PropertyType
        {
            // The type is resolved again on every read. An unknown or empty configured type throws
            // from GetPropType.
            get { return DynamicPropertyManager.GetPropType(property.Type); }
        }

        public override void ResetValue(object component)
        {
            IComponentPropertyInfo propInfo = ((IBaseComponent)component).GetProperty(Name);
            if (propInfo == null )
            {
                propInfo = new ComponentPropertyInfo();
                propInfo.Name = Name;
                ((IBaseComponent)component).Properties.Add(propInfo);
            }
            // Reset writes the configured default, which is null when none is configured.
            // CanResetValue returns true for every property.
            propInfo.Value= property.DefaultValue;
        }

        public override void SetValue(object component, object value)
        {
            IComponentPropertyInfo propInfo = ((IBaseComponent)component).GetProperty(Name);
            if (propInfo == null)
            {
                propInfo = new ComponentPropertyInfo();
                propInfo.Name = Name;
                ((IBaseComponent)component).Properties.Add(propInfo);
            }
            propInfo.Value= value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Returning false tells the grid that no value differs from its default, so no value
            // is shown in bold.
            return false;
        }

        public override string Description
        {
            get
            {
                return property.Description ?? string.Empty;
            }
        }

        public override string Category
        {
            get
            {
                return property.Category ?? string.Empty;
            }
        }

        public override string DisplayName
        {
            get
            {
                if (En)
                {
                   return property.Name;
                }
                // Without a configured displayName, the name is shown.
                return property.DisplayName ?? property.Name;
            }
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
        }

        public override TypeConverter Converter
        {
            get
            {
                if (!string.IsNullOrEmpty(property.TypeConverter))
                {
                    // Type.GetType needs an assembly-qualified name unless the converter lives in
                    // the calling assembly or the core library. A new converter is created on
                    // every read.
                    Type converterType = Type.GetType(property.TypeConverter);
                    TypeConverter converter = (TypeConverter)Activator.CreateInstance(converterType);
                    return converter;
                }

                TypeConverter defaultConverter = base.Converter;
                return defaultConverter;
            }
        }

        public override object GetEditor(Type editorBaseType)
        {
            if (!string.IsNullOrEmpty(property.Editor))
            {
                Type editorType = Type.GetType(property.Editor);
                object editor = null;
                if (!string.IsNullOrEmpty(property.EditorParam))
                {
                    // With editorParam set, the editor type needs a constructor that takes one
                    // string. editorBaseType is not consulted for a configured editor.
                    editor = Activator.CreateInstance(editorType, new object[] { property.EditorParam });
                }
                else
                {
                    editor = Activator.CreateInstance(editorType);
                }
                return editor;
            }
            object defaultEditor = base.GetEditor(editorBaseType);
            return defaultEditor;
        }

        #endregion
    }
}
