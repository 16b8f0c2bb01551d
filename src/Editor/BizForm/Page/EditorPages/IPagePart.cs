/*
 * A page part identified by an ID string and shown through one Windows Forms control.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public interface IPagePart
    {
        string GetPagePartID();

        Control GetPagePartControl();
    }
}
