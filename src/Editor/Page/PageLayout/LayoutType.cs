namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    /// <summary>
    /// Names are lowercase, so ToString() yields text such as "border", and renaming a member
    /// changes that text. none is 0, the default.
    /// </summary>
    public enum LayoutType
    {
        /// <summary>
        /// 默认方式(导航画布类型为其专属)
        /// </summary>
        none,
        /// <summary>
        /// 以边框方式布局(子集不作为宿主)
        /// </summary>
        border,
        /// <summary>
        /// 以列方式布局(子集不作为宿主)
        /// </summary>
        column,
        /// <summary>
        /// 以适配方式布局
        /// </summary>
        fit,
        /// <summary>
        /// 以表单方式布局(子集不作为宿主)
        /// </summary>
        form,
        /// <summary>
        /// 以表格方式布局(子集不作为宿主)
        /// </summary>
        tabel,
        table = tabel,
        /// <summary>
        /// 折叠方式布局(子集不作为宿主)
        /// </summary>
        accordion,
        /// <summary>
        /// 以行方式布局(子集不作为宿主)
        /// </summary>
        rowlayout,
        /// <summary>
        /// 以中心方式布局(子集作为宿主)
        /// </summary>
        center,
        /// <summary>
        /// 以卡片方式布局(子集作为宿主)
        /// </summary>
        card
    }
}
