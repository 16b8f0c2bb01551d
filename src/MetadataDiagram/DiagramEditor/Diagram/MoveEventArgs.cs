using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram
{
    /// <summary>
    /// Standard (sender, e) shape, with MoveEventArgs as data.
    /// </summary>
    public delegate void MoveEventHandler(object sender, MoveEventArgs e);
}
