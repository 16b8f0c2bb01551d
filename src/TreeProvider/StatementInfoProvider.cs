using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model.NamedSql;

namespace VALRELIO.Studio.Controls.TreeProvider
{

    /// <summary>
    /// Tree provider listing the statements of a named SQL definition, with an icon per statement
    /// kind.
    /// </summary>
    internal class StatementInfoProvider : Common.Tree.AbstractTreeProvider
    {
        /// <summary>
        /// Return name of image to be used to visualize given node.
        /// </summary>
        /// <param name="element">Node that needs to be visualized.</param>
        /// <returns>Name of the image that can be found in Images collection.</returns>
        public override string GetImageKey(Object element)
        {
            if (element is InsertStatementInfo)
            {
                return "Insert";
            }
            else if (element is DeleteStatementInfo)
            {
                return "Delete";

            }
            else if (element is UpdateStatementInfo)
            {
                return "Update";
            }
            else if (element is SelectStatementInfo)
            {
                return "Select";

            }
            else
            {
                // Other statement kinds get no image.
                return string.Empty;
            }

        }
        /// <summary>
        /// Parent is expected to be a named SQL definition.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns>list of statements to show</returns>
        public override IList GetChildren(Object parent)
        {
            // Statements come only from a named SQL definition; anything else, including null,
            // yields an empty list.
            if (parent != null && parent is INamedSqlInfo)
            {
                INamedSqlInfo namedSql = (INamedSqlInfo)parent;
                return namedSql.Statements;
            }
            return new Object[] { };

        }

    }
}
