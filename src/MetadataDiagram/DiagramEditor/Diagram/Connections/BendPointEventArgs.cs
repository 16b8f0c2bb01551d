/*
 * Event data that wraps a single connection bend point, set once in the constructor and read-only
 * to handlers through a private setter.
 */
using System;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections
{
    public delegate void BendPointEventHandler(object sender, BendPointEventArgs e);

    /// <summary>
    /// 连线折点的事件数据
    /// </summary>
    public class BendPointEventArgs : EventArgs
    {
        public BendPointEventArgs(BendPoint bendPoint)
        {
            BendPoint = bendPoint;
        }

        public BendPoint BendPoint { get; private set; }
    }
}
