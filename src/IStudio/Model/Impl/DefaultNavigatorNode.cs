/*
 * Concrete navigator node: NodeType and NodeTag are plain settable properties with no extra logic.
 */
namespace VALRELIO.Studio.Controls.IStudio.Model.Impl
{
    /// <summary>
    /// 通用的导航树节点: 类型和所带的对象由创建者设置
    /// </summary>
    public class DefaultNavigatorNode : NavigatorNodeBase
    {
        public override string NodeType { get; set; }

        public override object NodeTag { get; set; }
    }
}
