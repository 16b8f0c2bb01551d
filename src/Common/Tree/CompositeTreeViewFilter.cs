/*
 * Combines tree view filters with a logical AND: a node is accepted only if every added filter
 * accepts it, checking stops at the first rejection, and an empty composite accepts every node.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public class CompositeTreeViewFilter : ITreeViewFilter
    {
        private List<ITreeViewFilter> _filters = new List<ITreeViewFilter>();

        #region ITreeViewFilter Members

        public bool Accept(object parentNodeModel, object currentNodeModel)
        {
            foreach (ITreeViewFilter item in _filters)
            {
                if (!item.Accept(parentNodeModel, currentNodeModel))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        public void AddFilter(ITreeViewFilter filter)
        {
            // Duplicates are allowed, and Remove drops only the first occurrence.
            _filters.Add(filter);
        }
        public void RemoveFilter(ITreeViewFilter filter)
        {
            _filters.Remove(filter);
        }
        public void Clear()
        {
            _filters.Clear();
        }
    }
}
