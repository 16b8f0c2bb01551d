/*
 * Event data that carries a move as a Size set once in the constructor; Width holds the horizontal
 * change and Height the vertical change, and either may be negative.
 */
using System;
using System.Drawing;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram
{
    public delegate void MoveEventHandler(object sender, MoveEventArgs e);

    /// <summary>
    /// 图形(或折点)的移动量
    /// </summary>
    public class MoveEventArgs : EventArgs
    {
        public MoveEventArgs(Size offset)
        {
            Offset = offset;
        }

        public Size Offset { get; private set; }
    }
}
