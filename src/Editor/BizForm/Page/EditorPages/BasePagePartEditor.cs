/*
 * Base for page-part editors: each subclass supplies its part ID and builds its controls through
 * AddRow, and GetPagePartControl hands the editor itself to the host. ModelToUI here only stores
 * EditorObject, so overrides call it first and then do their own binding.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 界面设计器中一类节点的编辑器: 以所编辑模型类型的全名为部件 ID 注册; 每次选中节点时
    /// 先设置所在的业务界面(BizPage)再载入模型, 控件的绑定由各编辑器自己完成
    /// </summary>
    public abstract class BasePagePartEditor : StudioModelEditorBaseCtrl, IPagePart
    {
        private int _rows;

        public BizPageInfo BizPage { get; set; }

        public abstract string GetPagePartID();

        public Control GetPagePartControl()
        {
            return this;
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
        }

        /// <summary>
        /// 在下一行加一个带标签的控件(标签为空时只放控件)
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            // _rows only grows, so rows stack 30 pixels apart: the third call (rows 2) sits at top
            // 72, with its label at 76 and the control at x 90.
            int top = 12 + _rows++ * 30;
            if (!string.IsNullOrEmpty(label))
            {
                Controls.Add(new Label { Text = label, AutoSize = true, Location = new System.Drawing.Point(12, top + 4) });
            }
            control.Location = new System.Drawing.Point(90, top);
            if (!(control is CheckBox)) control.Width = 200;
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 复选框绑定到组件属性的值, 点选即写回
        /// </summary>
        protected static void BindCheck(CheckBox checkBox, object dataSource, string member)
        {
            checkBox.DataBindings.Clear();
            // OnPropertyChanged writes each click straight to the model; clearing first lets the
            // same box be rebound when another node is loaded.
            checkBox.DataBindings.Add("Checked", dataSource, member).DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
    }
}
