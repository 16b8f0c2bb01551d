using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.IStudio.Model
{
    /// <summary>
    /// A node of the navigator tree. Checked, CheckState and HasChild duplicate metadata so
    /// TreeViewAdv need not reflect over it, so keep them in step with the underlying data.
    /// FindNodeByNodeTag searches descendants unless recursion is false.
    /// </summary>
    public interface INavigatorNode
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 节点的全限定名称
        /// </summary>
        string FullName { get; set; }

        /// <summary>
        /// 节点显示的文字
        /// </summary>
        string DisplayText { get; set; }

        /// <summary>
        /// 节点是否被选中(冗余属性，避免treeviewAdv频繁反射元数据属性调性能)
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// 节点的复选框是否被选中(冗余属性，避免treeviewAdv频繁反射元数据属性调性能)
        /// </summary>
        CheckState CheckState { get; set; }

        /// <summary>
        /// 节点的图象
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        System.Collections.IList Nodes { get; }

        int Count { get; }        

        /// <summary>
        /// 节点的类型，用于确定右键菜单
        /// </summary>
        string NodeType { get; }        

        /// <summary>
        /// 父节点
        /// </summary>
        INavigatorNode Parent { get; set; }

        /// <summary>
        /// 该节点所在的根模型
        /// </summary>
        NavigatorTreeModel Model { get; }

        /// <summary>
        /// 节点是否有子节点(冗余属性，避免treeviewAdv频繁反射元数据属性调性能)
        /// </summary>
        bool HasChild { get; }

        /// <summary>
        /// ignoreChildren defaults to true. Interface defaults bind at the call site from the
        /// declared type, so a call through a class reference uses that class's own default.
        /// </summary>
        void Expand(bool ignoreChildren = true);

        /// <summary>
        /// The same call-site default rule as Expand applies here.
        /// </summary>
        void Collapse(bool ignoreChildren = true);

        /// <summary>
        /// 往前遍历
        /// </summary>
        INavigatorNode PreviousNode { get; }

        /// <summary>
        /// 向后遍历
        /// </summary>
        INavigatorNode NextNode { get; }

        /// <summary>
        /// 节点标记
        /// </summary>
        object NodeTag { get; }

        /// <summary>
        /// 通过节点标记(NodeTag)查询指定的子节点
        /// </summary>
        INavigatorNode FindNodeByNodeTag(object nodeTag, bool recursion = true);
    }
}
