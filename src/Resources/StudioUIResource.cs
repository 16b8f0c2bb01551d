/*
 * Holds the message text used when the page itself, rather than a view, is chosen for deletion.
 */
namespace VALRELIO.Studio.Controls.Resources
{
    /// <summary>
    /// 页面编辑器的提示文字
    /// </summary>
    internal static class StudioUIResource
    {
        public const string CANNOT_DELETE_PAGE = "不能删除页面本身, 请选择要删除的视图。";
    }
}
