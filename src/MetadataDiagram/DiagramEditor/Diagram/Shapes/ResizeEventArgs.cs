/*
 * Event data that carries a size change as a Size set once in the constructor; Width and Height
 * are differences and may be negative.
 */
using System;
using System.Drawing;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes
{
    public delegate void ResizeEventHandler(object sender, ResizeEventArgs e);

    /// <summary>
    /// 图形大小的变化量
    /// </summary>
    public class ResizeEventArgs : EventArgs
    {
        public ResizeEventArgs(Size change)
        {
            Change = change;
        }

        public Size Change { get; private set; }
    }
}
