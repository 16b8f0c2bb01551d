namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// 可对指定的树视图进行过滤的接口
    /// </summary>
    public interface ITreeViewFilter
    {
        /// <summary>
        /// 判断当前节点是否被过滤掉
        /// </summary>
        /// <param name="currentNodeModel">当前节点</param>
        /// <returns>返回true接受, 返回false过滤掉</returns>
        bool Accept(object parentNodeModel, object currentNodeModel);
    }
}
