/*
 * Shows a page's input and output parameter lists in two stacked ArgumentsCtrl editors; ModelToUI
 * hands each list to its editor when a page is loaded.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 页面参数: 输入参数与输出参数各一个参数表
    /// </summary>
    public partial class PageParamsCtrl : StudioModelEditorBaseCtrl
    {
        public PageParamsCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            var page = (IPageInfo)editorModel;
            inParamsCtrl.ModelToEditor(page.Params.InputParams);
            outParamsCtrl.ModelToEditor(page.Params.OutputParams);
        }
    }
}
