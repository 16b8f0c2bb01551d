using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// Lets a tree decide on and carry out dragging and dropping its nodes.
    /// </summary>
    public interface IDragDropSupport
    {
        bool CanDrag(INodeModel[] dragNodes, DragDropEffects effects);
        bool CanDrop(INodeModel targetNode, DragEventArgs dragArgs);
        void Drop(INodeModel targetNode, DragEventArgs dragArgs);
    }
}
