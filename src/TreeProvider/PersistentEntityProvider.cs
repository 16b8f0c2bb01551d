/*
 * Lists a persistent entity's properties beneath it. The property named by the entity's key gets
 * its own image. The constructor passes the studio context on to the base provider. An object
 * array given as the parent is returned as the children as it stands.
 */
using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    public class PersistentEntityProvider : Common.Tree.AbstractTreeProvider
	{
		public PersistentEntityProvider(StudioContext context) : base(context)
		{
		}
        public override IList GetChildren(Object parent)
        {
            if (parent is Object[])
            {
                return (Object[])parent;

            }
            else if (parent is IPersistentEntityInfo)
            {
                return ((IPersistentEntityInfo)parent).Properties;
            }
            else
            {
                return new Object[] { };
            }
        }
        public override string GetImageKey(Object element)
        {
            if (element is IPersistentEntityInfo)
            {
                return "Entity";
            }
            else if (element is IPersistentPropertyInfo)
            {
                // The key test compares names: if the entity key's PropertyName is "Id" and this
                // property's Name is "Id", the result is "EntityKey". A property with no Entity,
                // or an entity with no key, gets "PersistentProperty".
                IPersistentPropertyInfo p = (IPersistentPropertyInfo)element;
                if (p.Entity != null)
                {
                    IEntityKeyInfo key = p.Entity.EntityKey;
                    if (key != null && key.PropertyName == p.Name)
                    {
                        return "EntityKey";
                    }
                }
                return "PersistentProperty";
            }
            else if (element is ILinkPropertyInfo)
            {
                return "LinkProperty";
            }
            else if (element is IPropertyInfo)
            {
                return "NormalProperty";
            }
            else
            {
                return "";
            }
        }
    }
}
