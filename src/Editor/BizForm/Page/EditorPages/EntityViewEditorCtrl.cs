using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 实体视图(表单): 数据源(只读)、标题、隐藏、只读和显示标题栏
    /// </summary>
    public class EntityViewEditorCtrl : BasePagePartEditor
    {
        private readonly TextBox tbDataSource;
        private readonly MultiLanguageEditorCtrl mlecTitle;
        private readonly CheckBox cbHidden;
        private readonly CheckBox cbReadOnly;
        private readonly CheckBox cbHeader;

        public EntityViewEditorCtrl()
        {
            tbDataSource = AddRow("数据源：", new TextBox { Name = "tbDataSource", ReadOnly = true });
            mlecTitle = AddRow("标题：", new MultiLanguageEditorCtrl { Name = "mlecTitle" });
            cbHidden = AddRow(null, new CheckBox { Name = "cbHidden", Text = "隐藏", AutoSize = true });
            cbReadOnly = AddRow(null, new CheckBox { Name = "cbReadOnly", Text = "只读", AutoSize = true });
            cbHeader = AddRow(null, new CheckBox { Name = "cbHeader", Text = "显示标题栏", AutoSize = true });
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            var view = new BizPageViewInfo(BizPage, (IBaseView)editorModel);
            tbDataSource.Text = ((EntityViewInfo)editorModel).DataSource;
            mlecTitle.Context = Context;
            mlecTitle.BindingField = view.Text;
            BindCheck(cbHidden, view.TargetView.Properties["Hidden"], "Value");
            BindCheck(cbReadOnly, view, "ReadOnly");
            BindCheck(cbHeader, view.TargetView.Properties["Header"], "Value");
        }

        public override string GetPagePartID()
        {
            return typeof(EntityViewInfo).FullName;
        }
    }
}
