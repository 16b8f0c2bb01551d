/*
 * An editor page that pairs a node tag string with the Windows Forms control it shows.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public interface IEditorPage
    {
        string GetNodeTag();

        Control GetPageControl();
    }
}
