/*
 * Shapes are the movable boxes of the diagram: each keeps a bounds rectangle, the connection lines
 * attached to it and a style used for drawing. Setting Location or Size first compares with the
 * old value, then marks the shape for redraw and raises Move or Resize with the offset or size
 * change, so listeners can react to each real change. MetadataShape measures its header and
 * grouped member rows in AutoSize and can collapse to the header alone, remembering the expanded
 * height for later. CommentShape draws a note with a folded corner, sized from its text. Clicks
 * are offered to the shape through Click, which reports whether the shape used them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes
{
    /// <summary>
    /// 图形: 图中的一个元素(实体、注释), 有位置和大小, 连着若干连线; 移动、改变大小时发出事件
    /// </summary>
    public abstract class Shape
    {
        /// <summary>
        /// Single store behind X, Y, Width, Height, Center and Bounds; changed only through the
        /// Location and Size setters, so every change sets NeedsRedraw and raises its event.
        /// </summary>
        private Rectangle bounds;
        /// <summary>
        /// Shared with other shapes: RemoveLine edits the lists of both end shapes, and
        /// ConnetionLines hands out a copy, so callers can remove lines while iterating it.
        /// </summary>
        internal readonly List<ConnectionLine> lines = new List<ConnectionLine>();

        public DiagramStyle style;

        protected Shape(IElementObject metaData, DiagramStyle style)
        {
            MetaData = metaData;
            this.style = style;
            // Default bounds of 160x60 at (20,20) hold until AutoSize runs or the caller sets
            // Location and Size.
            bounds = new Rectangle(20, 20, 160, 60);
        }

        public event MoveEventHandler Move;
        public event ResizeEventHandler Resize;

        public int ID { get; set; }
        public IElementObject MetaData { get; private set; }
        public bool NeedsRedraw { get; set; }
        public bool IsSelected { get; set; }

        public Point Location
        {
            get { return bounds.Location; }
            set
            {
                // An unchanged location returns early, so no redraw flag is set and no Move event
                // fires.
                if (value == bounds.Location) return;
                // The offset is the difference from the old position: moving from (20,20) to
                // (50,10) gives (30,-10).
                Size offset = new Size(value.X - bounds.X, value.Y - bounds.Y);
                bounds.Location = value;
                NeedsRedraw = true;
                if (Move != null) Move(this, new MoveEventArgs(offset));
            }
        }

        public Size Size
        {
            get { return bounds.Size; }
            set
            {
                if (value == bounds.Size) return;
                // Size subtraction gives the change per axis: growing 160x60 to 200x60 gives
                // (40,0).
                Size change = value - bounds.Size;
                bounds.Size = value;
                NeedsRedraw = true;
                if (Resize != null) Resize(this, new ResizeEventArgs(change));
            }
        }

        public int X { get { return bounds.X; } }
        public int Y { get { return bounds.Y; } }
        public int Width { get { return bounds.Width; } }
        public int Height { get { return bounds.Height; } }
        public Rectangle Bounds { get { return bounds; } }

        public Point Center
        {
            // Integer division truncates: a shape at X 0 with width 161 has its center at X 80.
            get { return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2); }
        }

        public List<ConnectionLine> ConnetionLines
        {
            get { return lines.ToList(); }
        }

        /// <summary>
        /// 从本图形和另一端图形的连线中去掉名为 relationName 的连线并返回之(没有时为 null)
        /// </summary>
        public ConnectionLine RemoveLine(string relationName)
        {
            // Only the first line whose relationship has this name is removed; any later line with
            // the same name stays.
            ConnectionLine line = lines.FirstOrDefault(l => l.Relationship.Name == relationName);
            if (line != null)
            {
                // The line is removed from both end shapes, so it also disappears from the other
                // shape; when both ends are this shape, the second Remove finds nothing.
                line.StartShape.lines.Remove(line);
                line.EndShape.lines.Remove(line);
            }
            return line;
        }

        /// <summary>
        /// 展开时的大小
        /// </summary>
        public virtual Size GetExpandSize()
        {
            // A plain shape has no collapsed state, so its expanded size is its current size.
            return Size;
        }

        public abstract void AutoSize();

        public abstract void Draw(Graphics g);

        /// <summary>
        /// 在图形上的单击; 返回 true 表示图形自己处理了(如折叠按钮)
        /// </summary>
        internal virtual bool Click(PointF location)
        {
            // By default a click is not used, so the caller goes on handling it.
            return false;
        }

        protected void DrawFrame(Graphics g, Rectangle rect)
        {
            // The shadow is painted first, shifted by ShadowOffset, and the background then covers
            // it, so only the shifted edge shows.
            using (var shadow = new SolidBrush(style.ShadowColor))
                g.FillRectangle(shadow, new Rectangle(rect.Location + style.ShadowOffset, rect.Size));
            using (var back = new SolidBrush(style.BackgroundColor))
                g.FillRectangle(back, rect);
            // A selected shape gets a 2 px royal-blue border in place of the style's color and
            // width; dashing still applies.
            using (var pen = new Pen(IsSelected ? Color.RoyalBlue : style.BorderColor, IsSelected ? 2 : style.Border))
            {
                if (style.IsBorderDashed) pen.DashPattern = new[] { style.DashSize, style.DashSize };
                g.DrawRectangle(pen, rect);
            }
        }

        protected static Size Measure(string text, Font font)
        {
            // Null text is measured as an empty string.
            return TextRenderer.MeasureText(text ?? string.Empty, font);
        }
    }

    /// <summary>
    /// 元数据(实体)图形: 头部为名称和命名空间, 下面按组列出成员; 可折叠为只剩头部
    /// </summary>
    public class MetadataShape : Shape
    {
        /// <summary>
        /// Height of one member row. It is used by both AutoSize and Draw, so the two agree.
        /// </summary>
        private const int RowHeight = 18;
        private const int Padding = 6;
        private bool collapsed;
        /// <summary>
        /// Height to restore on expanding. It is taken when the shape collapses and recomputed by
        /// AutoSize.
        /// </summary>
        private int expandedHeight;

        public MetadataShape(MetadataObject metaData, DiagramStyle style)
            : base(metaData, style)
        {
            MetaDataElement = metaData;
        }

        public MetadataObject MetaDataElement { get; private set; }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed == value) return;
                // The height is saved only when collapsing, so the header-only height is never
                // stored as the expanded height.
                if (value) expandedHeight = Height;
                collapsed = value;
                // Goes through the Size setter, so Resize fires. Max keeps the shape at least as
                // tall as the header when expandedHeight is still 0, because AutoSize never ran.
                Size = new Size(Width, value ? HeadHeight : Math.Max(expandedHeight, HeadHeight));
            }
        }

        private int HeadHeight
        {
            // Padding above and below the name, plus the namespace line when shown: with a name
            // font height of 15 and a namespace font height of 12, this gives 6*2+15+12 = 39.
            get { return Padding * 2 + style.NameFont.Height + (style.IsDisplayNameSpace ? style.NameSpaceFont.Height : 0); }
        }

        private Rectangle ChevronBounds
        {
            // A 14x14 box inset 4 px from the top-right corner, in document coordinates because it
            // is built from X and Y.
            get { return new Rectangle(X + Width - 18, Y + 4, 14, 14); }
        }

        public override Size GetExpandSize()
        {
            // While collapsed, reports the size the shape will have when expanded again.
            return collapsed ? new Size(Width, Math.Max(expandedHeight, HeadHeight)) : Size;
        }

        /// <summary>
        /// 显示的成员组: 样式参数 ShowProperties/ShowMethods/ShowEvents 未设置时显示
        /// </summary>
        private IEnumerable<KeyValuePair<ObjectMemberType, List<ObjectMember>>> VisibleGroups
        {
            get
            {
                // Empty groups are skipped. Methods and events each have their own flag; every
                // other member type falls under ShowProperties.
                return MetaDataElement.Groups.Where(g => g.Value.Count > 0 && IsShown(
                    g.Key == ObjectMemberType.EntyityMethod ? StyleParas.ShowMethods
                    : g.Key == ObjectMemberType.EntyityEvent ? StyleParas.ShowEvents : StyleParas.ShowProperties));
            }
        }

        private bool IsShown(StyleParas para)
        {
            object value = style.GetStyleParas(para);
            // A parameter that was never set counts as shown; any other value goes through
            // Convert.ToBoolean.
            return value == null || Convert.ToBoolean(value);
        }

        private string HeadText
        {
            get { return DisplayName(MetaDataElement.Name, MetaDataElement.AliasName); }
        }

        private string DisplayName(string name, string alias)
        {
            // A blank alias always gives the plain name, whatever the display mode.
            if (string.IsNullOrWhiteSpace(alias)) return name;
            switch (style.NameDisplay)
            {
                case NameDisplayMode.Alias:
                    return alias;
                case NameDisplayMode.NameAndAlias:
                    // For example, name Order with alias Purchase gives "Order(Purchase)".
                    return string.Format("{0}({1})", name, alias);
                default:
                    return name;
            }
        }

        private string MemberText(ObjectMember member)
        {
            string text = DisplayName(member.Name, member.AliasName);
            // For example, member Save with ArgStr "int id" and ReturnType bool gives "Save(int
            // id) : bool" while ShowType is shown.
            if (!string.IsNullOrEmpty(member.ArgStr)) text += "(" + member.ArgStr + ")";
            if (IsShown(StyleParas.ShowType) && !string.IsNullOrEmpty(member.ReturnType)) text += " : " + member.ReturnType;
            return text;
        }

        public override void AutoSize()
        {
            // Width is at least 120; the header text gets 24 extra pixels so it keeps clear of the
            // chevron.
            int width = Math.Max(Measure(HeadText, style.NameFont).Width + 24, 120);
            if (style.IsDisplayNameSpace)
                width = Math.Max(width, Measure(MetaDataElement.Namespace, style.NameSpaceFont).Width + 12);
            int rows = 0;
            foreach (var group in VisibleGroups)
                foreach (ObjectMember member in group.Value)
                {
                    // The 30 extra pixels cover the icon column: text starts 24 px in, Draw's
                    // offset.
                    width = Math.Max(width, Measure(MemberText(member), style.Font).Width + 30);
                    rows++;
                }
            // For example, with HeadHeight 39 and two groups of 3 and 2 members: 39 + 5*18 + 2*6 +
            // 6 = 147. The per-group Padding matches the two half paddings Draw adds around each
            // group.
            expandedHeight = HeadHeight + rows * RowHeight + VisibleGroups.Count() * Padding + Padding;
            // A collapsed shape keeps its header height, but expandedHeight is still updated for
            // the next expand.
            Size = new Size(width, collapsed ? HeadHeight : expandedHeight);
        }

        internal override bool Click(PointF location)
        {
            // Only a click inside the chevron box toggles collapse and counts as used; the float
            // point is rounded before the test.
            if (!ChevronBounds.Contains(Point.Round(location))) return false;
            Collapsed = !Collapsed;
            return true;
        }

        public override void Draw(Graphics g)
        {
            Rectangle rect = Bounds;
            DrawFrame(g, rect);
            var head = new Rectangle(rect.X, rect.Y, rect.Width, HeadHeight);
            using (var brush = new LinearGradientBrush(head, style.HeadColor, style.BackgroundColor,
                style.GradientStyle == GradientStyle.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
                g.FillRectangle(brush, Rectangle.Inflate(head, -1, -1));
            var format = new StringFormat { Alignment = style.HeadAlign, Trimming = StringTrimming.EllipsisCharacter };
            int y = rect.Y + Padding;
            using (var brush = new SolidBrush(style.NameColor))
                g.DrawString(HeadText, style.NameFont, brush, new RectangleF(rect.X + 4, y, rect.Width - 24, style.NameFont.Height), format);
            y += style.NameFont.Height;
            if (style.IsDisplayNameSpace)
                using (var brush = new SolidBrush(style.NameSpaceColor))
                    g.DrawString(MetaDataElement.Namespace, style.NameSpaceFont, brush, new RectangleF(rect.X + 4, y, rect.Width - 24, style.NameSpaceFont.Height), format);
            if (MetaDataElement is EntityObject && ((EntityObject)MetaDataElement).Modifier == EntityModifier.Abstract)
                g.DrawString("«abstract»", style.NameSpaceFont, Brushes.Gray, rect.X + 4, rect.Y);
            Rectangle chevron = ChevronBounds;
            using (var pen = new Pen(style.BorderColor))
            {
                g.DrawRectangle(pen, chevron);
                int cy = chevron.Y + chevron.Height / 2;
                // Collapsed shows a downward V and expanded an upward one, both centered
                // vertically in the box.
                g.DrawLines(pen, collapsed
                    ? new[] { new Point(chevron.X + 3, cy - 2), new Point(chevron.X + 7, cy + 2), new Point(chevron.X + 11, cy - 2) }
                    : new[] { new Point(chevron.X + 3, cy + 2), new Point(chevron.X + 7, cy - 2), new Point(chevron.X + 11, cy + 2) });
            }
            // A collapsed shape draws only its header.
            if (collapsed) return;
            y = rect.Y + HeadHeight;
            // The old clip is saved and restored after the rows, so rows that overflow the bounds
            // are cut off without affecting later drawing.
            var clip = g.Clip;
            g.SetClip(rect);
            using (var pen = new Pen(style.BorderColor))
            using (var brush = new SolidBrush(style.GetColor()))
                foreach (var group in VisibleGroups)
                {
                    // Each group starts with a separator line and has half a padding before and
                    // after its rows, the same Padding per group that AutoSize counts.
                    g.DrawLine(pen, rect.X, y, rect.Right, y);
                    y += Padding / 2;
                    foreach (ObjectMember member in group.Value)
                    {
                        Image icon = style.GetIcons(group.Key, member);
                        if (icon != null) g.DrawImage(icon, rect.X + 6, y + 2, 13, 13);
                        g.DrawString(MemberText(member), style.GetFont(group.Key), brush, rect.X + 24, y + 2);
                        y += RowHeight;
                    }
                    y += Padding / 2;
                }
            g.Clip = clip;
        }
    }

    /// <summary>
    /// 注释图形: 折角的便笺, 显示文字
    /// </summary>
    public class CommentShape : Shape
    {
        /// <summary>
        /// Never null, because the setter turns null into an empty string.
        /// </summary>
        private string text = string.Empty;

        public CommentShape(CommentObject metaData, DiagramStyle style)
            : base(metaData, style)
        {
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                // Changing the text does not resize the note; AutoSize must be called for that.
                NeedsRedraw = true;
            }
        }

        public override void AutoSize()
        {
            Size size = Measure(text, style.Font);
            // Text size plus margins, at least 100x40.
            Size = new Size(Math.Max(size.Width + 24, 100), Math.Max(size.Height + 16, 40));
        }

        public override void Draw(Graphics g)
        {
            Rectangle rect = Bounds;
            // Five corners: the top-right corner is cut by a 10 px diagonal, and the next
            // DrawLines draws the fold inside it.
            var points = new[] { new Point(rect.X, rect.Y), new Point(rect.Right - 10, rect.Y), new Point(rect.Right, rect.Y + 10),
                new Point(rect.Right, rect.Bottom), new Point(rect.X, rect.Bottom) };
            using (var back = new SolidBrush(style.BackgroundColor))
                g.FillPolygon(back, points);
            using (var pen = new Pen(IsSelected ? Color.RoyalBlue : style.BorderColor))
            {
                g.DrawPolygon(pen, points);
                g.DrawLines(pen, new[] { new Point(rect.Right - 10, rect.Y), new Point(rect.Right - 10, rect.Y + 10), new Point(rect.Right, rect.Y + 10) });
            }
            using (var brush = new SolidBrush(style.ForeColor))
                g.DrawString(text, style.Font, brush, new RectangleF(rect.X + 6, rect.Y + 8, rect.Width - 18, rect.Height - 10));
        }
    }
}
