namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    /// <summary>
    /// Locating is offered through a context menu or a floating pane; LinkButton is another name
    /// for the floating pane's link.
    /// </summary>
    public enum StyleConstructorType
    {
        RightClickMenu,
        SuspensionPane,
        LinkButton = SuspensionPane
    }
}
