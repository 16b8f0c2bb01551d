/*
 * Event data that pairs a control to pop up with its location, given as a PointF in document
 * coordinates rather than control pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public delegate void PopupWindowEventHandler(object sender, PopupWindowEventArgs e);

    /// <summary>
    /// 在画布上弹出的编辑窗口及其位置(文档坐标)
    /// </summary>
    public class PopupWindowEventArgs : EventArgs
    {
        public PopupWindowEventArgs(Control window, PointF location)
        {
            Window = window;
            Location = location;
        }

        public Control Window { get; private set; }
        public PointF Location { get; private set; }
    }
}
