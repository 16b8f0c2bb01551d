/*
 * Carries the node model that a tree-control event points at, together with the TreeViewAction
 * that raised the event. Both values are set only through the constructor.
 */
namespace VALRELIO.Studio.Controls.Common.Tree
{
    using System.Windows.Forms;

    /// <summary>
    /// 树控件事件参数
    /// </summary>
    public class TreeCtrlEventArgs
    {
        /// <summary>
        /// 指向的节点
        /// </summary>
        public INodeModel NodeModel { get; private set; }

        /// <summary>
        /// 引发控件事件的结点控件的动作
        /// </summary>
        public TreeViewAction EventAction { get; private set; }

        public TreeCtrlEventArgs(INodeModel nodeModel, TreeViewAction action)
        {
            NodeModel = nodeModel;
            EventAction = action;
        }
    }
}
