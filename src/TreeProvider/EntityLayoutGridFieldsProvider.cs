/*
 * Supplies a tree's fonts and children for the fields of an entity category. Fields whose IsInGrid
 * is true are drawn in the given font, and all other fields in a bold copy of it. A category's
 * children are its Fields list, ordered by ComponentOrderHelper and then returned; any other
 * parent yields an empty array.
 */
using System;
using System.Collections.Generic;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor.Page;
using System.Drawing;
using System.Collections;


namespace VALRELIO.Studio.Controls.TreeProvider
{
    public class EntityLayoutGridFieldsProvider : EntityFieldsProvider
    {
        private Font font;
        public EntityLayoutGridFieldsProvider(Font _font)
        {
            font = _font;
        }
        public override Font GetFont(Object nodeElement)
        {
            if (nodeElement is IFormFieldInfo)
            {
                if(((IFormFieldInfo)nodeElement).IsInGrid)
                {
                    return font;
                }
                else
                {
                    // A new bold Font is built on every call for a field that is not in the grid.
                    return new Font(font, FontStyle.Bold);
                }
            }
            return font;
        }
        public override IList GetChildren(object parent)
        {
            if (parent is IEntityCategoryInfo)
            {
                MetadataList<FormFieldInfo> children = ((IEntityCategoryInfo)parent).Fields;
                // The return value of the sort call is not used, so the ordering is applied to the
                // list the category holds, and that same list is returned.
                ComponentOrderHelper.OrderItems(children);
                return children;
            }
            else
            {
                return new object[0];
            }
        }
    }
}
