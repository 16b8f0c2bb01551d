/*
 * Supplies a tree with a theme's measure groups as the children of the theme node, using the list
 * captured at construction. Group nodes use the "Measures" icon, and labels show the alias or else
 * the name.
 */
using System.Collections;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public class BIMeasureGroupTreeProvider : AbstractTreeProvider
    {
        private MetadataList<IGroupInfo> _groups;
        public BIMeasureGroupTreeProvider(IThemeInfo themeInfo)
        {
            if (themeInfo != null)
            {
                _groups = themeInfo.Groups;
            }
        }

        /// <summary>
        /// Only group nodes get "Measures"; every other element defers to the base key.
        /// </summary>
        public override string GetImageKey(object nodeElement)
        {
            if (nodeElement is IGroupInfo)
            {
                return "Measures";
            }
            return base.GetImageKey(nodeElement);
        }

        /// <summary>
        /// Empty aliases fall back to Name, and Name and Alias are reported as the label's source
        /// properties.
        /// </summary>
        public override string GetLabel(object nodeElement, out string[] refProperties)
        {
            if (nodeElement is IMetadataObject)
            {
                refProperties = new string[] { "Name", "Alias" };
                IMetadataObject item = nodeElement as IMetadataObject;
                if (item == null)
                {
                    return base.GetLabel(nodeElement, out refProperties);
                }
                string result = item.Alias.ToString();
                if (string.IsNullOrEmpty(result))
                {
                    result = item.Name;
                }
                return result;
            }
            return base.GetLabel(nodeElement, out refProperties);
        }

        /// <summary>
        /// Any theme node receives the captured groups, and other nodes get an empty array. A
        /// provider built with a null theme returns null here.
        /// </summary>
        public override IList GetChildren(object parentElement)
        {
            if (parentElement is IThemeInfo)
            {
                return this._groups;
            }
            return new object[0];
        }
    }
}
