// Stand-in for WPF's WindowsFormsIntegration, written from this project's callers (GSQLEditorCtrl): the host
// shows its child element's WinForms control (a panel: Mono lays a docked child out in full only in one).
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Panel
    {
        private UIElement _child;

        public UIElement Child
        {
            get { return _child; }
            set
            {
                Controls.Clear();
                _child = value;
                if (value != null && value.HostedControl != null)
                {
                    value.HostedControl.Dock = DockStyle.Fill;
                    Controls.Add(value.HostedControl);
                }
            }
        }
    }
}
