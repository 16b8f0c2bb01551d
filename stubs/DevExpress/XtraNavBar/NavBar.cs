// Stand-in for DevExpress XtraNavBar (DevExpress.XtraNavBar, .ViewInfo): a bar of groups, each a
// header button over its control container, written from this project's callers on plain WinForms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>The look of a nav bar; the stand-in draws every look as stacked group headers.</summary>
    public class BaseViewInfoRegistrator { }

    public class XP2ViewInfoRegistrator : BaseViewInfoRegistrator { }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, ControlContainer }

    public class OptionsNavPane
    {
        /// <summary>
        /// ExpandedWidth is never read in this stub; in DevExpress it sets the width of the
        /// expanded navigation pane.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    /// <summary>The panel that holds a control-container group's controls.</summary>
    public class NavBarGroupControlContainer : Panel { }

    public class NavBarGroup : Component
    {
        private bool _expanded, _visible = true;
        private string _caption;

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// GroupStyle is never read: any group with a ControlContainer shows it when expanded,
        /// whereas DevExpress shows the container only for the ControlContainer style.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        /// <summary>
        /// GroupClientHeight is never read: open containers share the room under all headers evenly
        /// (348 px, two visible open groups: 348 - 48 = 300, so 150 each), unlike DevExpress, which
        /// uses this height.
        /// </summary>
        public int GroupClientHeight { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; NavBar?.PerformLayout(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; NavBar?.PerformLayout(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; NavBar?.PerformLayout(); }
        }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl _navBar;

        internal NavBarGroupCollection(NavBarControl navBar) { _navBar = navBar; }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup g in groups) Add(g);
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            item.NavBar = _navBar;
            _navBar.PerformLayout();
        }
    }

    /// <summary>
    /// Shows each visible group as a header button; clicking one expands or collapses it. The
    /// expanded groups share the room below their headers with their control containers.
    /// </summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private readonly Dictionary<NavBarGroup, Button> _headers = new Dictionary<NavBarGroup, Button>();
        private NavBarGroup _activeGroup;
        private int _initCount;

        public NavBarControl() { Groups = new NavBarGroupCollection(this); }

        public NavBarGroupCollection Groups { get; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public BaseViewInfoRegistrator View { get; set; }

        /// <summary>The group last opened; it is expanded when set.</summary>
        public NavBarGroup ActiveGroup
        {
            get { return _activeGroup; }
            set
            {
                _activeGroup = value;
                if (value != null) value.Expanded = true;
            }
        }

        void ISupportInitialize.BeginInit() { _initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--_initCount <= 0) { _initCount = 0; PerformLayout(); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_initCount > 0) return;
            var shown = Groups.Where(g => g.Visible).ToList();
            var open = shown.Where(g => g.Expanded && g.ControlContainer != null).ToList();
            int room = Math.Max(0, ClientSize.Height - shown.Count * HeaderHeight);
            int y = 0;
            foreach (NavBarGroup g in Groups)
            {
                Button header = Header(g);
                header.Visible = g.Visible;
                if (g.ControlContainer != null) g.ControlContainer.Visible = g.Visible && g.Expanded;
                if (!g.Visible) continue;
                header.Text = g.Caption;
                header.SetBounds(0, y, ClientSize.Width, HeaderHeight);
                y += HeaderHeight;
                if (!open.Contains(g)) continue;
                int height = room / open.Count;
                g.ControlContainer.SetBounds(0, y, ClientSize.Width, height);
                y += height;
            }
        }

        private Button Header(NavBarGroup group)
        {
            Button header;
            if (_headers.TryGetValue(group, out header)) return header;
            header = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, TabStop = false, Font = new Font(Font, FontStyle.Bold) };
            header.Click += (s, e) =>
            {
                group.Expanded = !group.Expanded;
                if (group.Expanded) _activeGroup = group;
            };
            _headers[group] = header;
            Controls.Add(header);
            return header;
        }
    }
}
