/*
 * Shows a miniature of the canvas. It paints the canvas's document scaled to fit inside a 2 px
 * margin, then outlines the canvas's visible area in red. It repaints whenever the canvas paints.
 * Pressing the mouse or dragging with the left button moves the canvas view so it is centered on
 * the point under the mouse, using the same scale in reverse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram.GUI
{
    /// <summary>
    /// 鸟瞰图: 缩小显示画布的整个文档和画布的可见区域; 单击或拖动把画布的可见区域移到该处
    /// </summary>
    public class DiagramNavigator : Control
    {
        private Canvas canvas;

        public DiagramNavigator()
        {
            DoubleBuffered = true;
        }

        public Canvas DocumentVisualizer
        {
            get { return canvas; }
            set
            {
                if (canvas != null) canvas.Paint -= Canvas_Paint;
                canvas = value;
                if (canvas != null) canvas.Paint += Canvas_Paint;
                Invalidate();
            }
        }

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// 显示的区域(文档坐标)及其缩放比例
        /// </summary>
        private RectangleF GetArea(out float scale)
        {
            // The union with the visible area keeps the red frame inside even when the canvas is
            // scrolled past the document. The union with a 1x1 box at the origin keeps Right and
            // Bottom at least 1 for the division below.
            RectangleF area = RectangleF.Union(canvas.Document.GetDocumentArea(), canvas.GetVisibleArea());
            area = RectangleF.Union(area, new RectangleF(0, 0, 1, 1));
            // For example, a 204x104 control over an area with Right 800 and Bottom 200 gives
            // min(200/800, 100/200) = 0.25.
            scale = Math.Min((Width - 4) / area.Right, (Height - 4) / area.Bottom);
            return area;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Controls smaller than 8 px leave no useful room after the margins, so nothing is
            // drawn.
            if (canvas == null || canvas.Document == null || Width < 8 || Height < 8) return;
            float scale;
            GetArea(out scale);
            e.Graphics.TranslateTransform(2, 2);
            e.Graphics.ScaleTransform(scale, scale);
            canvas.Document.Paint(e.Graphics);
            e.Graphics.ResetTransform();
            RectangleF visible = canvas.GetVisibleArea();
            using (var pen = new Pen(Color.Red, 1))
                e.Graphics.DrawRectangle(pen, 2 + visible.X * scale, 2 + visible.Y * scale, visible.Width * scale, visible.Height * scale);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MoveView(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) MoveView(e);
        }

        private void MoveView(MouseEventArgs e)
        {
            if (canvas == null || canvas.Document == null) return;
            float scale;
            GetArea(out scale);
            if (scale <= 0) return;
            RectangleF visible = canvas.GetVisibleArea();
            // Centers the view on the mouse: a click at (52,27) with scale 0.25 and a 400x200
            // visible area gives x = 200-200 = 0 and y = 100-100 = 0.
            float x = (e.X - 2) / scale - visible.Width / 2, y = (e.Y - 2) / scale - visible.Height / 2;
            // Negative positions are clamped to 0, then multiplied by the canvas zoom to give the
            // scroll offset in canvas pixels.
            canvas.Offset = new Point((int)(Math.Max(0, x) * canvas.Zoom), (int)(Math.Max(0, y) * canvas.Zoom));
            canvas.Invalidate();
        }
    }
}
