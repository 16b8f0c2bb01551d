// Stand-in for TreeViewAdv (Aga.Controls.Tree.TreeViewAdv and TreeNodeAdv), written from this project's
// callers: an owner-drawn tree over an ITreeModel. Children are asked of the model when a node is expanded
// (or looked up), filtered by ViewFilter, and kept in step with the model's Nodes*/StructureChanged events.
// Rows show the plus/minus glyph and the NodeControls; single or multi selection, F2 rename, incremental
// search and drag-over validation through DropNodeValidating.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// This stub has only Single and Multi, while the library also offers MultiSameParent.
    /// </summary>
    public enum TreeSelectionMode
    {
        Single,
        Multi
    }

    /// <summary>The type of DefaultToolTipProvider; the callers set none, so the tree shows no tool tips.</summary>
    public interface IToolTipProvider
    {
    }

    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(MouseEventArgs args, TreeNodeAdv node)
            : base(args.Button, args.Clicks, args.X, args.Y, args.Delta)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    /// <summary>Raised while dragging over a node; clearing Node rejects the drop.</summary>
    public class DropNodeValidatingEventArgs : EventArgs
    {
        public DropNodeValidatingEventArgs(Point point, TreeNodeAdv node)
        {
            Point = point;
            Node = node;
        }

        public Point Point { get; private set; }

        public TreeNodeAdv Node { get; set; }
    }

    /// <summary>A node of the view; Tag is the model element it shows.</summary>
    public class TreeNodeAdv
    {
        internal readonly List<TreeNodeAdv> Children = new List<TreeNodeAdv>();
        internal bool ChildrenLoaded;
        internal bool IsExpandingNow;
        private bool _isExpanded;

        internal TreeNodeAdv(TreeViewAdv tree, TreeNodeAdv parent, object tag)
        {
            Tree = tree;
            Parent = parent;
            Tag = tag;
        }

        public TreeViewAdv Tree { get; private set; }

        public TreeNodeAdv Parent { get; internal set; }

        public object Tag { get; private set; }

        /// <summary>The root (no parent) is always expanded.</summary>
        public bool IsExpanded
        {
            get { return Parent == null || _isExpanded; }
        }

        public bool IsSelected
        {
            get { return Tree.IsNodeSelected(this); }
            set { Tree.SetNodeSelected(this, value); }
        }

        public TreeNodeAdv PreviousNode
        {
            get { return Sibling(-1); }
        }

        public TreeNodeAdv NextNode
        {
            get { return Sibling(1); }
        }

        internal int Level
        {
            get { return Parent == null ? -1 : Parent.Level + 1; }
        }

        internal TreePath Path
        {
            get
            {
                var items = new List<object>();
                for (TreeNodeAdv n = this; n.Parent != null; n = n.Parent)
                    items.Insert(0, n.Tag);
                return new TreePath(items.ToArray());
            }
        }

        /// <summary>Once the children are known a node without children is a leaf; before that the model says.</summary>
        internal bool IsLeaf
        {
            get { return ChildrenLoaded ? Children.Count == 0 : Tree.Model == null || Tree.Model.IsLeaf(Path); }
        }

        private TreeNodeAdv Sibling(int offset)
        {
            if (Parent == null)
                return null;
            int index = Parent.Children.IndexOf(this) + offset;
            return index >= 0 && index < Parent.Children.Count ? Parent.Children[index] : null;
        }

        /// <summary>Expands this node, and with ignoreChildren false every node below it too.</summary>
        public void Expand(bool ignoreChildren = true)
        {
            Tree.EnsureChildren(this);
            _isExpanded = true;
            if (!ignoreChildren)
                foreach (TreeNodeAdv child in Children.ToArray())
                    child.Expand(false);
            Tree.OnRowsChanged();
        }

        public void Collapse(bool ignoreChildren = true)
        {
            _isExpanded = false;
            if (!ignoreChildren)
                foreach (TreeNodeAdv child in Children)
                    child.Collapse(false);
            Tree.OnRowsChanged();
        }
    }

    public class TreeViewAdv : ScrollableControl
    {
        private const int Indent = 19;
        private const int GlyphWidth = 16;

        private ITreeModel _model;
        private ITreeViewAdvFilter _viewFilter;
        private TreeNodeAdv _root;
        private List<TreeNodeAdv> _rows;
        private readonly List<TreeNodeAdv> _selection = new List<TreeNodeAdv>();
        private TreeNodeAdv _current;
        private TreeNodeAdv _pendingSingleSelect;
        private TreeNodeAdv _dropNode;
        private Point _mouseDownPoint;
        private TreeNodeAdv _mouseDownNode;
        private int _updateCount;
        private bool _selectionChangedPending;
        private TextBox _editor;
        private TreeNodeAdv _editNode;
        private string _searchText = "";
        private DateTime _searchTime;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            RowHeight = 16;
            ShowLines = true;
            LineColor = SystemColors.ControlDark;
            DragDropMarkColor = Color.Black;
            NodeControls = new NodeControlsCollection(this);
            _root = new TreeNodeAdv(this, null, null);
        }

        #region Properties

        public ITreeModel Model
        {
            get { return _model; }
            set
            {
                if (_model == value)
                    return;
                if (_model != null)
                {
                    _model.NodesChanged -= Model_NodesChanged;
                    _model.NodesInserted -= Model_NodesInserted;
                    _model.NodesRemoved -= Model_NodesRemoved;
                    _model.StructureChanged -= Model_StructureChanged;
                }
                _model = value;
                if (_model != null)
                {
                    _model.NodesChanged += Model_NodesChanged;
                    _model.NodesInserted += Model_NodesInserted;
                    _model.NodesRemoved += Model_NodesRemoved;
                    _model.StructureChanged += Model_StructureChanged;
                }
                ResetRoot();
            }
        }

        /// <summary>Elements that the filter does not select are left out of the view; setting it reloads the tree.</summary>
        public ITreeViewAdvFilter ViewFilter
        {
            get { return _viewFilter; }
            set
            {
                _viewFilter = value;
                ResetRoot();
            }
        }

        public Collection<NodeControl> NodeControls { get; private set; }

        public TreeSelectionMode SelectionMode { get; set; }

        public int RowHeight { get; set; }

        public bool ShowLines { get; set; }

        public Color LineColor { get; set; }

        public Color DragDropMarkColor { get; set; }

        /// <summary>
        /// Stored but never read in this stub; the library's tree asks this provider for node tool
        /// tips.
        /// </summary>
        public IToolTipProvider DefaultToolTipProvider { get; set; }

        /// <summary>
        /// Stored but never read in this stub. In the library it sets how much of a row's top edge
        /// counts as dropping before the node, whereas here a drag over a row always marks the node
        /// itself.
        /// </summary>
        public float TopEdgeSensivity { get; set; }

        /// <summary>The most recently selected node while it is selected, else the first selected one.</summary>
        public TreeNodeAdv SelectedNode
        {
            get
            {
                if (_current != null && _selection.Contains(_current))
                    return _current;
                return _selection.Count > 0 ? _selection[0] : null;
            }
            set
            {
                _selection.Clear();
                if (value != null)
                    _selection.Add(value);
                _current = value;
                OnSelectionChanged();
            }
        }

        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get { return new ReadOnlyCollection<TreeNodeAdv>(_selection.ToList()); }
        }

        #endregion

        #region Public methods

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
            {
                if (_selectionChangedPending)
                    OnSelectionChanged();
                OnRowsChanged();
            }
        }

        public void ClearSelection()
        {
            if (_selection.Count == 0)
                return;
            _selection.Clear();
            OnSelectionChanged();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (TreeNodeAdv node in _root.Children.ToArray())
                node.Expand(false);
            EndUpdate();
        }

        /// <summary>Walks the path from the root, asking the model for children not fetched yet.</summary>
        public TreeNodeAdv FindNode(TreePath path)
        {
            return Walk(path, true);
        }

        /// <summary>Searches the nodes fetched so far for the one showing tag.</summary>
        public TreeNodeAdv FindNodeByTag(object tag)
        {
            return FindByTag(_root, tag);
        }

        #endregion

        #region Model and nodes

        private void ResetRoot()
        {
            EndEdit(false);
            _root = new TreeNodeAdv(this, null, null);
            bool hadSelection = _selection.Count > 0;
            _selection.Clear();
            _current = null;
            if (_model != null)
                EnsureChildren(_root);
            if (hadSelection)
                OnSelectionChanged();
            OnRowsChanged();
        }

        private List<object> QueryChildren(TreeNodeAdv node)
        {
            var list = new List<object>();
            if (_model == null)
                return list;
            var items = _model.GetChildren(node.Path);
            if (items != null)
                foreach (object item in items)
                    if (_viewFilter == null || _viewFilter.Select(this, node.Tag, item))
                        list.Add(item);
            return list;
        }

        internal void EnsureChildren(TreeNodeAdv node)
        {
            if (node.ChildrenLoaded)
                return;
            node.IsExpandingNow = true;
            try
            {
                foreach (object item in QueryChildren(node))
                    node.Children.Add(new TreeNodeAdv(this, node, item));
                node.ChildrenLoaded = true;
            }
            finally
            {
                node.IsExpandingNow = false;
            }
        }

        /// <summary>Re-reads the children of node, keeping the existing nodes (and their state) of elements still there.</summary>
        private void Reload(TreeNodeAdv node)
        {
            var old = node.Children.ToList();
            node.Children.Clear();
            foreach (object item in QueryChildren(node))
            {
                TreeNodeAdv child = old.FirstOrDefault(n => Equals(n.Tag, item));
                if (child != null)
                {
                    old.Remove(child);
                    if (child.ChildrenLoaded)
                        Reload(child);
                }
                else
                {
                    child = new TreeNodeAdv(this, node, item);
                }
                node.Children.Add(child);
            }
            node.ChildrenLoaded = true;
            old.ForEach(Forget);
        }

        /// <summary>Drops a removed node (and its subtree) from the selection.</summary>
        private void Forget(TreeNodeAdv node)
        {
            node.Children.ForEach(Forget);
            if (_selection.Remove(node))
                OnSelectionChanged();
            if (_editNode == node)
                EndEdit(false);
        }

        private TreeNodeAdv Walk(TreePath path, bool load)
        {
            TreeNodeAdv node = _root;
            foreach (object item in path.FullPath)
            {
                if (load)
                    EnsureChildren(node);
                node = node.Children.FirstOrDefault(n => Equals(n.Tag, item));
                if (node == null)
                    return null;
            }
            return node;
        }

        private static TreeNodeAdv FindByTag(TreeNodeAdv parent, object tag)
        {
            foreach (TreeNodeAdv child in parent.Children)
            {
                if (Equals(child.Tag, tag))
                    return child;
                TreeNodeAdv found = FindByTag(child, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void Model_NodesInserted(object sender, TreeModelEventArgs e)
        {
            TreeNodeAdv parent = Walk(e.Path, false);
            if (parent == null || !parent.ChildrenLoaded)
            {
                Invalidate();
                return;
            }
            for (int i = 0; i < e.Children.Length; i++)
            {
                object item = e.Children[i];
                if (parent.Children.Any(n => Equals(n.Tag, item)) || (_viewFilter != null && !_viewFilter.Select(this, parent.Tag, item)))
                    continue;
                int index = i < e.Indices.Length ? Math.Max(0, Math.Min(e.Indices[i], parent.Children.Count)) : parent.Children.Count;
                parent.Children.Insert(index, new TreeNodeAdv(this, parent, item));
            }
            OnRowsChanged();
        }

        private void Model_NodesRemoved(object sender, TreeModelEventArgs e)
        {
            TreeNodeAdv parent = Walk(e.Path, false);
            if (parent == null || !parent.ChildrenLoaded)
                return;
            var removed = e.Children.Length > 0
                ? parent.Children.Where(n => e.Children.Any(c => Equals(c, n.Tag))).ToList()
                : e.Indices.Where(i => i >= 0 && i < parent.Children.Count).Select(i => parent.Children[i]).ToList();
            foreach (TreeNodeAdv node in removed)
            {
                parent.Children.Remove(node);
                Forget(node);
            }
            OnRowsChanged();
        }

        private void Model_NodesChanged(object sender, TreeModelEventArgs e)
        {
            OnRowsChanged();
        }

        private void Model_StructureChanged(object sender, TreePathEventArgs e)
        {
            TreeNodeAdv node = Walk(e.Path, false);
            if (node != null && node.ChildrenLoaded)
                Reload(node);
            OnRowsChanged();
        }

        #endregion

        #region Selection

        internal bool IsNodeSelected(TreeNodeAdv node)
        {
            return _selection.Contains(node);
        }

        internal void SetNodeSelected(TreeNodeAdv node, bool selected)
        {
            if (selected == _selection.Contains(node))
                return;
            if (selected)
            {
                if (SelectionMode == TreeSelectionMode.Single)
                    _selection.Clear();
                _selection.Add(node);
                _current = node;
            }
            else
            {
                _selection.Remove(node);
            }
            OnSelectionChanged();
        }

        private void SelectRange(TreeNodeAdv from, TreeNodeAdv to)
        {
            var rows = Rows;
            int a = rows.IndexOf(from), b = rows.IndexOf(to);
            if (a < 0 || b < 0)
            {
                SelectedNode = to;
                return;
            }
            _selection.Clear();
            _selection.AddRange(rows.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1));
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            if (_updateCount > 0)
            {
                _selectionChangedPending = true;
                return;
            }
            _selectionChangedPending = false;
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Layout

        /// <summary>The nodes shown as rows: the root's children and, under expanded nodes, theirs.</summary>
        private List<TreeNodeAdv> Rows
        {
            get
            {
                if (_rows == null)
                {
                    _rows = new List<TreeNodeAdv>();
                    AddRows(_root);
                }
                return _rows;
            }
        }

        private void AddRows(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.Children)
            {
                _rows.Add(child);
                if (child.IsExpanded && child.ChildrenLoaded)
                    AddRows(child);
            }
        }

        internal void OnRowsChanged()
        {
            _rows = null;
            if (_updateCount > 0)
                return;
            int width = 0;
            foreach (TreeNodeAdv node in Rows)
            {
                var layout = RowLayout(node, 0);
                width = Math.Max(width, layout.Count > 0 ? layout[layout.Count - 1].Value.Right : GlyphStart(node) + GlyphWidth);
            }
            AutoScrollMinSize = new Size(width + 4, Rows.Count * RowHeight);
            Invalidate();
        }

        private int GlyphStart(TreeNodeAdv node)
        {
            return node.Level * Indent + 2;
        }

        /// <summary>The visible node controls of a node's row with their bounds in content coordinates.</summary>
        private List<KeyValuePair<NodeControl, Rectangle>> RowLayout(TreeNodeAdv node, int y)
        {
            var list = new List<KeyValuePair<NodeControl, Rectangle>>();
            int x = GlyphStart(node) + GlyphWidth;
            foreach (NodeControl control in NodeControls)
            {
                if (!control.IsVisible(node))
                    continue;
                x += control.LeftMargin;
                int width = control.MeasureWidth(node);
                list.Add(new KeyValuePair<NodeControl, Rectangle>(control, new Rectangle(x, y, width, RowHeight)));
                x += width;
            }
            return list;
        }

        private Point ToContent(Point client)
        {
            return new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
        }

        private TreeNodeAdv NodeAt(Point client)
        {
            Point p = ToContent(client);
            int index = p.Y / RowHeight;
            return p.Y >= 0 && index < Rows.Count ? Rows[index] : null;
        }

        private void EnsureVisible(TreeNodeAdv node)
        {
            for (TreeNodeAdv p = node.Parent; p != null && p.Parent != null; p = p.Parent)
                if (!p.IsExpanded)
                    p.Expand();
            int top = Rows.IndexOf(node) * RowHeight;
            int scroll = -AutoScrollPosition.Y;
            if (top < scroll)
                AutoScrollPosition = new Point(-AutoScrollPosition.X, top);
            else if (top + RowHeight > scroll + ClientSize.Height)
                AutoScrollPosition = new Point(-AutoScrollPosition.X, top + RowHeight - ClientSize.Height);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_updateCount > 0)
                return;
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            var rows = Rows;
            int first = Math.Max(0, -AutoScrollPosition.Y / RowHeight);
            int last = Math.Min(rows.Count - 1, (-AutoScrollPosition.Y + ClientSize.Height) / RowHeight);
            for (int i = first; i <= last; i++)
                DrawRow(g, rows[i], i * RowHeight);
        }

        private void DrawRow(Graphics g, TreeNodeAdv node, int y)
        {
            int glyphX = GlyphStart(node);
            var layout = RowLayout(node, y);
            bool selected = _selection.Contains(node);
            if (selected && layout.Count > 0)
            {
                // The text is highlighted; a row without text is highlighted whole.
                var text = layout.Where(item => item.Key is NodeTextBox).Select(item => item.Value).DefaultIfEmpty(
                    Rectangle.FromLTRB(layout[0].Value.Left, y, layout[layout.Count - 1].Value.Right, y + RowHeight)).First();
                using (var brush = new SolidBrush(Focused ? SystemColors.Highlight : SystemColors.ControlDark))
                    g.FillRectangle(brush, text.X, y, Math.Max(text.Width, 1), RowHeight);
            }
            if (node == _dropNode)
                using (var pen = new Pen(DragDropMarkColor))
                    g.DrawRectangle(pen, glyphX, y, Math.Max(AutoScrollMinSize.Width, ClientSize.Width) - glyphX - 1, RowHeight - 1);
            if (ShowLines)
                DrawLines(g, node, y);
            if (!node.IsLeaf)
            {
                var box = new Rectangle(glyphX + 3, y + (RowHeight - 9) / 2, 8, 8);
                using (var brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, box);
                g.DrawRectangle(SystemPens.ControlDark, box);
                int cy = box.Top + 4;
                g.DrawLine(SystemPens.ControlText, box.Left + 2, cy, box.Right - 2, cy);
                if (!node.IsExpanded)
                    g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
            }
            foreach (var item in layout)
                item.Key.Draw(node, g, item.Value, selected && Focused);
        }

        private void DrawLines(Graphics g, TreeNodeAdv node, int y)
        {
            using (var pen = new Pen(LineColor) { DashStyle = DashStyle.Dot })
            {
                int cx = GlyphStart(node) + 7, cy = y + RowHeight / 2;
                g.DrawLine(pen, cx, cy, cx + GlyphWidth - 7, cy);
                g.DrawLine(pen, cx, node.PreviousNode == null && node.Level == 0 ? cy : y, cx, node.NextNode != null ? y + RowHeight : cy);
                for (TreeNodeAdv p = node.Parent; p != null && p.Parent != null; p = p.Parent)
                {
                    if (p.NextNode != null)
                    {
                        int px = GlyphStart(p) + 7;
                        g.DrawLine(pen, px, y, px, y + RowHeight);
                    }
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            EndEdit(true);
            _pendingSingleSelect = null;
            TreeNodeAdv node = NodeAt(e.Location);
            _mouseDownNode = node;
            _mouseDownPoint = e.Location;
            if (node == null)
                return;
            int x = ToContent(e.Location).X;
            int glyphX = GlyphStart(node);
            if (e.Button == MouseButtons.Left && x >= glyphX && x < glyphX + GlyphWidth && !node.IsLeaf)
            {
                _mouseDownNode = null;
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
                return;
            }
            var hit = RowLayout(node, 0).FirstOrDefault(item => item.Value.Left <= x && x < item.Value.Right).Key;
            if (e.Button == MouseButtons.Left && hit is NodeCheckBox)
            {
                ((NodeCheckBox)hit).Toggle(node);
                return;
            }
            bool multi = SelectionMode == TreeSelectionMode.Multi;
            if (e.Button == MouseButtons.Left && multi && (ModifierKeys & Keys.Control) != 0)
            {
                node.IsSelected = !node.IsSelected;
            }
            else if (e.Button == MouseButtons.Left && multi && (ModifierKeys & Keys.Shift) != 0 && _current != null)
            {
                SelectRange(_current, node);
            }
            else if (!node.IsSelected)
            {
                SelectedNode = node;
            }
            else if (e.Button == MouseButtons.Left)
            {
                _current = node;
                _pendingSingleSelect = node;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Size drag = SystemInformation.DragSize;
            if (e.Button == MouseButtons.Left && AllowDrop && _mouseDownNode != null && _mouseDownNode.IsSelected
                && (Math.Abs(e.X - _mouseDownPoint.X) > drag.Width || Math.Abs(e.Y - _mouseDownPoint.Y) > drag.Height))
            {
                _mouseDownNode = null;
                _pendingSingleSelect = null;
                DoDragDrop(_selection.ToArray(), DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_pendingSingleSelect != null && _selection.Count > 1)
                SelectedNode = _pendingSingleSelect;
            _pendingSingleSelect = null;
            _mouseDownNode = null;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeNodeAdv node = NodeAt(e.Location);
            int x = ToContent(e.Location).X;
            if (node == null || x < GlyphStart(node) + GlyphWidth)
                return;
            if (NodeMouseDoubleClick != null)
                NodeMouseDoubleClick(this, new TreeNodeAdvMouseEventArgs(e, node));
            if (node.Tree == this && !node.IsLeaf && Rows.Contains(node))
            {
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var rows = Rows;
            TreeNodeAdv node = SelectedNode;
            int index = node == null ? -1 : rows.IndexOf(node);
            TreeNodeAdv target = null;
            switch (e.KeyCode)
            {
                case Keys.F2:
                    if (node != null)
                        BeginEdit(node);
                    return;
                case Keys.Up:
                    target = index > 0 ? rows[index - 1] : rows.FirstOrDefault();
                    break;
                case Keys.Down:
                    target = index + 1 < rows.Count ? rows[index + 1] : rows.LastOrDefault();
                    break;
                case Keys.Left:
                    if (node != null && node.IsExpanded && !node.IsLeaf)
                        node.Collapse();
                    else if (node != null && node.Parent != _root)
                        target = node.Parent;
                    break;
                case Keys.Right:
                    if (node != null && !node.IsExpanded)
                        node.Expand();
                    else if (node != null && node.Children.Count > 0)
                        target = node.Children[0];
                    break;
                default:
                    return;
            }
            e.Handled = true;
            if (target == null)
                return;
            if (e.Shift && SelectionMode == TreeSelectionMode.Multi && node != null)
            {
                SelectRange(node, target);
                _current = target;
            }
            else
            {
                SelectedNode = target;
            }
            EnsureVisible(target);
        }

        /// <summary>Typing selects the next node whose text starts with what was typed within the last second.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NodeTextBox textBox = NodeControls.OfType<NodeTextBox>().FirstOrDefault(c => c.IncrementalSearchEnabled);
            if (textBox == null || char.IsControl(e.KeyChar))
                return;
            _searchText = (DateTime.Now - _searchTime).TotalSeconds < 1 ? _searchText + e.KeyChar : e.KeyChar.ToString();
            _searchTime = DateTime.Now;
            var rows = Rows;
            int start = SelectedNode == null ? 0 : Math.Max(0, rows.IndexOf(SelectedNode));
            for (int i = 0; i < rows.Count; i++)
            {
                TreeNodeAdv node = rows[(start + (_searchText.Length == 1 ? i + 1 : i)) % rows.Count];
                if (textBox.GetText(node).StartsWith(_searchText, StringComparison.CurrentCultureIgnoreCase))
                {
                    SelectedNode = node;
                    EnsureVisible(node);
                    e.Handled = true;
                    return;
                }
            }
        }

        #endregion

        #region In-place editing

        /// <summary>Opens a text box over the node's text when its NodeTextBox allows editing it.</summary>
        private void BeginEdit(TreeNodeAdv node)
        {
            EndEdit(true);
            NodeTextBox textBox = NodeControls.OfType<NodeTextBox>().FirstOrDefault();
            if (textBox == null || !textBox.IsVisible(node) || !textBox.CanEdit(node))
                return;
            EnsureVisible(node);
            Rectangle bounds = RowLayout(node, Rows.IndexOf(node) * RowHeight).First(item => item.Key == textBox).Value;
            bounds.Offset(AutoScrollPosition);
            _editNode = node;
            _editor = new TextBox
            {
                Text = textBox.GetText(node),
                Font = textBox.GetFont(),
                Bounds = new Rectangle(bounds.X, bounds.Y, Math.Max(bounds.Width + 20, 80), RowHeight),
                Tag = textBox
            };
            _editor.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    EndEdit(e.KeyCode == Keys.Enter);
                    Focus();
                }
            };
            _editor.LostFocus += (sender, e) => EndEdit(true);
            Controls.Add(_editor);
            _editor.Focus();
            _editor.SelectAll();
        }

        private void EndEdit(bool apply)
        {
            TextBox editor = _editor;
            if (editor == null)
                return;
            _editor = null;
            TreeNodeAdv node = _editNode;
            _editNode = null;
            if (apply && editor.Text != ((NodeTextBox)editor.Tag).GetText(node))
                ((NodeTextBox)editor.Tag).SetValue(node, editor.Text);
            Controls.Remove(editor);
            editor.Dispose();
            OnRowsChanged();
        }

        #endregion

        #region Drag and drop

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            Point point = PointToClient(new Point(drgevent.X, drgevent.Y));
            TreeNodeAdv node = NodeAt(point);
            if (node != null)
            {
                var args = new DropNodeValidatingEventArgs(point, node);
                if (DropNodeValidating != null)
                    DropNodeValidating(this, args);
                node = args.Node;
            }
            if (node != _dropNode)
            {
                _dropNode = node;
                Invalidate();
            }
            drgevent.Effect = node == null ? DragDropEffects.None
                : (drgevent.AllowedEffect & DragDropEffects.Move) != 0 ? DragDropEffects.Move : drgevent.AllowedEffect & (DragDropEffects.Copy | DragDropEffects.Link);
            base.OnDragOver(drgevent);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            _dropNode = null;
            Invalidate();
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            _dropNode = null;
            Invalidate();
        }

        #endregion

        public event EventHandler SelectionChanged;

        public event EventHandler<TreeNodeAdvMouseEventArgs> NodeMouseDoubleClick;

        public event EventHandler<DropNodeValidatingEventArgs> DropNodeValidating;

        private class NodeControlsCollection : Collection<NodeControl>
        {
            private readonly TreeViewAdv _tree;

            public NodeControlsCollection(TreeViewAdv tree)
            {
                _tree = tree;
            }

            protected override void InsertItem(int index, NodeControl item)
            {
                item.Parent = _tree;
                base.InsertItem(index, item);
                _tree.OnRowsChanged();
            }
        }
    }
}
