/*
 * Expandable converter that reports no sub-property support, yet GetProperties can still return a
 * component's configured properties.
 */
using System;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public class XmlTypeConverter : ExpandableObjectConverter
    {
       

        #region TypeConverter 成员



        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return false; 
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Component values get their configured descriptors, or null when no single
            // configuration matches. Other values use the base reflection-based list.
            if(value is IBaseComponent)
            {
                return ((IBaseComponent)value).GetProperties();
            }
                return base.GetProperties(context, value, attributes);
        }

        #endregion
    }
}
