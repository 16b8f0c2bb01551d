// Stand-in for the TreeViewAdv (Aga.Controls.Tree) model types, written from this project's callers:
// ITreeModel with its events, TreePath and the event argument types, and the view filter.
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
    /// <summary>Supplies a tree's elements: the children of each path and whether a path is a leaf.</summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);
        bool IsLeaf(TreePath treePath);
        event EventHandler<TreeModelEventArgs> NodesChanged;
        event EventHandler<TreeModelEventArgs> NodesInserted;
        event EventHandler<TreeModelEventArgs> NodesRemoved;
        event EventHandler<TreePathEventArgs> StructureChanged;
    }

    /// <summary>Decides which model elements a TreeViewAdv shows.</summary>
    public interface ITreeViewAdvFilter
    {
        bool Select(TreeViewAdv viewer, object parentElement, object element);
    }

    /// <summary>The elements from the root (excluded) down to a node; empty for the root.</summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath(null);

        private readonly object[] _path;

        public TreePath(object[] path)
        {
            _path = path ?? new object[0];
        }

        public object[] FullPath
        {
            get { return _path; }
        }

        public object LastNode
        {
            get { return _path.Length > 0 ? _path[_path.Length - 1] : null; }
        }

        public bool IsEmpty()
        {
            return _path.Length == 0;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path)
        {
            Path = path ?? TreePath.Empty;
        }

        public TreePath Path { get; private set; }
    }

    /// <summary>Children (and optionally their indices) inserted, removed or changed under Path.</summary>
    public class TreeModelEventArgs : TreePathEventArgs
    {
        public TreeModelEventArgs(TreePath parent, object[] children)
            : this(parent, null, children)
        {
        }

        public TreeModelEventArgs(TreePath parent, int[] indices, object[] children)
            : base(parent)
        {
            Indices = indices ?? new int[0];
            Children = children ?? new object[0];
        }

        public object[] Children { get; private set; }

        public int[] Indices { get; private set; }
    }
}
