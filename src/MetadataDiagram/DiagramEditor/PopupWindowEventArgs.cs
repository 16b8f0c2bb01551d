namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    /// <summary>
    /// Standard (sender, e) shape, with PopupWindowEventArgs as data.
    /// </summary>
    public delegate void PopupWindowEventHandler(object sender, PopupWindowEventArgs e);
}
