/*
 * Maps a page's view hierarchy to tree nodes. A page gets the fixed label "Views", and each kind
 * of view gets its own image key. Children come from the Views list of a page or of a container
 * view. An object array given as the parent is returned unchanged as the child list. Any other
 * element has no children.
 */
using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Runtime.Metadata.Model.UI.TreeGridView;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;

namespace VALRELIO.Studio.Controls.TreeProvider
{
	/// <summary>
	/// <see cref="ITreeProvider"/> that is used to populate PageView's TreeView
	/// with UI elements defined in PageInfo.
	/// </summary>
	public class PageViewProvider : Common.Tree.AbstractTreeProvider
	{
		public override string GetLabel(object element, out string[] refProperties)
		{
			// A page's label is fixed text tied to no property, so no properties are listed for
			// it. The base call below sets its own list for every other element.
			refProperties = new string[0];
			if (element is IPageInfo)
			{
				return "Views";
			}
			else
			{
				return base.GetLabel(element, out refProperties);
			}

		}



        /// <summary>
        /// The type checks run in order and the first match wins. An element that matches more than
        /// one of these types gets the earliest key.
        /// </summary>
        public override string GetImageKey(Object element)
        {
            if (element is IPageInfo)
            {
                return "Page";
            }
            else if (element is ToolbarViewInfo)
            {
                return "ToolBarView";
            }
            else if (element is IQueryViewInfo)
            {
                return "QueryView";
            }
            else if (element is IEntityViewInfo)
            {
                return "EntityView";
            }
            else if (element is IGridViewInfo)
            {
                return "GridView";
            }
            else if (element is ITabViewInfo)
            {
                return "TabView";
            }
            else if (element is ITreeViewInfo)
            {
                return "TreeView";
            }
            else if (element is ITreeGridViewInfo)
            {
                return "TreeGridView";
            }
            else if (element is CustomViewInfo)
            {
                return "CustomView";
            }
            else if (element is IContainerViewInfo)
            {
                // This is checked after the specific view types, so a view that matched one of
                // those earlier keeps that key.
                return "Container";
            }
            else if (element is IWindowViewInfo)
            {
                return "WindowView";
            }
            else
            {
                return "";
            }
        }
        public override IList GetChildren(Object parent) {

            if (parent is Object[])
            {
                return (Object[])parent;
            }
            else if (parent is IPageInfo)
            {
                return ((IPageInfo)parent).Views;
            }
            else if (parent is IContainerViewInfo)
            {
                return ((IContainerViewInfo)parent).Views;
            }
            else
            {
                // Views that are not containers, and any other objects, show as leaves.
                return new Object[] { };
            }
        }
	}
}
