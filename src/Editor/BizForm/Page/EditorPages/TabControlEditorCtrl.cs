using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 页签视图: 名称(只读)、标题、页签数、隐藏和显示标题栏
    /// </summary>
    public class TabControlEditorCtrl : BasePagePartEditor
    {
        private readonly TextBox tbName;
        private readonly MultiLanguageEditorCtrl mlecTitle;
        private readonly TextBox tbTabCount;
        private readonly CheckBox cbHidden;
        private readonly CheckBox cbHeader;

        public TabControlEditorCtrl()
        {
            tbName = AddRow("名称：", new TextBox { Name = "tbName", ReadOnly = true });
            mlecTitle = AddRow("标题：", new MultiLanguageEditorCtrl { Name = "mlecTitle" });
            tbTabCount = AddRow("页签数：", new TextBox { Name = "tbTabCount", ReadOnly = true });
            cbHidden = AddRow(null, new CheckBox { Name = "cbHidden", Text = "隐藏", AutoSize = true });
            cbHeader = AddRow(null, new CheckBox { Name = "cbHeader", Text = "显示标题栏", AutoSize = true });
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            var tabView = (ITabViewInfo)editorModel;
            var view = new BizPageViewInfo(BizPage, tabView);
            tbName.Text = tabView.Name;
            tbTabCount.Text = tabView.Tabs.Count.ToString();
            mlecTitle.Context = Context;
            mlecTitle.BindingField = view.Text;
            BindCheck(cbHidden, tabView.Properties["Hidden"], "Value");
            BindCheck(cbHeader, tabView.Properties["Header"], "Value");
        }

        public override string GetPagePartID()
        {
            return typeof(TabViewInfo).FullName;
        }
    }
}
