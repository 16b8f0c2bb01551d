/*
 * A header strip docked at the top of a wizard page, 49 pixels high, painted with a bold title, a
 * word-wrapped subtitle and an etched line along its bottom. Setting either text invalidates the
 * control so that it repaints. DrawEtchedEdge is also used by WizardDialog for the line above its
 * buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Wizard
{
    /// <summary>
    /// 向导页顶部的标题栏: 粗体标题, 下面是说明, 底边是蚀刻线
    /// </summary>
    public class WizardBanner : Control
    {
        private string _title;
        private string _subtitle;

        public WizardBanner()
        {
            // Double buffering avoids flicker. ResizeRedraw repaints the whole control on resize,
            // since the subtitle wraps to the current width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            Dock = DockStyle.Top;
            Height = 49;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; Invalidate(); }
        }

        public string Subtitle
        {
            get { return _subtitle; }
            set { _subtitle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A bold copy of the current font is made on each paint and disposed afterwards.
            using (Font titleFont = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _title, titleFont, new Point(12, 8), ForeColor);
                // The subtitle box starts at x=24, y=26, below and indented from the title. A
                // width of 500 gives a box 470 wide, and the height of 49 gives 21.
                TextRenderer.DrawText(e.Graphics, _subtitle, Font, new Rectangle(24, 26, Width - 30, Height - 28), ForeColor, TextFormatFlags.WordBreak);
            }
            DrawEtchedEdge(e.Graphics, ClientRectangle, EtchEdge.Bottom);
        }

        /// <summary>
        /// 在矩形的上边或下边画一条蚀刻线
        /// </summary>
        internal static void DrawEtchedEdge(Graphics g, Rectangle bounds, EtchEdge edge)
        {
            // Any edge value other than Top draws the bottom edge.
            ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.Etched, edge == EtchEdge.Top ? Border3DSide.Top : Border3DSide.Bottom);
        }
    }
}
