/*
 * Hosts three tab pages for one business entity and hands the same model to each page's editor.
 */
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 业务实体编辑器: 基本信息、业务字段和参照对象三页
    /// </summary>
    public partial class BizEntityCtrl : StudioModelEditorBaseCtrl
    {
        public BizEntityCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // All three pages are loaded together here, not when a tab is first shown.
            bizEntityBaseInfoCtrl1.ModelToEditor(editorModel);
            bizEntityPropertiesCtrl1.ModelToEditor(editorModel);
            refEntitiesCtrl1.ModelToEditor(editorModel);
        }
    }
}
