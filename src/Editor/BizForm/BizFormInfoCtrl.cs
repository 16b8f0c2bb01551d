/*
 * Editor control with two tabs: a base-info page and a data-type maintenance page. RootNodes and
 * NavigateTree keep no state here; both getter and setter forward straight to the base-info child
 * control, so the values always come from that child.
 */
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 业务表单信息编辑控件。
    /// </summary>
    public partial class BizFormInfoCtrl : StudioModelEditorBaseCtrl
    {
        public BizFormInfoCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 根节点。
        /// </summary>
        internal BizFormEditorNode[] RootNodes
        {
            get { return bizFormBaseInfoCtrl1.RootNodes; }
            set { bizFormBaseInfoCtrl1.RootNodes = value; }
        }

        /// <summary>
        /// 导航树。
        /// </summary>
        internal TreeViewCtrl NavigateTree
        {
            get { return bizFormBaseInfoCtrl1.NavigateTree; }
            set { bizFormBaseInfoCtrl1.NavigateTree = value; }
        }
    }
}
