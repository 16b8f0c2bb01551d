using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model.NamedSql;


namespace VALRELIO.Studio.Controls.TreeProvider
{
    /// <summary>
    /// Tree provider listing the result maps of a named SQL definition, with the result map icon.
    /// </summary>
    internal class ResultMapProvider : Common.Tree.AbstractTreeProvider
    {
        /// <summary>
        /// Return name of image to be used to visualize given node.
        /// </summary>
        /// <param name="element">Node that needs to be visualized.</param>
        /// <returns>Name of the image that can be found in Images collection.</returns>
        public override string GetImageKey(Object element)
        {
            if (element is IResultMapInfo)
            {
                return "ResultMap";
            }
            else
            {
                return string.Empty;
            }

        }

        public override IList GetChildren(Object parent)
        {
            if (parent is INamedSqlInfo)
            {
                return ((INamedSqlInfo)parent).ResultMaps;
            }
            return new Object[] { };
        }
    }
}
