/*
 * Baseline drag-drop policy for tree nodes: any non-empty set of nodes may be dragged, while
 * dropping is refused and Drop does nothing.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public class DragSupport : IDragDropSupport
    {
        public DragDropEffects Effects { get; private set; }

        public virtual bool CanDrag(INodeModel[] dragNodes, DragDropEffects effects)
        {
            // Recorded even when the drag is refused, so Effects always holds the last requested
            // effects.
            Effects = effects;
            return dragNodes.Length > 0; 
        }

        public virtual bool CanDrop(INodeModel targetNode, DragEventArgs dragArgs)
        {
            return false;
        }

        public virtual void Drop(INodeModel targetNode, DragEventArgs dragArgs)
        {
        }
    }
}
