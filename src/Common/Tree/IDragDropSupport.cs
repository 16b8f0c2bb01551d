using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// IDragDropSupport 接口用于启用控件内或跨控件的拖放操作。
    /// 此接口必须实现于树视图控件中的JTreeNode对象。
    /// </summary>
    public interface IDragDropSupport
    {
        /// <summary>
        /// 托放操作允许的类型
        /// </summary>
        DragDropEffects Effects { get; }
        
        /// <summary>
        /// 是否允许托放
        /// </summary>
        bool CanDrag(INodeModel[] dragNodes, DragDropEffects effects);
        
        /// <summary>
        /// 是否可托放到此节点下
        /// </summary>
        /// <param name="targetNode">托放目标</param>
        /// <param name="dragArgs">托放参数</param>
        bool CanDrop(INodeModel targetNode, DragEventArgs dragArgs);

        /// <summary>
        /// 托放操作。移动或复制节点到此节点下
        /// </summary>
        /// <param name="targetNode">托放目标</param>
        /// <param name="dragArgs">托放参数</param>
        void Drop(INodeModel targetNode, DragEventArgs dragArgs);
    }
}
