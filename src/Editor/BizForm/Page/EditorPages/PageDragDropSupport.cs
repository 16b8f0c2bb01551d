/*
 * Supports drag-and-drop reordering in a page layout tree, where grid columns, toolbar items and
 * form fields can be moved among their siblings. CanDrag and CanDrop record the current
 * DragDropEffects in a shared field that Effects exposes. Drop reorders the parent's backing
 * collection, putting the dragged item before the drop target, and then calls
 * ComponentOrderHelper.Move with the dragged nodes.
 */
using System;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 页面布局树拖拉支持实现类
    /// </summary>
    class PageDragDropSupport : IDragDropSupport
    {
        /// <summary>
        /// 设置拖拉效果
        /// </summary>
        private  DragDropEffects effects = DragDropEffects.Move;

        /// <summary>
        /// 获取拖拉效果
        /// </summary>
        public DragDropEffects Effects
        {

            get { return effects; }
        }

        /// <summary>
        /// 可执行拖拉操作
        /// </summary>
        /// <param name="dragNodes">被拖拉的节点，多选</param>
        /// <param name="effects">操作模式</param>
        /// <returns>是否可执行拖拉操作</returns>
        public bool CanDrag(INodeModel[] dragNodes, System.Windows.Forms.DragDropEffects effects)
        {
            if (dragNodes != null && dragNodes.Length > 0)
            {
                // Only the first selected node decides whether dragging starts, whatever the rest
                // of the selection holds.
                INodeModel node = dragNodes[0];
                if (node.TargetModel is GridColumnInfo || node.TargetModel is IToolbarItemInfo || node.TargetModel is FormFieldInfo)
                {
                    // The stored effect is Move plus Scroll no matter which effects the caller
                    // passed in.
                    effects = DragDropEffects.Move | DragDropEffects.Scroll;
                    this.effects = effects;
                    return true;
                }
            }
            this.effects = DragDropEffects.None;
            return false;
        }

        /// <summary>
        /// 可执行拖放
        /// </summary>
        public bool CanDrop(INodeModel targetNode, System.Windows.Forms.DragEventArgs dragArgs)
        {
            INodeModel[] nodes = dragArgs.Data.GetData(typeof(INodeModel[])) as INodeModel[];
            INodeModel dragNode = nodes[0];
            // A drop is allowed only onto a different node under the same parent, so items can be
            // reordered but never moved to another container.
            if (dragNode != null && targetNode.Parent == dragNode.Parent && targetNode != dragNode)
            {
                effects = DragDropEffects.Move;
                return true;
            }
            else
            {
                effects = DragDropEffects.None;
                return false;
            }
        }

        /// <summary>
        /// 拖放操作
        /// </summary>
        /// <param name="targetNode">目标节点</param>
        /// <param name="dragArgs">拖拉参数</param>
        public void Drop(INodeModel targetNode, DragEventArgs dragArgs)
        {

            INodeModel[] nodes = (INodeModel[])dragArgs.Data.GetData(typeof(INodeModel[]));
            INodeModel dragNode = nodes[0];

            // The container to reorder is the target's parent, which CanDrop has already required
            // to be the dragged node's parent too.
            NodeModel dropTargetModel = targetNode.Parent as NodeModel;

            if (dropTargetModel.TargetModel is System.Collections.IList)
            {
                System.Collections.IList list = dropTargetModel.TargetModel as System.Collections.IList;
                // The item is removed before the target index is looked up, so it lands just
                // before the target: in [A,B,C,D], dragging A onto C gives [B,C,D], C is at 1, and
                // the result is [B,A,C,D].
                int removeIndex = list.IndexOf(dragNode.TargetModel);
                list.RemoveAt(removeIndex);
                int targetIndex = list.IndexOf(targetNode.TargetModel);
                list.Insert(targetIndex, dragNode.TargetModel);
                ComponentOrderHelper.Move(nodes);
                // Returning here keeps the toolbar and form branches below from running once a
                // plain list has been reordered.
                return;
            }

            if (dropTargetModel.TargetModel is IToolbarCategoryInfo)//工具栏中
            {
                IToolbarCategoryInfo info = dropTargetModel.TargetModel as IToolbarCategoryInfo;
                info.Items.Remove(dragNode.TargetModel as IToolbarItemInfo);
                // The insert position comes from the tree parent's child model list, not from
                // Items, so it assumes both lists keep the same order.
                int targetIndex = dropTargetModel.ChildrenModelList.IndexOf(targetNode.TargetModel);
                info.Items.Insert(targetIndex, dragNode.TargetModel as IToolbarItemInfo);
                ComponentOrderHelper.Move(nodes);
            }
            else if (dropTargetModel.TargetModel is MetadataList<IToolbarItemInfo>) //工具栏中
            {
                MetadataList<IToolbarItemInfo> info = dropTargetModel.TargetModel as MetadataList<IToolbarItemInfo>;
                info.Remove(dragNode.TargetModel as IToolbarItemInfo);
                int targetIndex = dropTargetModel.ChildrenModelList.IndexOf(targetNode.TargetModel);
                info.Insert(targetIndex, dragNode.TargetModel as IToolbarItemInfo);
                ComponentOrderHelper.Move(nodes);
            }
            else if (dropTargetModel.TargetModel is IEntityCategoryInfo)//表单中
            {
                // Form fields are reordered in the category's Fields collection using the same
                // remove-then-insert steps as the toolbar branches.
                IEntityCategoryInfo info = dropTargetModel.TargetModel as IEntityCategoryInfo;
                info.Fields.Remove(dragNode.TargetModel as FormFieldInfo);
                int targetIndex = dropTargetModel.ChildrenModelList.IndexOf(targetNode.TargetModel);
                info.Fields.Insert(targetIndex, dragNode.TargetModel as FormFieldInfo);
                ComponentOrderHelper.Move(nodes);
            }
        }
    }
}
