using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    /// <summary>
    /// 业务界面的基本信息: 页面的名称、命名空间(只读)、标题和描述
    /// </summary>
    public partial class PageBaseInfoCtrl : StudioModelEditorBaseCtrl
    {
        public PageBaseInfoCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            var page = ((BizPageInfo)editorModel).TargetPage;
            tbName.Text = page.Name;
            tbNamespace.Text = page.Namespace;
            meAlias.Context = meDescription.Context = Context;
            meAlias.BindingField = (MultilingualField)page.Alias;
            meDescription.BindingField = (MultilingualField)page.Description;
        }
    }
}
