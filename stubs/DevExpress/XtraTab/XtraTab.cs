// Stand-in for DevExpress XtraTab (DevExpress.XtraTab): a tab control and its pages over the plain
// WinForms TabControl, written from this project's callers.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom }

    public enum TabButtonShowMode { Default, WhenNeeded }

    /// <summary>Where a page shows its close button; the plain tab headers show none.</summary>
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader }

    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl
    {
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get { return Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : TabHeaderLocation.Top; }
            set { Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }
}
