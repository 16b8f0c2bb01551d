using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    /// <summary>
    /// Standard (sender, e) shape, with AbsoluteMouseEventArgs as data.
    /// </summary>
    public delegate void AbsoluteMouseEventHandler(object sender, AbsoluteMouseEventArgs e);
}
