namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections
{
    /// <summary>
    /// Standard (sender, e) shape, with BendPointEventArgs as data.
    /// </summary>
    public delegate void BendPointEventHandler(object sender, BendPointEventArgs e);
}
