// Stand-in for DevExpress XtraTreeList (DevExpress.XtraTreeList, .Nodes, .Columns, .Data, .ViewInfo): a
// tree list that holds nodes (appended one by one, or built from a data source by key and parent
// fields) and shows the expanded ones as rows of a plain DataGridView, with expand buttons, check
// boxes, images and cell editors; written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>
    /// Only these two members exist here, and a column's UnboundType is never read: unbound values
    /// are kept per node by column index whatever their type, whereas DevExpress also defines
    /// numeric, date, boolean and object types.
    /// </summary>
    public enum UnboundColumnType { Bound, String }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn
    {
        private string _caption;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;

        internal TreeList TreeList { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>The position in the tree list's Columns, which indexes unbound node values.</summary>
        internal int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? (TreeList == null ? 0 : TreeList.VisibleColumns.Count) : -1; }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = Math.Max(-1, value); Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set
            {
                if (_columnEdit != null) _columnEdit.Changed -= OnEditChanged;
                _columnEdit = value;
                if (value != null) value.Changed += OnEditChanged;
                Changed();
            }
        }

        private void OnEditChanged(object sender, EventArgs e) { Changed(); }

        internal void SetWidth(int width) { _width = width; }

        private void Changed() { TreeList?.LayoutChanged(); }
    }

    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        private readonly TreeList _treeList;

        internal TreeListColumnCollection(TreeList treeList) { _treeList = treeList; }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = _treeList;
            _treeList.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            _treeList.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node: the values of an unbound node by column index, or the record of a bound node, read
    /// through the columns' field names.
    /// </summary>
    public class TreeListNode
    {
        private bool _checked, _expanded, _visible = true;
        private object[] _values;

        internal TreeListNode(TreeList treeList, TreeListNode parent, object[] values, object record)
        {
            TreeList = treeList;
            ParentNode = parent;
            _values = values;
            Record = record;
            Nodes = new TreeListNodes(treeList, this);
            Id = treeList.NextId();
        }

        internal TreeList TreeList { get; }
        internal int Id { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        internal object Record { get; }
        internal int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; TreeList.RefreshNode(this); }
        }

        /// <summary>Expanding raises BeforeExpand first, whose handlers may fill the children.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded) return;
                if (value) TreeList.RaiseBeforeExpand(this);
                _expanded = value;
                TreeList.StructureChanged();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; TreeList.StructureChanged(); }
        }

        public bool Selected { get { return TreeList.Selection.Contains(this); } }

        /// <summary>The value in column (a TreeListColumn, its index, or a field name).</summary>
        public object GetValue(object column)
        {
            TreeListColumn c = TreeList.ColumnOf(column);
            string field = c != null ? c.FieldName : column as string;
            if (Record != null && !string.IsNullOrEmpty(field) && TypeDescriptor.GetProperties(Record)[field.Split('.')[0]] != null)
                return GridView.ReadPath(Record, field);
            int i = c != null ? c.AbsoluteIndex : column is int ? (int)column : -1;
            return _values != null && i >= 0 && i < _values.Length ? _values[i] : null;
        }

        public void SetValue(object column, object value)
        {
            TreeListColumn c = TreeList.ColumnOf(column);
            string field = c != null ? c.FieldName : column as string;
            if (Record == null || string.IsNullOrEmpty(field) || !GridView.WritePath(Record, field, value))
            {
                int i = c != null ? c.AbsoluteIndex : column is int ? (int)column : -1;
                if (i < 0) return;
                if (_values == null || _values.Length <= i) Array.Resize(ref _values, Math.Max(i + 1, TreeList.Columns.Count));
                _values[i] = value;
            }
            TreeList.RefreshNode(this);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;
        private readonly TreeListNode _owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            _treeList = treeList;
            _owner = owner;
        }

        public int Count { get { return _nodes.Count; } }
        public TreeListNode this[int index] { get { return _nodes[index]; } }
        public TreeListNode FirstNode { get { return _nodes.Count == 0 ? null : _nodes[0]; } }

        public void Clear()
        {
            _nodes.Clear();
            _treeList.NodesRemoved();
        }

        public void Remove(TreeListNode node)
        {
            if (!_nodes.Remove(node)) return;
            node.ParentNode = null;
            _treeList.NodesRemoved();
        }

        internal void Add(TreeListNode node)
        {
            node.ParentNode = _owner;
            _nodes.Add(node);
            _treeList.StructureChanged();
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return _nodes.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The selected nodes of a tree list, in the order they were selected.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList _treeList;

        internal TreeListMultiSelection(TreeList treeList) { _treeList = treeList; }

        internal List<TreeListNode> Nodes { get; } = new List<TreeListNode>();

        public int Count { get { return Nodes.Count; } }

        internal bool Contains(TreeListNode node) { return Nodes.Contains(node); }

        public void Remove(TreeListNode node)
        {
            if (Nodes.Remove(node)) _treeList.ShowSelection();
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return Nodes.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>The cell a tool tip is about; equal for the same node and column.</summary>
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj)
        {
            Node = node;
            Column = column;
            Object = obj;
        }
        internal TreeListNode Node { get; }
        internal TreeListColumn Column { get; }
        internal object Object { get; }

        public override bool Equals(object obj)
        {
            var other = obj as TreeListCellToolTipInfo;
            return other != null && other.Node == Node && other.Column == Column;
        }

        public override int GetHashCode() { return (Node == null ? 0 : Node.GetHashCode()) ^ (Column == null ? 0 : Column.GetHashCode()); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Button, CheckBox, Column }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    /// <summary>
    /// These options are plain properties that the grid reads only when the columns are laid out
    /// again, so a change made afterwards shows nothing until a column changes, whereas DevExpress
    /// applies them at once.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsLayout
    {
        /// <summary>
        /// AddNewColumns is never read in this stub; in DevExpress it decides whether columns
        /// missing from a saved layout are kept when that layout is restored.
        /// </summary>
        public bool AddNewColumns { get; set; } = true;
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>
    /// These args have no CanExpand, so a BeforeExpand handler cannot stop the expansion, unlike
    /// DevExpress, where setting CanExpand to false does.
    /// </summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    /// <summary>
    /// DevExpress also passes OldNode here; this stub passes only the newly focused node, or null
    /// when focus is lost, for example after the focused node is removed.
    /// </summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>
    /// DevExpress lets a handler choose the image through NodeImageIndex; these args carry no such
    /// property, so handlers cannot change the image, which this stub takes from SelectImageIndex
    /// for the focused node when that index is set, and from ImageIndex otherwise.
    /// </summary>
    public class GetSelectImageEventArgs : NodeEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, bool focused) : base(node) { FocusedNode = focused; }
        public bool FocusedNode { get; }
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    /// <summary>
    /// DevExpress raises this while painting, with the graphics, bounds and a Handled flag; this
    /// stub raises it while formatting each cell's text, so a handler can only replace CellText.
    /// </summary>
    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, object value, string text) : base(node)
        {
            Column = column;
            CellValue = value;
            CellText = text;
        }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    /// <summary>
    /// A tree of nodes over a DataGridView: the first visible column draws the node's indent,
    /// expand button, check box and image before its text. BeginUpdate/BeginUnboundLoad hold the
    /// rows until the matching End call.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 16;
        private static readonly RepositoryItem TextItem = new RepositoryItemTextEdit();

        private readonly CellGrid _grid;
        private readonly InplaceEditor _editor;
        private readonly List<TreeListNode> _rows = new List<TreeListNode>();
        private TreeListNode _focusedNode;
        private object _dataSource;
        private string _keyFieldName, _parentFieldName;
        private ToolTipController _toolTipController;
        private BorderStyles _borderStyle;
        private int _lockCount, _nextId;
        private bool _dirty, _syncing;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            _grid = new CellGrid { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, RowHeadersVisible = false, KeyHook = OnKey };
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _editor = new InplaceEditor(_grid, PostCell, v => { });
            _grid.CellFormatting += OnCellFormatting;
            _grid.CellPainting += OnCellPainting;
            _grid.CurrentCellChanged += OnCurrentCellChanged;
            _grid.SelectionChanged += OnSelectionChanged;
            _grid.CellMouseDown += OnCellMouseDown;
            _grid.CellMouseClick += OnCellMouseClick;
            _grid.DoubleClick += (s, e) => OnDoubleClick(e);
            _grid.ColumnWidthChanged += (s, e) => (e.Column.Tag as TreeListColumn)?.SetWidth(e.Column.Width);
            Controls.Add(_grid);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        /// <summary>
        /// Items added here are never read; columns take their editor only from ColumnEdit, whereas
        /// in DevExpress this collection holds the control's own in-place editors.
        /// </summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ImageList SelectImageList { get; set; }
        /// <summary>
        /// ColumnsImageList is never read, so column headers show no images here, unlike
        /// DevExpress.
        /// </summary>
        public ImageList ColumnsImageList { get; set; }

        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterCheckNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetSelectImageEventHandler GetSelectImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            // The value is stored, but the grid border stays FixedSingle whatever is set, so
            // NoBorder still draws a border, unlike DevExpress.
            set { _borderStyle = value; _grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public ToolTipController ToolTipController
        {
            get { return _toolTipController; }
            set
            {
                _toolTipController = value;
                value?.Attach(this, _grid);
            }
        }

        #region nodes

        internal int NextId() { return _nextId++; }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNode(Nodes, parentNodeId), null); }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }

        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) { return AppendNode(nodeData, FindNode(Nodes, parentNodeId), tag); }

        /// <summary>Adds a node whose values (an object[] by column index) are nodeData, under parentNode or at the root.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode(this, parentNode, nodeData as object[], null) { Tag = tag };
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        private static TreeListNode FindNode(IEnumerable<TreeListNode> nodes, int id)
        {
            foreach (TreeListNode n in nodes)
            {
                if (n.Id == id) return n;
                TreeListNode found = FindNode(n.Nodes, id);
                if (found != null) return found;
            }
            return null;
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; BuildFromDataSource(); }
        }

        public string KeyFieldName
        {
            get { return _keyFieldName; }
            set { _keyFieldName = value; BuildFromDataSource(); }
        }

        public string ParentFieldName
        {
            get { return _parentFieldName; }
            set { _parentFieldName = value; BuildFromDataSource(); }
        }

        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.Record; }

        /// <summary>One node per record; a record whose parent field names another record's key goes under it.</summary>
        private void BuildFromDataSource()
        {
            // Setting DataSource, KeyFieldName or ParentFieldName rebuilds all nodes once from the
            // list as it is then; later changes in the list are not followed, unlike DevExpress,
            // which tracks the bound list's change notifications. The field names start as null
            // here rather than ID and ParentID.
            if (_dataSource == null) return;
            BeginUpdate();
            Nodes.Clear();
            var list = ListBindingHelper.GetList(_dataSource) as IList ?? new object[0];
            var byKey = new Dictionary<object, TreeListNode>();
            var all = new List<TreeListNode>();
            foreach (object record in list)
            {
                var node = new TreeListNode(this, null, null, record);
                all.Add(node);
                object key = GridView.ReadPath(record, _keyFieldName);
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = node;
            }
            foreach (TreeListNode node in all)
            {
                object parentKey = GridView.ReadPath(node.Record, _parentFieldName);
                TreeListNode parent;
                if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != node) parent.Nodes.Add(node);
                else Nodes.Add(node);
            }
            EndUpdate();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            ExpandAll(Nodes);
            EndUpdate();
        }

        private static void ExpandAll(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes.ToList())
            {
                if (n.Nodes.Count > 0) n.Expanded = true;
                ExpandAll(n.Nodes);
            }
        }

        /// <summary>Lets BeforeExpand handlers fill the node's children before it opens.</summary>
        internal void RaiseBeforeExpand(TreeListNode node)
        {
            BeginUpdate();
            try { BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(node)); }
            finally { EndUpdate(); }
        }

        #endregion

        #region focus, selection, editing

        public TreeListNode FocusedNode { get { return _focusedNode; } }

        public void SetFocusedNode(TreeListNode node)
        {
            for (TreeListNode p = node == null ? null : node.ParentNode; p != null; p = p.ParentNode) p.Expanded = true;
            int row = _rows.IndexOf(node);
            if (row >= 0 && _grid.ColumnCount > 0) _grid.CurrentCell = _grid[_grid.CurrentCell == null ? 0 : _grid.CurrentCell.ColumnIndex, row];
            else ChangeFocus(node);
        }

        public TreeListColumn FocusedColumn
        {
            get { return _grid.CurrentCell == null ? null : (TreeListColumn)_grid.Columns[_grid.CurrentCell.ColumnIndex].Tag; }
        }

        public BaseEdit ActiveEditor { get { return _editor.Editor; } }

        /// <summary>Posts the editor's value to the node and closes the editor.</summary>
        public void CloseEditor() { _editor.Close(); }

        public void EndCurrentEdit() { _editor.Close(); }

        private void ChangeFocus(TreeListNode node)
        {
            if (node == _focusedNode) return;
            _focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
        }

        private bool CanEdit(TreeListColumn column)
        {
            return column != null && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        private void ShowEditor(bool toggle)
        {
            DataGridViewCell cell = _grid.CurrentCell;
            TreeListColumn column = FocusedColumn;
            if (_editor.Editor != null || cell == null || !CanEdit(column)) return;
            TreeListNode node = _rows[cell.RowIndex];
            Rectangle bounds = _grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
            if (cell.ColumnIndex == 0)
            {
                int text = TextLeft(node, bounds) - bounds.X;
                bounds.X += text;
                bounds.Width -= text;
            }
            _editor.Show(cell.RowIndex, cell.ColumnIndex, column.ColumnEdit ?? TextItem, node.GetValue(column), bounds);
            var check = ActiveEditor as CheckEdit;
            if (check != null && toggle) check.Checked = !check.Checked;
        }

        private void PostCell(int row, int column, object value)
        {
            _rows[row].SetValue(_grid.Columns[column].Tag, value);
        }

        /// <summary>Shows Selection on the DataGridView's rows.</summary>
        internal void ShowSelection()
        {
            _syncing = true;
            try
            {
                _grid.ClearSelection();
                for (int i = 0; i < _rows.Count; i++) if (Selection.Contains(_rows[i])) _grid.Rows[i].Selected = true;
            }
            finally { _syncing = false; }
        }

        #endregion

        #region rows

        public void BeginUpdate() { _lockCount++; }

        public void EndUpdate()
        {
            if (_lockCount > 0 && --_lockCount == 0 && _dirty) StructureChanged();
        }

        public void BeginUnboundLoad() { BeginUpdate(); }

        public void EndUnboundLoad() { EndUpdate(); }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }

        void ISupportInitialize.EndInit()
        {
            _dirty = true;
            EndUpdate();
        }

        internal List<TreeListColumn> VisibleColumns
        {
            get { return Columns.Select((c, i) => new { c, i }).Where(x => x.c.Visible).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList(); }
        }

        internal TreeListColumn ColumnOf(object column)
        {
            if (column is TreeListColumn) return (TreeListColumn)column;
            if (column is int) return (int)column >= 0 && (int)column < Columns.Count ? Columns[(int)column] : null;
            return Columns.FirstOrDefault(c => c.FieldName == column as string);
        }

        internal void LayoutChanged()
        {
            _dirty = true;
            if (_lockCount > 0) return;
            _editor.Hide();
            _grid.Columns.Clear();
            foreach (TreeListColumn c in VisibleColumns)
            {
                DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? new CheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.Tag = c;
                dc.Name = c.Name;
                dc.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                dc.Width = c.Width;
                dc.FillWeight = Math.Max(1, c.Width);
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.Resizable = c.OptionsColumn.FixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
                dc.DefaultCellStyle.Alignment = c.AppearanceCell.Alignment;
                _grid.Columns.Add(dc);
            }
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.ColumnHeadersVisible = OptionsView.ShowColumns;
            _grid.CellBorderStyle = OptionsView.ShowHorzLines
                ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            if (_grid.MultiSelect != OptionsSelection.MultiSelect) _grid.MultiSelect = OptionsSelection.MultiSelect;
            StructureChanged();
        }

        internal void NodesRemoved()
        {
            Selection.Nodes.RemoveAll(n => !IsInTree(n));
            if (_focusedNode != null && !IsInTree(_focusedNode)) ChangeFocus(null);
            StructureChanged();
        }

        private bool IsInTree(TreeListNode node)
        {
            while (node.ParentNode != null) node = node.ParentNode;
            return Nodes.Contains(node);
        }

        /// <summary>Lays the shown nodes out as rows again, keeping the focused and selected nodes.</summary>
        internal void StructureChanged()
        {
            _dirty = true;
            if (_lockCount > 0) return;
            if (_grid.ColumnCount == 0 && Columns.Count > 0) { LayoutChanged(); return; }
            _dirty = false;
            _editor.Hide();
            _rows.Clear();
            AddRows(Nodes);
            TreeListNode focus = _focusedNode;
            while (focus != null && !_rows.Contains(focus)) focus = focus.ParentNode;
            if (focus == null && _rows.Count > 0) focus = _rows[0];
            _syncing = true;
            try
            {
                _grid.Rows.Clear();
                if (_grid.ColumnCount > 0 && _rows.Count > 0)
                {
                    _grid.Rows.Add(_rows.Count);
                    _grid.CurrentCell = _grid[0, _rows.IndexOf(focus)];
                }
            }
            finally { _syncing = false; }
            Selection.Nodes.RemoveAll(n => !_rows.Contains(n));
            if (focus != null && !OptionsSelection.MultiSelect) { Selection.Nodes.Clear(); Selection.Nodes.Add(focus); }
            ShowSelection();
            ChangeFocus(focus);
        }

        private void AddRows(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                if (!n.Visible) continue;
                _rows.Add(n);
                if (n.Expanded) AddRows(n.Nodes);
            }
        }

        internal void RefreshNode(TreeListNode node)
        {
            int row = _rows.IndexOf(node);
            if (row >= 0 && row < _grid.RowCount) _grid.InvalidateRow(row);
        }

        #endregion

        #region drawing and input

        private bool HasButton(TreeListNode node) { return node.Nodes.Any(n => n.Visible); }

        private Rectangle ButtonBounds(TreeListNode node, Rectangle cell)
        {
            return new Rectangle(cell.X + 4 + node.Level * Indent, cell.Y + (cell.Height - 9) / 2, 9, 9);
        }

        private Rectangle CheckBounds(TreeListNode node, Rectangle cell)
        {
            return new Rectangle(ButtonBounds(node, cell).Right + 5, cell.Y + (cell.Height - 13) / 2, 13, 13);
        }

        private int ImageIndexOf(TreeListNode node)
        {
            bool focused = node == _focusedNode;
            GetSelectImage?.Invoke(this, new GetSelectImageEventArgs(node, focused));
            return focused && node.SelectImageIndex >= 0 ? node.SelectImageIndex : node.ImageIndex;
        }

        private int TextLeft(TreeListNode node, Rectangle cell)
        {
            int x = OptionsView.ShowCheckBoxes ? CheckBounds(node, cell).Right + 3 : ButtonBounds(node, cell).Right + 5;
            return SelectImageList == null ? x : x + SelectImageList.ImageSize.Width + 3;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || e.ColumnIndex < 0) return;
            var column = (TreeListColumn)_grid.Columns[e.ColumnIndex].Tag;
            object value = _rows[e.RowIndex].GetValue(column);
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : value == null ? "" : value.ToString();
            var args = new CustomDrawNodeCellEventArgs(_rows[e.RowIndex], column, value, text);
            CustomDrawNodeCell?.Invoke(this, args);
            e.Value = _grid.Columns[e.ColumnIndex] is CheckBoxColumn ? "" : args.CellText;
            e.FormattingApplied = true;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || e.ColumnIndex < 0) return;
            TreeListNode node = _rows[e.RowIndex];
            var check = ((TreeListColumn)_grid.Columns[e.ColumnIndex].Tag).ColumnEdit as RepositoryItemCheckEdit;
            if (check != null) { CellGrid.PaintCheck(e, check.StateOf(node.GetValue(_grid.Columns[e.ColumnIndex].Tag))); return; }
            if (e.ColumnIndex != 0) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            CellGrid.PaintBack(e);
            Graphics g = e.Graphics;
            if (HasButton(node))
            {
                Rectangle b = ButtonBounds(node, e.CellBounds);
                g.FillRectangle(SystemBrushes.Window, b);
                g.DrawRectangle(SystemPens.ControlDark, b);
                g.DrawLine(SystemPens.ControlText, b.X + 2, b.Y + 4, b.Right - 2, b.Y + 4);
                if (!node.Expanded) g.DrawLine(SystemPens.ControlText, b.X + 4, b.Y + 2, b.X + 4, b.Bottom - 2);
            }
            if (OptionsView.ShowCheckBoxes)
                ControlPaint.DrawCheckBox(g, CheckBounds(node, e.CellBounds), node.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            int x = TextLeft(node, e.CellBounds);
            int image = ImageIndexOf(node);
            if (SelectImageList != null && image >= 0 && image < SelectImageList.Images.Count)
            {
                Size size = SelectImageList.ImageSize;
                g.DrawImage(SelectImageList.Images[image], x - size.Width - 3, e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2, size.Width, size.Height);
            }
            var text = new Rectangle(x, e.CellBounds.Y, Math.Max(0, e.CellBounds.Right - x), e.CellBounds.Height);
            TextRenderer.DrawText(g, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing) return;
            DataGridViewCell cell = _grid.CurrentCell;
            if (cell != null && cell.RowIndex < _rows.Count) ChangeFocus(_rows[cell.RowIndex]);
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (_syncing) return;
            var shown = new HashSet<TreeListNode>(_grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < _rows.Count).Select(r => _rows[r.Index]));
            Selection.Nodes.RemoveAll(n => !shown.Contains(n));
            Selection.Nodes.AddRange(shown.Where(n => !Selection.Nodes.Contains(n)));
        }

        /// <summary>A click on a node's button expands or collapses it, one on its check box checks it.</summary>
        private void OnCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || e.ColumnIndex < 0 || e.Button != MouseButtons.Left) return;
            TreeListNode node = _rows[e.RowIndex];
            Rectangle cell = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var p = new Point(cell.X + e.X, cell.Y + e.Y);
            if (e.ColumnIndex == 0 && HasButton(node) && Rectangle.Inflate(ButtonBounds(node, cell), 3, 3).Contains(p))
                BeginInvoke((Action)(() => node.Expanded = !node.Expanded));
            else if (e.ColumnIndex == 0 && OptionsView.ShowCheckBoxes && CheckBounds(node, cell).Contains(p))
                BeginInvoke((Action)(() => ToggleCheck(node)));
            else if (_grid.Columns[e.ColumnIndex] is CheckBoxColumn)
                BeginInvoke((Action)(() => { if (FocusedNode == node && FocusedColumn == _grid.Columns[e.ColumnIndex].Tag) ShowEditor(true); }));
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Button != MouseButtons.Left || _grid.Columns[e.ColumnIndex] is CheckBoxColumn) return;
            Rectangle cell = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            if (e.ColumnIndex != 0 || cell.X + e.X >= TextLeft(_rows[e.RowIndex], cell)) ShowEditor(false);
        }

        private void ToggleCheck(TreeListNode node)
        {
            node.Checked = !node.Checked;
            // DevExpress also raises BeforeCheckNode, whose handler can cancel the check; this
            // stub has no such event and always toggles before raising AfterCheckNode.
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        private bool OnKey(Keys key)
        {
            TreeListNode node = _focusedNode;
            if (_editor.Editor != null)
            {
                if (key == Keys.Escape) _editor.Hide();
                else if (key == Keys.Enter && !(ActiveEditor is MemoEdit)) _editor.Close();
                else return false;
                return true;
            }
            if (key == Keys.F2 || key == Keys.Enter) ShowEditor(false);
            else if (key == Keys.Space && _grid.CurrentCell != null && _grid.Columns[_grid.CurrentCell.ColumnIndex] is CheckBoxColumn) ShowEditor(true);
            else if (node != null && key == Keys.Right && !node.Expanded && HasButton(node)) node.Expanded = true;
            else if (node != null && key == Keys.Left && node.Expanded) node.Expanded = false;
            else if (node != null && key == Keys.Space && OptionsView.ShowCheckBoxes) ToggleCheck(node);
            else return false;
            return true;
        }

        /// <summary>
        /// DevExpress reports finer hit kinds, such as the select image or empty space; here any
        /// point in the first column left of the text counts as CheckBox when check boxes are shown
        /// and it lies at or past the box's left edge, and as Button otherwise, even over the
        /// indent or the image.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var info = new TreeListHitInfo();
            Point p = _grid.PointToClient(PointToScreen(point));
            DataGridView.HitTestInfo hit = _grid.HitTest(p.X, p.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) { info.HitInfoType = HitInfoType.Column; info.Column = (TreeListColumn)_grid.Columns[hit.ColumnIndex].Tag; }
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex >= _rows.Count) return info;
            info.Node = _rows[hit.RowIndex];
            info.Column = (TreeListColumn)_grid.Columns[hit.ColumnIndex].Tag;
            Rectangle cell = _grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
            info.HitInfoType = hit.ColumnIndex != 0 || p.X >= TextLeft(info.Node, cell) ? HitInfoType.Cell
                : OptionsView.ShowCheckBoxes && p.X >= CheckBounds(info.Node, cell).X ? HitInfoType.CheckBox
                : HitInfoType.Button;
            return info;
        }

        protected override Size DefaultSize { get { return new Size(200, 200); } }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _grid.Focus();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            _grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        #endregion
    }
}
