/*
 * Edits one page action: the constructor lays out six rows through AddRow, and each ModelToUI call
 * rebinds them to the selected action. The name is read-only text, text and tooltip go through
 * multilingual editors, and icon, disabled and hidden use data bindings that write back to the
 * action.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 页面动作: 名称(只读)、文本、提示、图标、禁用和隐藏
    /// </summary>
    public class ActionEditorCtrl : BasePagePartEditor
    {
        private readonly TextBox tbName;
        private readonly MultiLanguageEditorCtrl mlecText;
        private readonly MultiLanguageEditorCtrl mlecTooltip;
        private readonly TextBox tbIcon;
        private readonly CheckBox cbDisabled;
        private readonly CheckBox cbHidden;

        public ActionEditorCtrl()
        {
            // Rows follow call order: name at top 12, then text 42, tooltip 72, icon 102, and the
            // two unlabeled check boxes at 132 and 162.
            tbName = AddRow("名称：", new TextBox { Name = "tbName", ReadOnly = true });
            mlecText = AddRow("文本：", new MultiLanguageEditorCtrl { Name = "mlecText" });
            mlecTooltip = AddRow("提示：", new MultiLanguageEditorCtrl { Name = "mlecTooltip" });
            tbIcon = AddRow("图标：", new TextBox { Name = "tbIcon" });
            cbDisabled = AddRow(null, new CheckBox { Name = "cbDisabled", Text = "禁用", AutoSize = true });
            cbHidden = AddRow(null, new CheckBox { Name = "cbHidden", Text = "隐藏", AutoSize = true });
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            var action = (IActionInfo)editorModel;
            tbName.Text = action.Name;
            mlecText.Context = mlecTooltip.Context = Context;
            // Text and Tooltip must be MultilingualField instances, or the cast throws.
            mlecText.BindingField = (MultilingualField)action.Text;
            mlecTooltip.BindingField = (MultilingualField)action.Tooltip;
            tbIcon.DataBindings.Clear();
            tbIcon.DataBindings.Add("Text", action, "Icon");
            BindCheck(cbDisabled, action, "Disabled");
            BindCheck(cbHidden, action, "Hidden");
        }

        public override string GetPagePartID()
        {
            // The ID is the model type's full name, matching how page-part editors are registered.
            return typeof(ActionInfo).FullName;
        }
    }
}
