/*
 * Hosts one base-field property control in a scrolling panel and, each time a model is shown,
 * stores it as the editor object and hands it to that control docked at the top. The control is
 * created on first use and re-created if disposed, so the constructor and every later display
 * reach it through the same property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class EntityViewFieldBaseEditorCtrl : BasePagePartEditor
    {
        public EntityViewFieldBaseEditorCtrl()
        {
            InitializeComponent();

            _ViewsCtrlCache = new ViewsCtrlCache();

            // The panel takes the child's designed size before the child switches to AutoSize;
            // this first read of the property is also what creates the control.
            plCtrl.Size = BaseFieldPropertyCtrl.Size;
            BaseFieldPropertyCtrl.AutoSize = true;
            plCtrl.Controls.Add(BaseFieldPropertyCtrl);
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            EditorObject = editorModel;

            // The as cast yields null when the model does not implement IFormFieldInfo, and that
            // null is passed on unchanged.
            ShowBaseFieldPropertyCtrl(editorModel as IFormFieldInfo);
        }

        void ShowBaseFieldPropertyCtrl(IFormFieldInfo formFieldInfo)
        {
            var baseCtrl = BaseFieldPropertyCtrl;

            _ViewsCtrlCache.AddBaseCtrl<BaseFieldPropertyCtrl>(baseCtrl, plCtrl);

            baseCtrl.ModelToEditor(formFieldInfo);
            baseCtrl.Dock = DockStyle.Top;

        }

        ViewsCtrlCache _ViewsCtrlCache;
        BaseFieldPropertyCtrl _BaseFieldPropertyCtrl;

        BaseFieldPropertyCtrl BaseFieldPropertyCtrl
        {
            get
            {
                // A disposed control is replaced by a new one, but the getter itself never adds
                // the replacement to plCtrl.
                if (_BaseFieldPropertyCtrl == null || _BaseFieldPropertyCtrl.IsDisposed)
                {
                    _BaseFieldPropertyCtrl = new BaseFieldPropertyCtrl();
                }
                return _BaseFieldPropertyCtrl;
            }
        }

        public override string GetPagePartID()
        {
            // Uses the full type name, like the sibling field editor.
            return typeof(FormFieldInfo).FullName;
        }
    }
}
