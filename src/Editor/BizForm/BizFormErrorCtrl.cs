/*
 * Shows an error text in a red label that fills the control; ErrorMsg reads and writes that label
 * text directly.
 */
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 右侧编辑区的错误提示: 节点的编辑器无法打开时显示原因
    /// </summary>
    public partial class BizFormErrorCtrl : StudioModelEditorBaseCtrl
    {
        public BizFormErrorCtrl()
        {
            InitializeComponent();
        }

        public string ErrorMsg
        {
            get { return lblError.Text; }
            set { lblError.Text = value; }
        }
    }
}
