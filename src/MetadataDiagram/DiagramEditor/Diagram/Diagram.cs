/*
 * Holds the shapes and connection lines of one metadata diagram and turns mouse, keyboard and menu
 * input into edits on them. Edits go through OnModified, which sets the dirty flag, raises
 * Modified and asks the host to repaint through Invalidated; the host then calls Paint. Shapes are
 * wired to the diagram when they are added, and their Move and Resize events reroute the lines
 * attached to them. Between MouseDown and MouseUp a small drag state is kept: either the selected
 * shapes with their starting positions, or one bend point on the selected line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram
{
    /// <summary>
    /// 图文档: 图形和连线; 在画布上绘制自己, 以鼠标选择、拖动图形和折点, 以菜单和键盘添加、删除元素.
    /// 元素的增删和移动经事件报告, 任何修改置 IsDirty 并发出 Modified.
    /// </summary>
    public partial class Diagram : IDocument, IModifiable
    {
        /// <summary>
        /// List order is z-order: Paint draws in this order and ShapeAt picks the last hit, so the
        /// most recently added shape lies on top.
        /// </summary>
        private readonly List<Shape> shapes = new List<Shape>();
        /// <summary>
        /// Painted before every shape, so shapes cover the line ends.
        /// </summary>
        private readonly List<ConnectionLine> connections = new List<ConnectionLine>();
        private readonly DiagramStyle style = new DiagramStyle();
        private bool isDirty;
        private PointF dragStart;
        /// <summary>
        /// Non-null only between a left-button MouseDown on a shape and the next MouseUp or
        /// MouseDown; it maps every shape selected at that moment to its location then, so a group
        /// moves by one shared offset.
        /// </summary>
        private Dictionary<Shape, Point> dragOrigins;
        /// <summary>
        /// Set by a left-button MouseDown on a line; it belongs to selectedLine.
        /// </summary>
        private BendPoint dragBendPoint;
        /// <summary>
        /// At most one line is selected at a time; this is cleared when that line is removed.
        /// </summary>
        private ConnectionLine selectedLine;

        public Diagram(string name)
        {
            Name = name;
        }

        #region 事件

        public event EntityEventHandler EntityAdded;
        public event EntityEventHandler EntityRemoved;
        public event EntityEventHandler EntityEdit;
        public event EntityEventHandler AutoCreateConnet;
        public event RelationshipEventHandler RelationAdded;
        public event RelationshipEventHandler RelationRemoved;
        public event MoveEventHandler ShapeMoved;
        public event ResizeEventHandler ShapeResized;
        public event EventHandler SelectionChanged;
        public event EventHandler Modified;
        public event EventHandler Invalidated;
        public event PopupWindowEventHandler ShowingWindow;

        #endregion

        #region 属性

        public string Name { get; set; }

        public DiagramStyle Style
        {
            get { return style; }
        }

        public IEnumerable<Shape> Shapes
        {
            // Returns a copy, so callers may add or remove shapes while enumerating it.
            get { return shapes.ToArray(); }
        }

        public IEnumerable<ConnectionLine> Connections
        {
            get { return connections.ToArray(); }
        }

        public int ShapeCount
        {
            get { return shapes.Count; }
        }

        public IEnumerable<Shape> SelectedShapes
        {
            // Also a copy, which lets DeleteSelectedElements remove shapes while looping over the
            // result.
            get { return shapes.Where(s => s.IsSelected).ToArray(); }
        }

        public bool IsDirty
        {
            get { return isDirty; }
        }

        #endregion

        /// <summary>
        /// 元素的样式; 不给元素(null)时为图的样式
        /// </summary>
        public DiagramStyle GetStyle(object element)
        {
            Shape shape = element as Shape;
            return shape != null ? shape.style : style;
        }

        public void Clean()
        {
            // Only clears the flag; no event is raised.
            isDirty = false;
        }

        private void OnModified()
        {
            isDirty = true;
            if (Modified != null) Modified(this, EventArgs.Empty);
            Redraw();
        }

        public void Redraw()
        {
            if (Invalidated != null) Invalidated(this, EventArgs.Empty);
        }

        #region 图形

        /// <summary>
        /// 添加一个空的图形: 注释, 或未填内容的实体
        /// </summary>
        public Shape AddShape(ElementObjectType type)
        {
            DiagramStyle shapeStyle = style.Assign(new DiagramStyle());
            // Comment shapes start with placeholder text, and every other type becomes an entity
            // shape over an unnamed EntityObject; unlike InsertMetaDataShape, this raises no
            // EntityAdded.
            Shape shape = type == ElementObjectType.Comment
                ? (Shape)new CommentShape(new CommentObject("注释"), shapeStyle)
                : new MetadataShape(new EntityObject(string.Empty), shapeStyle);
            AddShape(shape);
            return shape;
        }

        /// <summary>
        /// 为元数据添加图形, 发出 EntityAdded
        /// </summary>
        public Shape InsertMetaDataShape(MetadataObject metadata)
        {
            var shape = new MetadataShape(metadata, style.Assign(new DiagramStyle()));
            AddShape(shape);
            if (EntityAdded != null) EntityAdded(this, new ElementObjectEventArgs(metadata, shape));
            return shape;
        }

        private void AddShape(Shape shape)
        {
            // IDs are one past the current maximum, not the count, so they stay unique after
            // removals: with IDs 1 and 3 left, the next ID is 4.
            shape.ID = shapes.Count == 0 ? 1 : shapes.Max(s => s.ID) + 1;
            // The first shape keeps its own location, and later ones go 40 right of the rightmost
            // edge at Y 20, e.g. a rightmost Right of 260 gives X 300.
            if (shapes.Count > 0) shape.Location = new Point(shapes.Max(s => s.Bounds.Right) + 40, 20);
            shape.Move += Shape_Move;
            shape.Resize += Shape_Resize;
            shapes.Add(shape);
            OnModified();
        }

        private void Shape_Move(object sender, MoveEventArgs e)
        {
            // Every attached line is rerouted before listeners hear of the move, so they see the
            // updated anchors.
            RerouteLines((Shape)sender);
            if (ShapeMoved != null) ShapeMoved(sender, e);
            OnModified();
        }

        private void Shape_Resize(object sender, ResizeEventArgs e)
        {
            RerouteLines((Shape)sender);
            if (ShapeResized != null) ShapeResized(sender, e);
            OnModified();
        }

        private static void RerouteLines(Shape shape)
        {
            foreach (ConnectionLine line in shape.lines)
                line.Reroute();
        }

        /// <summary>
        /// 移除图形及其连线, 发出 EntityRemoved; redraw 为真时随即重绘
        /// </summary>
        public void RemoveEntity(Shape shape, bool redraw)
        {
            // A shape that is not in the diagram is ignored and no event is raised.
            if (!shapes.Remove(shape)) return;
            foreach (ConnectionLine line in shape.ConnetionLines)
                RemoveRelationship(line.Relationship, false);
            shape.Move -= Shape_Move;
            shape.Resize -= Shape_Resize;
            if (EntityRemoved != null) EntityRemoved(this, new ElementObjectEventArgs(shape.MetaData, shape) { Tag = shape.MetaData.FullName });
            // Same as OnModified without the repaint, which redraw=false lets the caller defer, as
            // DeleteSelectedElements does for a batch.
            isDirty = true;
            if (Modified != null) Modified(this, EventArgs.Empty);
            if (redraw) Redraw();
        }

        public List<Shape> FindShapesByName(string fullName)
        {
            // Case-insensitive ordinal match on the full name; one metadata object can appear in
            // several shapes, hence the list.
            return shapes.Where(s => string.Equals(s.MetaData.FullName, fullName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public Shape FindShapeByName(string fullName)
        {
            return FindShapesByName(fullName).FirstOrDefault();
        }

        public Shape FindShapeByID(int id)
        {
            return shapes.FirstOrDefault(s => s.ID == id);
        }

        /// <summary>
        /// 清空图形和连线(不发出增删事件)
        /// </summary>
        public void Clear()
        {
            // Raises no removal events and leaves isDirty unchanged.
            shapes.Clear();
            connections.Clear();
            selectedLine = null;
            Redraw();
        }

        #endregion

        #region 连线

        /// <summary>
        /// 在两个图形间添加连线, 发出 RelationAdded; 同名的连线已在两图形之间时不添加, 返回 null.
        /// 继承线以子、父实体名命名.
        /// </summary>
        public ConnectionLine AddConnetion(Shape startShape, Shape endShape, RelationshipType type, string name = null)
        {
            if (startShape == null || endShape == null) return null;
            Relationship relationship;
            // Comment lines get a plain Relationship; every other non-generalization type,
            // Composition included, gets an AssociationRelationship and is drawn by an
            // AssociationLine with end labels.
            if (type == RelationshipType.Generalization)
                relationship = new GeneralizationRelationship(startShape.MetaData.Name, endShape.MetaData.Name);
            else if (type == RelationshipType.Comment)
                relationship = new Relationship(type, name ?? string.Empty);
            else
                relationship = new AssociationRelationship(type, name ?? string.Empty);
            // A line with the same name and type that already joins the two shapes in either
            // direction blocks the new one; for a self-loop, any such line on the shape counts.
            if (startShape.lines.Any(l => l.Relationship.Name == relationship.Name && l.Relationship.RelationshipType == type
                && (l.EndShape == endShape || l.StartShape == endShape)))
                return null;
            ConnectionLine line = relationship is AssociationRelationship
                ? new AssociationLine(startShape, endShape, (AssociationRelationship)relationship)
                : new ConnectionLine(startShape, endShape, relationship);
            line.ID = connections.Count == 0 ? 1 : connections.Max(c => c.ID) + 1;
            // Reroute creates both anchors, so the line has points before it is first painted or
            // hit-tested.
            line.Reroute();
            startShape.lines.Add(line);
            // A self-loop is registered only once, so moving the shape reroutes it only once.
            if (endShape != startShape) endShape.lines.Add(line);
            connections.Add(line);
            if (RelationAdded != null) RelationAdded(this, new RelationshipEventArgs(relationship));
            OnModified();
            return line;
        }

        /// <summary>
        /// 移除关系的连线, 发出 RelationRemoved; delRelation 告知接收者是否同时删除元数据中的关系
        /// </summary>
        public void RemoveRelationship(Relationship relationship, bool delRelation)
        {
            // Lines are matched to relationships with ==, and only the first match is removed.
            ConnectionLine line = connections.FirstOrDefault(c => c.Relationship == relationship);
            if (line == null) return;
            connections.Remove(line);
            line.StartShape.lines.Remove(line);
            line.EndShape.lines.Remove(line);
            // Clearing the selection keeps a later delete or drag from acting on a line that is
            // gone.
            if (selectedLine == line) selectedLine = null;
            if (RelationRemoved != null) RelationRemoved(this, new RelationshipEventArgs(relationship, delRelation));
            OnModified();
        }

        #endregion

        #region 绘制

        public RectangleF GetDocumentArea()
        {
            // Starting from a 1x1 rectangle at the origin keeps (0,0) inside the area. E.g. one
            // shape at (50,50,100,60) gives (0,0,150,110), which inflating by 20 turns into
            // (-20,-20,190,150).
            Rectangle area = new Rectangle(0, 0, 1, 1);
            foreach (Shape shape in shapes)
                area = Rectangle.Union(area, shape.Bounds);
            foreach (ConnectionLine line in connections)
                foreach (Point p in line.GetPoints())
                    area = Rectangle.Union(area, new Rectangle(p, new Size(1, 1)));
            area.Inflate(20, 20);
            return area;
        }

        public void Paint(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (ConnectionLine line in connections)
            {
                line.Draw(g, style);
                line.NeedsRedraw = false;
            }
            foreach (Shape shape in shapes)
            {
                shape.Draw(g);
                shape.NeedsRedraw = false;
            }
        }

        #endregion

        #region 鼠标和键盘

        private Shape ShapeAt(PointF p)
        {
            // Searching from the end returns the topmost shape, the one drawn last.
            return shapes.LastOrDefault(s => s.Bounds.Contains(Point.Round(p)));
        }

        private void Select(Shape shape, ConnectionLine line, bool add)
        {
            // Without add the shape selection is replaced; the line selection is always replaced,
            // so selecting a shape deselects any line, and with add the shape's state toggles.
            if (!add)
                foreach (Shape s in shapes) s.IsSelected = false;
            if (selectedLine != null) selectedLine.IsSelected = false;
            selectedLine = line;
            if (line != null) line.IsSelected = true;
            if (shape != null) shape.IsSelected = !add || !shape.IsSelected;
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            Redraw();
        }

        public void MouseDown(AbsoluteMouseEventArgs e)
        {
            dragOrigins = null;
            dragBendPoint = null;
            Shape shape = ShapeAt(e.Location);
            if (shape != null)
            {
                // A left click that the shape handles itself ends here, without changing the
                // selection or starting a drag.
                if (e.Button == MouseButtons.Left && shape.Click(e.Location)) return;
                // Clicking an already selected shape keeps the multi-selection, so the whole group
                // can be dragged; with Ctrl held, the clicked shape toggles instead.
                if (!shape.IsSelected || (Control.ModifierKeys & Keys.Control) != 0)
                    Select(shape, null, (Control.ModifierKeys & Keys.Control) != 0);
                if (e.Button == MouseButtons.Left)
                {
                    dragStart = e.Location;
                    dragOrigins = SelectedShapes.ToDictionary(s => s, s => s.Location);
                }
                return;
            }
            // The tolerance is divided by Zoom so it stays constant on screen, e.g. at zoom 2 it
            // is 2 document units; later lines win, as with shapes, and an empty hit clears all
            // selection.
            ConnectionLine line = connections.LastOrDefault(c => c.Contains(e.Location, 4 / e.Zoom));
            Select(null, line, false);
            if (line != null && e.Button == MouseButtons.Left)
            {
                // An existing point within 5 units is grabbed, anchors included. Otherwise a new
                // manual point is created at the click, hung on the start shape and inserted right
                // after the start anchor.
                dragBendPoint = line.FindBendPoint(e.Location);
                if (dragBendPoint == null)
                {
                    dragBendPoint = new BendPoint(line.StartShape, true, false, line.Isstraight) { Location = Point.Round(e.Location) };
                    line.BendPoints.AddAfter(line.BendPoints.First, dragBendPoint);
                }
            }
        }

        public void MouseMove(AbsoluteMouseEventArgs e)
        {
            if (dragOrigins != null)
            {
                // The offset from the press point is truncated to whole units and applied to each
                // shape's recorded start position, not accumulated on every move.
                var offset = new Size((int)(e.Location.X - dragStart.X), (int)(e.Location.Y - dragStart.Y));
                foreach (var origin in dragOrigins)
                    origin.Key.Location = new Point(Math.Max(0, origin.Value.X + offset.Width), Math.Max(0, origin.Value.Y + offset.Height));
            }
            else if (dragBendPoint != null && selectedLine != null)
            {
                // MoveBendPoint reroutes the line; the diagram then marks itself modified, because
                // a bend point raises no shape events.
                selectedLine.MoveBendPoint(dragBendPoint, Point.Round(e.Location));
                OnModified();
            }
        }

        public void MouseUp(AbsoluteMouseEventArgs e)
        {
            dragOrigins = null;
            dragBendPoint = null;
        }

        /// <summary>
        /// 双击实体发出 EntityEdit; 双击注释弹出文字编辑框
        /// </summary>
        public void DoubleClick(AbsoluteMouseEventArgs e)
        {
            Shape shape = ShapeAt(e.Location);
            if (shape is CommentShape)
                EditComment((CommentShape)shape);
            else if (shape != null && EntityEdit != null)
                EntityEdit(this, new ElementObjectEventArgs(shape.MetaData, shape));
        }

        private void EditComment(CommentShape comment)
        {
            // Without a ShowingWindow subscriber there is nothing to host the editor, so no
            // editing starts.
            if (ShowingWindow == null) return;
            var editor = new TextBox { Multiline = true, Text = comment.Text, Size = comment.Size };
            // The edit is committed when the box loses focus; unchanged text triggers no
            // OnModified, and the editor is disposed in either case.
            editor.Leave += (s, e) =>
            {
                if (comment.Text != editor.Text)
                {
                    comment.Text = editor.Text;
                    comment.AutoSize();
                    OnModified();
                }
                editor.Dispose();
            };
            ShowingWindow(this, new PopupWindowEventArgs(editor, comment.Location));
        }

        public void KeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) DeleteSelectedElements();
        }

        /// <summary>
        /// 删除选中的图形和连线; 删除关系线时询问是否同时删除元数据中的关系
        /// </summary>
        public void DeleteSelectedElements()
        {
            if (selectedLine != null)
            {
                // The question is asked only when the relationship has a Tag; otherwise
                // delRelation is false.
                bool delRelation = selectedLine.Relationship.Tag != null && MessageBox.Show("是否同时删除实体中的关系？", "删除连线",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                RemoveRelationship(selectedLine.Relationship, delRelation);
            }
            // Each removal defers its repaint to the single Redraw below.
            foreach (Shape shape in SelectedShapes)
                RemoveEntity(shape, false);
            Redraw();
        }

        #endregion

        #region 菜单

        public DynamicMenu GetDynamicMenu()
        {
            var menu = new DynamicMenu();
            // Toolbar commands use the fixed point (20,20); the context menu passes the click
            // location instead.
            AddEntityMenuItems(menu, new Point(20, 20));
            menu.Add(new ToolStripButton("添加注释", Resources.Comment, (s, e) => AddComment(new Point(20, 20))) { DisplayStyle = ToolStripItemDisplayStyle.Image });
            menu.Add(new ToolStripButton("全部折叠", Resources.CollapseAll, (s, e) => SetCollapsed(true)) { DisplayStyle = ToolStripItemDisplayStyle.Image });
            menu.Add(new ToolStripButton("全部展开", Resources.ExpandAll, (s, e) => SetCollapsed(false)) { DisplayStyle = ToolStripItemDisplayStyle.Image });
            menu.Add(new ToolStripButton("删除", Resources.Delete, (s, e) => DeleteSelectedElements()) { DisplayStyle = ToolStripItemDisplayStyle.Image });
            return menu;
        }

        public ContextMenuStrip GetContextMenu(AbsoluteMouseEventArgs e)
        {
            var menu = new ContextMenuStrip();
            Shape[] selected = SelectedShapes.ToArray();
            Point location = Point.Round(e.Location);
            if (selected.Length == 0 && selectedLine == null)
            {
                var items = new DynamicMenu();
                AddEntityMenuItems(items, location);
                // Toolbar items are re-created as menu items that forward their click; each lambda
                // captures its own item, because the foreach variable is fresh on every iteration.
                foreach (ToolStripItem item in items)
                    menu.Items.Add(item.Text, item.Image, (s, a) => item.PerformClick());
                menu.Items.Add("添加注释", Resources.Comment, (s, a) => AddComment(location));
                return menu;
            }
            if (selected.Length == 1 && selected[0].MetaData.MetaDataType == ElementObjectType.Entity)
            {
                Shape shape = selected[0];
                menu.Items.Add("编辑实体", Resources.EditMembers, (s, a) => { if (EntityEdit != null) EntityEdit(this, new ElementObjectEventArgs(shape.MetaData, shape)); });
                menu.Items.Add("自动创建连线", Resources.Association, (s, a) => { if (AutoCreateConnet != null) AutoCreateConnet(this, new ElementObjectEventArgs(shape.MetaData, shape)); });
            }
            var relationItems = new DynamicMenu();
            AddRelationMenuItems(relationItems, selected);
            menu.Items.AddRange(relationItems.ToArray());
            if (selected.Length > 0)
                menu.Items.Add("连接注释", Resources.CommentRel, (s, a) =>
                {
                    // The comment is placed 40 right of the first selected shape and linked to
                    // every selected shape with a Comment line.
                    Shape comment = AddComment(new Point(selected[0].X + selected[0].Width + 40, selected[0].Y));
                    foreach (Shape shape in selected) AddConnetion(shape, comment, RelationshipType.Comment);
                });
            menu.Items.Add("删除", Resources.Delete, (s, a) => DeleteSelectedElements());
            return menu;
        }

        /// <summary>
        /// 实体的添加命令(由实体元数据部分提供)
        /// </summary>
        partial void AddEntityMenuItems(DynamicMenu menu, Point location);

        /// <summary>
        /// 选中图形间建立关系的命令(由实体元数据部分提供)
        /// </summary>
        partial void AddRelationMenuItems(DynamicMenu menu, Shape[] selected);

        private Shape AddComment(Point location)
        {
            Shape comment = AddShape(ElementObjectType.Comment);
            comment.Location = location;
            comment.AutoSize();
            return comment;
        }

        private void SetCollapsed(bool collapsed)
        {
            // Only entity shapes collapse; comment shapes are skipped.
            foreach (MetadataShape shape in shapes.OfType<MetadataShape>())
                shape.Collapsed = collapsed;
        }

        #endregion
    }
}
