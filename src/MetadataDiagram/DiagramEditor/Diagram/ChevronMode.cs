namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram
{
    /// <summary>
    /// AsNeeded is 0, the default.
    /// </summary>
    public enum ChevronMode
    {
        /// <summary>
        /// 自动
        /// </summary>
        AsNeeded,

        /// <summary>
        /// 总是显示
        /// </summary>
        Always,

        /// <summary>
        /// 从不显示
        /// </summary>
        Never
    }
}
