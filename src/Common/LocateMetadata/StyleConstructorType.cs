namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    /// <summary>
    /// Locating is offered through a context menu or a floating pane.
    /// </summary>
    public enum StyleConstructorType
    {
        RightClickMenu,
        SuspensionPane
    }
}
