/*
 * Loads a custom page into the editor: the name is shown as plain text, the alias goes to the
 * multilingual editor, and the URL box is data-bound to the page's Url.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 自定义界面编辑器: 标题和地址(名称只读)
    /// </summary>
    public partial class CustomPageEditor : StudioModelEditorBaseCtrl
    {
        public CustomPageEditor()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            var page = (BizCustomPageInfo)editorModel;
            tbName.Text = page.Name;
            meAlias.Context = Context;
            meAlias.BindingField = (MultilingualField)page.Alias;
            // Clearing first matters because ModelToUI runs for each page loaded, and a second
            // Text binding on the same box would be rejected.
            tbUrl.DataBindings.Clear();
            tbUrl.DataBindings.Add("Text", page, "Url");
        }
    }
}
