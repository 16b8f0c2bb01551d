/*
 * Plain data holder for one expression-library type: its name and its display alias.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Fields
{
    /// <summary>
    /// 表达式库中的一个类型(函数类), 名称与显示名
    /// </summary>
    internal class ExprTypeModel
    {
        public string Name { get; set; }

        public string Alias { get; set; }
    }
}
