/*
 * Models a connector between a start shape and an end shape as an ordered chain of bend points,
 * and draws it with the notation of its relationship. Each BendPoint stores only an offset from
 * the shape it hangs on, so it follows that shape without being updated. Reroute must run whenever
 * the shapes or the chain change. It makes sure a start anchor heads the list and an end anchor
 * ends it, then snaps the auto-positioned anchors onto the facing edges. GetPoints turns the chain
 * into the polyline that Draw, Contains and the association labels all share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections
{
    /// <summary>
    /// 连线的折点: 随所依附的图形(起点图形或终点图形)移动; 自动定位的折点(两端的锚点)由 Reroute 放在图形边上
    /// </summary>
    public class BendPoint
    {
        /// <summary>
        /// Displacement from RelativeShape's X/Y and the only stored position, so the point moves
        /// with that shape; it starts at (0,0), which puts a new point on the shape's own X/Y until
        /// Location is set.
        /// </summary>
        private Size offset;

        public BendPoint(Shape relativeShape, bool relativeToStartShape, bool isStraight)
            : this(relativeShape, relativeToStartShape, true, isStraight)
        {
        }

        public BendPoint(Shape relativeShape, bool relativeToStartShape, bool autoPosition, bool isStraight)
        {
            RelativeShape = relativeShape;
            RelativeToStartShape = relativeToStartShape;
            AutoPosition = autoPosition;
            IsStraight = isStraight;
        }

        public Shape RelativeShape { get; private set; }
        public bool RelativeToStartShape { get; private set; }
        public bool AutoPosition { get; set; }
        public bool IsStraight { get; set; }

        /// <summary>
        /// Reads add the offset to the shape's current X and writes store the difference: with the
        /// shape at X=100, setting 130 stores 30, and once the shape moves to 150 the getter
        /// returns 180.
        /// </summary>
        public int X
        {
            get { return RelativeShape.X + offset.Width; }
            set { offset.Width = value - RelativeShape.X; }
        }

        public int Y
        {
            get { return RelativeShape.Y + offset.Height; }
            set { offset.Height = value - RelativeShape.Y; }
        }

        public Point Location
        {
            get { return new Point(X, Y); }
            set { X = value.X; Y = value.Y; }
        }
    }

    /// <summary>
    /// 折点序列
    /// </summary>
    public class BendPointList : LinkedList<BendPoint>
    {
        /// <summary>
        /// Appends at the tail; Reroute and GetPoints take list order as the path from the start
        /// shape to the end shape.
        /// </summary>
        public void Add(BendPoint bendPoint)
        {
            AddLast(bendPoint);
        }
    }

    /// <summary>
    /// 连线: 起点图形、终点图形、所表示的关系, 经过的折点; 两端的第一个、最后一个折点是锚在图形边上的点
    /// </summary>
    public class ConnectionLine
    {
        public ConnectionLine(Shape startShape, Shape endShape, Relationship relationship)
        {
            StartShape = startShape;
            EndShape = endShape;
            Relationship = relationship;
            BendPoints = new BendPointList();
            Isstraight = true;
        }

        public event BendPointEventHandler BendPointMoved;

        public int ID { get; set; }
        public Shape StartShape { get; private set; }
        public Shape EndShape { get; private set; }
        public Relationship Relationship { get; private set; }
        public BendPointList BendPoints { get; private set; }
        public LineOrientation StartOrientation { get; set; }
        public LineOrientation EndOrientation { get; set; }
        public bool Isstraight { get; set; }
        public bool NeedsRedraw { get; set; }
        public bool IsSelected { get; set; }

        public BendPoint FirstBendPoint
        {
            get { return BendPoints.Count == 0 ? null : BendPoints.First.Value; }
        }

        public BendPoint LastBendPoint
        {
            get { return BendPoints.Count == 0 ? null : BendPoints.Last.Value; }
        }

        /// <summary>
        /// 补上两端的锚点, 并把自动定位的锚点放到图形朝向相邻点的那条边的中点
        /// </summary>
        public void Reroute()
        {
            // Prepend a start anchor unless the head already hangs on the start shape; after this
            // the list is never empty, so LastBendPoint below is non-null.
            if (BendPoints.Count == 0 || !FirstBendPoint.RelativeToStartShape)
                BendPoints.AddFirst(new BendPoint(StartShape, true, Isstraight));
            // A tail that still hangs on the start shape means the end anchor is missing; Count ==
            // 1 covers a new line whose only point is the start anchor just added.
            if (LastBendPoint.RelativeToStartShape || BendPoints.Count == 1)
                BendPoints.AddLast(new BendPoint(EndShape, false, Isstraight));
            BendPoint first = FirstBendPoint, last = LastBendPoint;
            // Each anchor aims at its neighbour in the chain, but with only the two anchors it
            // aims at the opposite shape's center, since the other anchor is itself being placed.
            Point towardEnd = BendPoints.Count > 2 ? BendPoints.First.Next.Value.Location : EndShape.Center;
            Point towardStart = BendPoints.Count > 2 ? BendPoints.Last.Previous.Value.Location : StartShape.Center;
            if (first.AutoPosition)
            {
                LineOrientation orientation;
                first.Location = Anchor(StartShape, towardEnd, out orientation);
                StartOrientation = orientation;
            }
            if (last.AutoPosition)
            {
                LineOrientation orientation;
                last.Location = Anchor(EndShape, towardStart, out orientation);
                EndOrientation = orientation;
            }
            NeedsRedraw = true;
        }

        /// <summary>
        /// Returns the midpoint of the edge facing toward: the left or right edge at the center's Y
        /// for a horizontal exit, the top or bottom edge at the center's X for a vertical one. A dx
        /// or dy of zero counts as positive, so a target exactly at the center yields the right
        /// edge.
        /// </summary>
        private static Point Anchor(Shape shape, Point toward, out LineOrientation orientation)
        {
            Rectangle r = shape.Bounds;
            Point c = shape.Center;
            int dx = toward.X - c.X, dy = toward.Y - c.Y;
            if (StartsHorizontal(r, dx, dy))
            {
                orientation = LineOrientation.Horizontal;
                return new Point(dx >= 0 ? r.Right : r.Left, c.Y);
            }
            orientation = LineOrientation.Vertical;
            return new Point(c.X, dy >= 0 ? r.Bottom : r.Top);
        }

        /// <summary>
        /// Compares |dx|/W with |dy|/H by cross-multiplying, without dividing. For a 100x50 shape,
        /// (dx,dy)=(60,40) gives 3000 &lt; 4000, so the exit is vertical; (100,40) gives 5000 &gt;=
        /// 4000, so it is horizontal. Ties go horizontal.
        /// </summary>
        private static bool StartsHorizontal(Rectangle r, int dx, int dy)
        {
            return Math.Abs(dx) * r.Height >= Math.Abs(dy) * r.Width;
        }

        /// <summary>
        /// 连线经过的点: 直线时依次为各折点, 否则在折点间按方向插入直角拐点
        /// </summary>
        public Point[] GetPoints()
        {
            var points = new List<Point>();
            foreach (BendPoint p in BendPoints)
            {
                if (!Isstraight && points.Count > 0)
                {
                    Point prev = points[points.Count - 1];
                    // Only the segment leaving the start anchor follows StartOrientation; later
                    // segments always go horizontal first. E.g. from (0,0) to (30,20),
                    // horizontal-first inserts the elbow (30,0) and vertical-first inserts (0,20).
                    bool horizontalFirst = points.Count == 1 ? StartOrientation == LineOrientation.Horizontal : true;
                    if (prev.X != p.X && prev.Y != p.Y)
                        points.Add(horizontalFirst ? new Point(p.X, prev.Y) : new Point(prev.X, p.Y));
                }
                points.Add(p.Location);
            }
            return points.ToArray();
        }

        /// <summary>
        /// 移动不依附于图形边的折点(自动锚点除外)
        /// </summary>
        public void MoveBendPoint(BendPoint bendPoint, Point location)
        {
            bendPoint.Location = location;
            // Clearing AutoPosition makes Reroute leave this point where it was dropped, even when
            // it is an end anchor; Reroute then re-aims the remaining auto anchors at the moved
            // neighbour.
            bendPoint.AutoPosition = false;
            Reroute();
            if (BendPointMoved != null) BendPointMoved(this, new BendPointEventArgs(bendPoint));
        }

        /// <summary>
        /// 点是否在连线上(容差以文档坐标计)
        /// </summary>
        public bool Contains(PointF p, float tolerance = 4)
        {
            Point[] points = GetPoints();
            for (int i = 1; i < points.Length; i++)
                if (Distance(p, points[i - 1], points[i]) <= tolerance) return true;
            return false;
        }

        public BendPoint FindBendPoint(PointF p, float tolerance = 5)
        {
            // Matches a square window of ±tolerance around each point and returns the first hit in
            // list order, so the start anchor wins when several points are close together.
            return BendPoints.FirstOrDefault(b => Math.Abs(b.X - p.X) <= tolerance && Math.Abs(b.Y - p.Y) <= tolerance);
        }

        /// <summary>
        /// Projects p onto segment a-b, clamping the parameter t to [0,1] so the nearest point
        /// stays on the segment; a zero-length segment uses t = 0, which is the distance to a. E.g.
        /// a (0,0), b (10,0), p (5,3) gives t = 0.5 and distance 3.
        /// </summary>
        private static float Distance(PointF p, Point a, Point b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len = dx * dx + dy * dy;
            float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            float x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        public virtual void Draw(Graphics g, DiagramStyle style)
        {
            Point[] points = GetPoints();
            if (points.Length < 2) return;
            using (var pen = new Pen(IsSelected ? Color.RoyalBlue : style.BorderColor, IsSelected ? 2 : 1))
            {
                if (Relationship.RelationshipType == RelationshipType.Comment) pen.DashStyle = DashStyle.Dash;
                g.DrawLines(pen, points);
                pen.DashStyle = DashStyle.Solid;
                Point end = points[points.Length - 1], beforeEnd = points[points.Length - 2];
                Point start = points[0], afterStart = points[1];
                switch (Relationship.RelationshipType)
                {
                    case RelationshipType.Generalization:
                        g.FillPolygon(Brushes.White, Head(beforeEnd, end, 12, 7));
                        g.DrawPolygon(pen, Head(beforeEnd, end, 12, 7));
                        break;
                    // A filled diamond is drawn at the start shape, then control falls through to
                    // the association case, so a unidirectional composition also gets an arrow at
                    // the end.
                    case RelationshipType.Composition:
                        PointF[] diamond = Diamond(afterStart, start);
                        g.FillPolygon(new SolidBrush(style.BorderColor), diamond);
                        goto case RelationshipType.Association;
                    case RelationshipType.Association:
                        var association = Relationship as AssociationRelationship;
                        if (association != null && association.Direction == Direction.Unidirectional)
                        {
                            PointF[] arrow = Head(beforeEnd, end, 10, 5);
                            g.DrawLines(pen, new[] { arrow[1], arrow[0], arrow[2] });
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 箭头: [尖, 左翼, 右翼]
        /// </summary>
        protected static PointF[] Head(Point from, Point to, float length, float width)
        {
            // The base of the head lies length back from to along the from→to direction, and the
            // wings sit width to either side of it. E.g. from (0,0) to (100,0) with length 12 and
            // width 7: the base is (88,0) and the wings are (88,7) and (88,-7).
            double angle = Math.Atan2(to.Y - from.Y, to.X - from.X);
            float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
            var b = new PointF(to.X - length * cos, to.Y - length * sin);
            return new[] { new PointF(to.X, to.Y), new PointF(b.X - width * sin, b.Y + width * cos), new PointF(b.X + width * sin, b.Y - width * cos) };
        }

        private static PointF[] Diamond(Point from, Point to)
        {
            // The tip and side corners come from an 8-long, 5-wide head, and the back corner lies
            // 16 back along the line, giving the order tip, wing, back, wing; Draw passes
            // (afterStart, start), so the diamond sits on the start shape.
            PointF[] near = Head(from, to, 8, 5);
            double angle = Math.Atan2(to.Y - from.Y, to.X - from.X);
            var far = new PointF(to.X - 16 * (float)Math.Cos(angle), to.Y - 16 * (float)Math.Sin(angle));
            return new[] { near[0], near[1], far, near[2] };
        }
    }

    /// <summary>
    /// 关联线: 另在两端标出角色名和多重性
    /// </summary>
    public class AssociationLine : ConnectionLine
    {
        public AssociationLine(Shape startShape, Shape endShape, AssociationRelationship relationship)
            : base(startShape, endShape, relationship)
        {
        }

        public new AssociationRelationship Relationship
        {
            get { return (AssociationRelationship)base.Relationship; }
        }

        public override void Draw(Graphics g, DiagramStyle style)
        {
            base.Draw(g, style);
            Point[] points = GetPoints();
            if (points.Length < 2) return;
            using (var brush = new SolidBrush(style.ForeColor))
            {
                DrawLabel(g, style.Font, brush, points[0], points[1], Relationship.StartRole, Relationship.StartMultiplicity);
                DrawLabel(g, style.Font, brush, points[points.Length - 1], points[points.Length - 2], Relationship.EndRole, Relationship.EndMultiplicity);
            }
        }

        private static void DrawLabel(Graphics g, Font font, Brush brush, Point at, Point toward, string role, string multiplicity)
        {
            bool horizontal = Math.Abs(toward.X - at.X) >= Math.Abs(toward.Y - at.Y);
            int sx = toward.X >= at.X ? 1 : -1, sy = toward.Y >= at.Y ? 1 : -1;
            // Horizontal layout puts the role 6 units along the line and a font height plus 2
            // above it, with the multiplicity just below the line at the same x. Vertical layout
            // puts the role 4 to the right and 4 along the line, with the multiplicity 40 further
            // right on the same row.
            float x = at.X + (horizontal ? sx * 6 : 4), y = at.Y + (horizontal ? -font.Height - 2 : sy * 4);
            // When the segment runs left, the role is shifted left by its measured width so that
            // it ends on the line's side of the anchor.
            if (sx < 0 && horizontal) x -= g.MeasureString(role ?? string.Empty, font).Width;
            if (!string.IsNullOrEmpty(role)) g.DrawString(role, font, brush, x, y);
            if (!string.IsNullOrEmpty(multiplicity))
                g.DrawString(multiplicity, font, brush, horizontal ? x : x + 40, horizontal ? at.Y + 2 : y);
        }
    }
}
