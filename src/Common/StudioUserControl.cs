using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// Studio里面所有用到的UserControl，都应该继承自此类
    /// </summary>
    public class StudioUserControl : System.Windows.Forms.UserControl
    {
        public StudioUserControl()
            : base()
        {
            // Every studio control starts with this IME mode. Subclasses inherit it unless they
            // set their own.
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            StopClearedBindings(this);
        }

        /// <summary>
        /// Mono keeps a removed or cleared binding writing the control's value into its old data source (an editor
        /// showing the next object renamed the previous one too): such a binding stops writing before it goes.
        /// Holds for the control and every control put into it.
        /// </summary>
        private static void StopClearedBindings(Control control)
        {
            // removed before added, so a control put in again is not hooked twice
            control.DataBindings.CollectionChanging -= StopRemovedBindings;
            control.DataBindings.CollectionChanging += StopRemovedBindings;
            control.ControlAdded -= HookAddedChild;
            control.ControlAdded += HookAddedChild;
            foreach (Control child in control.Controls) HookChild(child);
        }

        private static void StopRemovedBindings(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add) return;
            foreach (Binding binding in e.Action == CollectionChangeAction.Remove ? new[] { e.Element as Binding } : ((ControlBindingsCollection)sender).Cast<Binding>().ToArray())
                if (binding != null) binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
        }

        private static void HookAddedChild(object sender, ControlEventArgs e)
        {
            HookChild(e.Control);
        }

        private static void HookChild(Control child)
        {
            if (child is StudioUserControl) return;
            StopClearedBindings(child);
            ComboBox combo = child as ComboBox;
            if (combo == null) return;
            combo.SelectedIndexChanged -= WriteSelectedItem;
            combo.SelectedIndexChanged += WriteSelectedItem;
        }

        /// <summary>
        /// A list raises no SelectedItemChanged that a binding could follow: a SelectedItem binding that writes on
        /// change writes when the selection changes.
        /// </summary>
        private static void WriteSelectedItem(object sender, System.EventArgs e)
        {
            Binding binding = ((ComboBox)sender).DataBindings["SelectedItem"];
            if (binding != null && binding.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged) binding.WriteValue();
        }
    }
}
