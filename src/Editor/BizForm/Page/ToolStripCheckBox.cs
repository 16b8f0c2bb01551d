/*
 * Wraps a WinForms CheckBox so it can sit on a ToolStrip, with the constructor's text as its
 * caption.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class ToolStripCheckBox : ToolStripControlHost 
    {
        public ToolStripCheckBox(string text=null)
            : base(new CheckBox()
            {
                Text =text
            })
        { }

        public CheckBox CheckBox
        {
            get { return this.Control as CheckBox; }
        }
    }
}
