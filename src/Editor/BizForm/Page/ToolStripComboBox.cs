/*
 * Wraps a WinForms ComboBox so it can sit on a ToolStrip, with the constructor's text as its text.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class ToolStripComboBox : ToolStripControlHost 
    {
        public ToolStripComboBox(string text = null)
            : base(new ComboBox()
            {
                Text = text
            })
        { }

        public ComboBox ComboBox
        {
            get { return this.Control as ComboBox; }
        }
    }
}
