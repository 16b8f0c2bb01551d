/*
 * Supplies a tree view with icon keys and child lists for a page's data context. The page at the
 * root yields its data-context list, and each data item yields one list combining its fields and
 * nested items. A field that points to a data item expands the same way, through that item. Icon
 * keys depend on the element's type and on field flags.
 */
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    class DataItemProvider : AbstractTreeProvider
    {
        public override string GetImageKey(object element)
        {
            if (element is IDataItem)
            {
              // A data item owned by a metadata list shows as "entity", and any other data item
              // shows as "prop".
              if(((IDataItem)element).Owner is IMetadataList)
                    return "entity";
               else 
                   return "prop";
            }
            else if (element is DataFieldInfo)
            {
                DataFieldInfo fieldInfo = (DataFieldInfo)element;
                // The checks run in order, so a primary key wins over the other flags: a
                // primary-key custom field gets "key".
                if (fieldInfo.PrimaryKey)
                {
                    return "key";
                }
                else if (fieldInfo.IsCustomField)
                {
                    return "usesrField";
                }
                else if (fieldInfo.IsLinkProperty)
                {
                    // A link whose data item has at least one field gets "linkCollect". A null or
                    // field-less data item falls back to "link".
                    if (fieldInfo.DataItem != null && fieldInfo.DataItem.Fields.Count > 0)
                        return "linkCollect";
                    else 
                     return "link";
                }
                return "prop";
            }
            // Any other element type gets "prop".
            return "prop";
        }

        public override System.Collections.IList GetChildren(object parent)
        {
            if (parent is IPageInfo)
            {
                return ((IPageInfo)parent).DataContext;
            }
            else if (parent is IDataItem)
            {
                IDataItem dataItem = (IDataItem)parent;                                                            
                // Merges two collections into one list, mapping IDataFieldInfo to the fields and
                // IDataItem to the nested items.
                ComponentList list = new ComponentList(
                    new ComponentList.TypeListMapping
                    {
                        ItemType = typeof(IDataFieldInfo),
                        ItemContainer = dataItem.Fields
                    },
                    new ComponentList.TypeListMapping
                    {
                        ItemType = typeof(IDataItem),
                        ItemContainer = dataItem.Items
                    });
                return list;
            }
            else if (parent is DataFieldInfo)
            {
                DataFieldInfo fieldInfo = (DataFieldInfo)parent;
                if (fieldInfo.DataItem != null)
                {
                    ComponentList list = new ComponentList(
                        new ComponentList.TypeListMapping
                        {
                            ItemType = typeof(IDataFieldInfo),
                            ItemContainer = fieldInfo.DataItem.Fields
                        },
                        new ComponentList.TypeListMapping
                        {
                            ItemType = typeof(IDataItem),
                            ItemContainer = fieldInfo.DataItem.Items
                        });
                    return list;
                }
            }
            // Other element types, and fields without a data item, get null instead of a child
            // list.
            return null;
        }

      
    }
}
