/*
 * Mouse event data converted from control coordinates into document coordinates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public delegate void AbsoluteMouseEventHandler(object sender, AbsoluteMouseEventArgs e);

    /// <summary>
    /// 换算到文档坐标(去掉缩放和滚动)的鼠标事件数据
    /// </summary>
    public class AbsoluteMouseEventArgs : MouseEventArgs
    {
        public AbsoluteMouseEventArgs(MouseEventArgs e, float zoom, Point offset)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Zoom = zoom;
            // The scroll offset is added first and the sum is then divided by zoom, so zoom must
            // be nonzero; for example X = 100, offset 50 and zoom 2 give 75.
            Location = new PointF((e.X + offset.X) / zoom, (e.Y + offset.Y) / zoom);
        }

        /// <summary>
        /// This hides the base integer Location with a PointF; the base X and Y still hold the raw
        /// control coordinates.
        /// </summary>
        public new PointF Location { get; private set; }
        public float Zoom { get; private set; }
    }
}
