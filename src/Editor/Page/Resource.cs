namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 页面编辑器的文字资源
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// 新增参数行的基础名称
        /// </summary>
        public const string Experi_ExperiAddNewLine = "InPara";
    }
}
