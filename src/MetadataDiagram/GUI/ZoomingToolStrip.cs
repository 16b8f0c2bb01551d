/*
 * Hosts a TrackBar in a tool strip whose value is the zoom in percent, from 10 to 400. ZoomValue
 * converts between a zoom factor and that percentage. ZoomValueChanged fires only when the value
 * changes without going through the ZoomValue setter, so code can sync the slider to the canvas
 * without looping back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram.GUI
{
    /// <summary>
    /// 工具栏上的缩放滑块: 10% 到 400%
    /// </summary>
    public class ZoomingToolStrip : ToolStripControlHost
    {
        private bool updating;

        public ZoomingToolStrip()
            : base(new TrackBar { Minimum = 10, Maximum = 400, Value = 100, TickStyle = TickStyle.None, AutoSize = false, Size = new Size(100, 22) })
        {
            TrackBar.ValueChanged += TrackBar_ValueChanged;
        }

        public event EventHandler ZoomValueChanged;

        private TrackBar TrackBar
        {
            get { return (TrackBar)Control; }
        }

        public float ZoomValue
        {
            get { return TrackBar.Value / 100F; }
            set
            {
                updating = true;
                // Rounded and clamped: 1.234 becomes 123, and 5 becomes 400.
                TrackBar.Value = Math.Max(TrackBar.Minimum, Math.Min(TrackBar.Maximum, (int)Math.Round(value * 100)));
                updating = false;
            }
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (!updating && ZoomValueChanged != null) ZoomValueChanged(this, EventArgs.Empty);
        }
    }
}
