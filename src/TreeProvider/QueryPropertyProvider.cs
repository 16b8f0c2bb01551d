/*
 * Shows the properties of a query entity. The property that is the key of its underlying entity is
 * marked with the "Primary" image. GetImageKey hands that test to IsPrimaryKeyProperty, which is
 * static and internal, so it needs no provider instance. Parents that are not query entities have
 * no children.
 */
using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    public class QueryPropertyProvider : AbstractTreeProvider
    {
        public override string GetImageKey(Object element)
        {

            if (element is IQueryPropertyInfo)
            {
                IQueryPropertyInfo prop = (IQueryPropertyInfo)element;
                if (IsPrimaryKeyProperty(prop))
                {
                    return "Primary";
                }
                else
                {
                    return "QueryProperty";
                }
            }
            else if (element is IPropertyInfo)
            {
                return "Property";
            }
            else
            {
                return "";
            }
        }
        public override IList GetChildren(Object parent)
        {

            if (parent is IQueryEntityInfo)
            {
                return ((IQueryEntityInfo)parent).Properties;
            }
            else
            {
                return new Object[] { };
            }
        }

        /// <summary>
        /// Returns true only when the property's Entity has a key whose PropertyName equals the
        /// property's Name. A missing entity, a missing key, or any exception thrown while reading
        /// them gives false.
        /// </summary>
        internal static bool IsPrimaryKeyProperty(IQueryPropertyInfo property)
        {
            try
            {
                IEntityInfo entity = property.Entity;
                if (entity == null || entity.EntityKey == null)
                {
                    return false;
                }
                else
                {
                    if (entity.EntityKey.PropertyName == property.Name)
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
