/*
 * Tree views have no control conversion: ConvertoControl throws NotSupportedException for any
 * view.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class TreeViewConvertor : ViewConvertor
    {
        protected override Control ConvertoControl(BaseView view)
        {
            throw new NotSupportedException();
        }
    }
}
