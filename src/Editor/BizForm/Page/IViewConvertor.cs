/*
 * Turns a BaseView metadata view into a Windows Forms control through a single method.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public interface IViewConvertor
    {
        Control ToControl(BaseView view);
    }
}
