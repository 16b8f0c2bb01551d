/*
 * Hosts one IDocument and maps between client pixels and document coordinates using a zoom factor
 * and the WinForms auto-scroll position. Painting translates by the scroll position and then
 * scales by the zoom before the document paints, and mouse events are wrapped with the same zoom
 * and offset. The scrollable extent is recomputed from the document area whenever the document,
 * the zoom or the document's content changes. Popup windows requested by the document are placed
 * by converting their document position back to client pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor;

namespace VALRELIO.Studio.Controls.MetadataDiagram.GUI
{
    /// <summary>
    /// 画布: 以给定的缩放和滚动位置显示文档, 把鼠标和键盘操作换算到文档坐标后交给文档
    /// </summary>
    public class Canvas : UserControl
    {
        /// <summary>
        /// Zoom is clamped to 10%-400%, the same range as the ZoomingToolStrip slider.
        /// </summary>
        private const float MinZoom = 0.1F, MaxZoom = 4F;
        private IDocument document;
        private float zoom = 1F;

        public Canvas()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public event EventHandler ZoomChanged;

        public IDocument Document
        {
            get { return document; }
            set
            {
                // The old document is unhooked first, so it no longer repaints this canvas or adds
                // windows to it.
                if (document != null)
                {
                    document.Invalidated -= Document_Invalidated;
                    document.ShowingWindow -= Document_ShowingWindow;
                }
                document = value;
                if (document != null)
                {
                    document.Invalidated += Document_Invalidated;
                    document.ShowingWindow += Document_ShowingWindow;
                }
                UpdateScrollSize();
                Invalidate();
            }
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                // The value is clamped before the comparison, so a set that clamps to the current
                // zoom raises no ZoomChanged.
                value = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                if (value == zoom) return;
                zoom = value;
                UpdateScrollSize();
                Invalidate();
                if (ZoomChanged != null) ZoomChanged(this, EventArgs.Empty);
            }
        }

        public int ZoomPercentage
        {
            // For example, a zoom of 1.25 gives 125.
            get { return (int)Math.Round(zoom * 100); }
        }

        /// <summary>
        /// 滚动位置(画布坐标)
        /// </summary>
        public Point Offset
        {
            // AutoScrollPosition is negative while scrolled, so it is negated into a positive
            // scroll distance in pixels; the setter takes positive values, as WinForms expects.
            get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
            set { AutoScrollPosition = value; }
        }

        public void ZoomIn()
        {
            // Steps of 1.25: five ZoomIn calls from 1 give about 3.05, the next gives 3.81, and
            // the one after that is clamped to 4.
            Zoom = zoom * 1.25F;
        }

        public void ZoomOut()
        {
            Zoom = zoom / 1.25F;
        }

        /// <summary>
        /// 缩放到整个文档正好可见(不超过 100%)
        /// </summary>
        public void AutoZoom()
        {
            if (document == null) return;
            RectangleF area = document.GetDocumentArea();
            // Right and Bottom are used so the document origin stays in view, and Max(…,1) avoids
            // division by zero for an empty area. For a 800x600 client and an area with Right 1600
            // and Bottom 900: min(0.5, 0.667) = 0.5.
            float fit = Math.Min(ClientSize.Width / Math.Max(area.Right, 1), ClientSize.Height / Math.Max(area.Bottom, 1));
            // Fitting only shrinks; it never zooms past 100%.
            Zoom = Math.Min(1F, fit);
            Offset = Point.Empty;
        }

        public PointF ConvertRelativeToAbsolute(Point point)
        {
            // For example, client point (100,50) with offset (200,0) at zoom 2 gives document
            // point (150,25).
            return new PointF((point.X + Offset.X) / zoom, (point.Y + Offset.Y) / zoom);
        }

        /// <summary>
        /// 可见区域(文档坐标)
        /// </summary>
        public RectangleF GetVisibleArea()
        {
            return new RectangleF(Offset.X / zoom, Offset.Y / zoom, ClientSize.Width / zoom, ClientSize.Height / zoom);
        }

        private void UpdateScrollSize()
        {
            if (document == null) return;
            RectangleF area = document.GetDocumentArea();
            // Scroll extent is the document's Right and Bottom times the zoom, so the area from
            // the origin is always reachable.
            AutoScrollMinSize = new Size((int)(area.Right * zoom), (int)(area.Bottom * zoom));
        }

        private void Document_Invalidated(object sender, EventArgs e)
        {
            UpdateScrollSize();
            Invalidate();
        }

        private void Document_ShowingWindow(object sender, PopupWindowEventArgs e)
        {
            Control window = e.Window;
            // Document to client: (100,40) at zoom 1.5 with offset (30,0) gives (120,60).
            window.Location = new Point((int)(e.Location.X * zoom) - Offset.X, (int)(e.Location.Y * zoom) - Offset.Y);
            Controls.Add(window);
            window.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null) return;
            // Translating before scaling keeps the scroll offset in unscaled pixels.
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            e.Graphics.ScaleTransform(zoom, zoom);
            document.Paint(e.Graphics);
        }

        private AbsoluteMouseEventArgs Absolute(MouseEventArgs e)
        {
            return new AbsoluteMouseEventArgs(e, zoom, Offset);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus here lets later key presses reach the document through OnKeyDown.
            Focus();
            if (document == null) return;
            // A right click also sends MouseDown first, so the document can act on the point under
            // the cursor before building its context menu.
            document.MouseDown(Absolute(e));
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip menu = document.GetContextMenu(Absolute(e));
                // An empty menu is not shown.
                if (menu != null && menu.Items.Count > 0) menu.Show(this, e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (document != null) document.MouseMove(Absolute(e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (document != null) document.MouseUp(Absolute(e));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (document != null) document.DoubleClick(Absolute(e));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (document != null) document.KeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Without Ctrl the wheel scrolls as usual; with Ctrl it zooms one step and does not
            // scroll.
            if ((ModifierKeys & Keys.Control) == 0)
            {
                base.OnMouseWheel(e);
                return;
            }
            if (e.Delta > 0) ZoomIn();
            else ZoomOut();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // Repaints because the painted content depends on the scroll position.
            Invalidate();
        }
    }
}
