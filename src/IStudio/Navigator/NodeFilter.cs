using VALRELIO.Studio.Controls.IStudio.Model;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    /// <summary>
    /// 节点过滤委托
    /// </summary>
    public delegate bool NodeFilter(INavigatorNode node);
}
