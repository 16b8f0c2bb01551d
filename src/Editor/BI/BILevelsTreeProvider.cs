/*
 * Supplies a tree with a dimension's levels as the children of the dimension node, using the list
 * captured at construction. Labels use the alias, falling back to the name.
 */
using System.Collections;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public class BILevelsTreeProvider : AbstractTreeProvider
    {
        private MetadataList<ILevelInfo> _levelInfos;
        public BILevelsTreeProvider(IDimInfo dimInfo)
        {
            if (dimInfo != null)
            {
                _levelInfos = dimInfo.LevelInfos;
            }
        }

        /// <summary>
        /// Level objects get the base image key. Any other element, including the dimension root,
        /// gets "level".
        /// </summary>
        public override string GetImageKey(object nodeElement)
        {
            if (nodeElement is ILevelInfo)
            {
                return base.GetImageKey(nodeElement);
            }
            return "level";
        }

        /// <summary>
        /// Empty aliases fall back to Name; Name and Alias are reported as the label's source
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
        /// Returns the captured levels for any dimension node and an empty array otherwise, so
        /// levels have no children.
        /// </summary>
        public override IList GetChildren(object parentElement)
        {
            if (parentElement is IDimInfo)
            {
                return this._levelInfos;
            }
            return new object[0];
        }
    }
}
