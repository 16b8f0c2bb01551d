/*
 * User control that stacks three type grid controls, each docked to the top and 150 pixels high.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 业务表单数据类型维护控件。
    /// </summary>
    public partial class BizFormDataTypeCtrl : UserControl
    {
        public BizFormDataTypeCtrl()
        {
            InitializeComponent();
        }
    }
}
