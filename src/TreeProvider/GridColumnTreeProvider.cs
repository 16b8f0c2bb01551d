/*
 * Shows the columns of a grid view as tree nodes, every one with the "Column" image. Each column
 * is labelled as Name(Alias), so a column Amount with alias Total reads "Amount(Total)". Children
 * are the grid's Columns, ordered by ComponentOrderHelper before they are returned.
 */
using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    internal class GridColumnTreeProvider : AbstractTreeProvider
    {
        public override string GetImageKey(object element)
        {
            return "Column";
        }
        public override string GetLabel(Object element, out string[] refProperties)
        {
            if (element is IGridColumnInfo)
            {
                // Names the two properties that the label is built from.
                refProperties = new String[] { "Name", "Alias" };
                IGridColumnInfo column = (IGridColumnInfo)element;
                return column.Name + '(' + column.Alias.ToString() + ')';
            }
            else
            {
                return base.GetLabel(element, out refProperties);
            }

        }
        public override IList GetChildren(Object parent)
        {
            MetadataList<IGridColumnInfo> list = null;
            if (parent is IGridViewInfo) {
                list = ((IGridViewInfo)parent).Columns;
                ComponentOrderHelper.OrderItems(list);
            }
            
            // Any parent that is not a grid view gets null here, not an empty list.
            return list;
        }
    }
}
