using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public class DefaultDragDropSupport : IDragDropSupport
    {
        public virtual bool CanDrag(INodeModel[] dragNodes, DragDropEffects effects)
        {
            this.Effects = effects;
            // The allowed effects are stored for later use; dragging needs at least one node.
            return dragNodes.Length > 0;
        }

        public virtual bool CanDrop(INodeModel targetNode, DragEventArgs dragArgs)
        {
            INodeModel[] sourceNodes = dragArgs.Data.GetData(typeof(INodeModel[])) as INodeModel[];
            if (targetNode != null && sourceNodes != null && sourceNodes.Length > 0)//目标节点不为空，移动节点列表不为空
            {
                object parentModel = targetNode.TargetModel;
                foreach (INodeModel sourceNode/*移动节点*/ in sourceNodes)
                {
                    // Every source node must qualify: it must not be the target or already under it,
                    // must have a parent, and that parent's model type must equal the target's
                    // model type. The target must not lie beneath it either.
                    if (!(sourceNode.Parent != targetNode && sourceNode != targetNode && sourceNode.Parent != null
                        && sourceNode.Parent.TargetModel.GetType() == parentModel.GetType()//是否父类型一样
                        ) || IsAncestorOf(sourceNode, targetNode))
                    {
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        public virtual void Drop(INodeModel targetNode, DragEventArgs dragArgs)
        {
            INodeModel[] sourceNodes = ((INodeModel[])dragArgs.Data.GetData(typeof(INodeModel[])));
            // Assumes nodes are NodeModel instances; CanDrop has already checked every source.
            System.Collections.IList targetList = ((NodeModel)targetNode).ChildrenModelList;
            foreach (INodeModel sourceNode in sourceNodes)
            {
                object movedModel = sourceNode.TargetModel;//被移动对象
                ((NodeModel)sourceNode.Parent).ChildrenModelList.Remove(movedModel);//被移动对象父类中删除数据
                targetList.Add(movedModel);//移动对象到目标对象 
            }
        }

        private static bool IsAncestorOf(INodeModel node, INodeModel descendant)
        {
            for (INodeModel current = descendant.Parent; current != null; current = current.Parent)
            {
                if (current == node)
                {
                    return true;
                }
            }
            return false;
        }

        public DragDropEffects Effects
        {
            get;private set;
        }
    }
}
