namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes
{
    /// <summary>
    /// Standard (sender, e) shape, with ResizeEventArgs as data.
    /// </summary>
    public delegate void ResizeEventHandler(object sender, ResizeEventArgs e);
}
