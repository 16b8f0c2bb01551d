/*
 * Builds a toolbar tree. A view's Toolbar supplies the categories, and each category supplies its
 * items, ordered by ComponentOrderHelper. A parent that is already an IList is returned as is.
 * Item image keys follow the item's component type, and several types share one key.
 */
using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Editor.Page;


namespace VALRELIO.Studio.Controls.TreeProvider
{
    /// <summary>
    /// <see cref="ITreeProvider"/> that is used to populate a TreeView
    /// with toolbar categories and items defined in a view.
    /// </summary>
    public class ToolBarItemProvider : VALRELIO.Studio.Controls.Common.Tree.AbstractTreeProvider
    {
        /// <summary>
        /// Return name of image to be used to visualize given node.
        /// </summary>
        /// <param name="element">Node that needs to be visualized.</param>
        /// <returns>Name of the image that can be found in Images collection.</returns>
        public override string GetImageKey(Object element)
        {
            // Categories are tested first, and items after that.
            if (element is IToolbarCategoryInfo)
            {
                return "Category";
            }
            else if (element is ToolbarItemInfo)
            {
                // Some component types share a key: BUTTON and IMAGE_BUTTON both give "Button",
                // and ENUM_FIELD and ENUM_MULTISEL_FIELD both give "EnumField".
                ComponentType t = ((ToolbarItemInfo)element).Type;
                switch (t)
                {
                    case ComponentType.BUTTON:
                    case ComponentType.IMAGE_BUTTON:
                        return "Button";
                    case ComponentType.STATIC_TEXT:
                        return "Text";
                    case ComponentType.SEPARATOR:
                        return "Separator";
                    case ComponentType.FILL:
                        return "Fill";
                    case ComponentType.SPACER:
                        return "Spacer";

                    case ComponentType.TEXT_FIELD:
                        return "TextField";
                    case ComponentType.NUMBER_FIELD:
                        return "NumberField";
                    case ComponentType.DATE_FIELD:
                        return "DateField";
                    case ComponentType.ENUM_FIELD:
                    case ComponentType.ENUM_MULTISEL_FIELD:
                        return "EnumField";
                    case ComponentType.LOOKUP_FIELD:
                        return "LookupField";
                    case ComponentType.COMBOBOX:
                        return "ComboBox";
                    case ComponentType.CHECKBOX_FIELD:
                        return "checkbox";
                    // Component types with no mapping fall through to the empty key below.
                    default:
                        break;
                }
            }
            return "";
        }

        public override IList GetChildren(object parent)
        {
            if (parent is BaseView)
            {//Custom View
                BaseView customView = parent as BaseView;
                MetadataList<IToolbarCategoryInfo> toolBarItems = null;
                if (customView != null)
                {
                    toolBarItems = customView.Toolbar;
                }
                // The view's Toolbar list is returned as it is held, so if it is null the result
                // is null.
                return toolBarItems;
            }
            else if (parent is IList)
            {//Already Active children.
                return parent as IList;
            }
            else if (parent is IToolbarCategoryInfo) {
                IToolbarCategoryInfo category = parent as IToolbarCategoryInfo;
                // The category's own Items list is reordered on every expansion, and then that
                // list is returned.
                ComponentOrderHelper.OrderItems(category.Items);
                return category.Items;
            }
            // Any other parent yields null here, not an empty list.
            return null;
        }

    }
}
