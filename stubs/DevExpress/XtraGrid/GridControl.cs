// Stand-in for DevExpress XtraGrid's GridControl (DevExpress.XtraGrid): the control that holds a data
// source and shows it through its main view on a plain DataGridView, written from this project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        private object _dataSource;
        private BaseView _mainView;
        private ToolTipController _toolTipController;
        private int _updateCount;

        public GridControl()
        {
            Grid = new CellGrid { BorderStyle = BorderStyle.FixedSingle };
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Grid);
        }

        internal CellGrid Grid { get; }

        internal bool Updating { get { return _updateCount > 0; } }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _mainView?.Bind();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value) return;
                _mainView?.Detach();
                _mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.Attach(this);
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// Levels added here are never shown: this stub binds only the main view, while XtraGrid
        /// builds detail views from the level tree.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public ToolTipController ToolTipController
        {
            get { return _toolTipController; }
            set
            {
                _toolTipController = value;
                value?.Attach(this, Grid);
            }
        }

        /// <summary>The view shown at point (client coordinates), or null outside the grid.</summary>
        public BaseView GetViewAt(Point point)
        {
            // Any point in the client area gives the main view here. XtraGrid returns the view
            // actually under the point, which may be a detail view.
            return ClientRectangle.Contains(point) ? _mainView : null;
        }

        public void BeginUpdate() { _updateCount++; }

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0) _mainView?.LayoutChanged();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }

        void ISupportInitialize.EndInit() { EndUpdate(); }

        protected override Size DefaultSize { get { return new Size(400, 200); } }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            Grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }
    }

    /// <summary>A detail level of the grid; the stand-in shows the main level only.</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>Settings of the grid's record navigator, which the stand-in does not show.</summary>
    public class GridEmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }
}
