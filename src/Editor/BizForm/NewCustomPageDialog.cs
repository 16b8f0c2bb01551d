/*
 * Collects name, alias and URL for a new custom page. On OK the trimmed name must pass the shared
 * metadata-name validator and must not match any existing page of the form; only then is PageInfo
 * built, so it stays null after a cancel or a rejected name. The form's Pages are not changed
 * here, so the caller adds the result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 新建自定义界面: 名称、标题和地址; 名称在表单的界面中唯一
    /// </summary>
    public partial class NewCustomPageDialog : StudioForm
    {
        private readonly BizFormInfo _bizForm;
        /// <summary>
        /// The alias editor writes into this private field until OK, when it is assigned into the
        /// new page's Alias.
        /// </summary>
        private readonly MultilingualField _alias = new MultilingualField();

        public NewCustomPageDialog(BizFormInfo bizForm, StudioContext context)
        {
            InitializeComponent();
            _bizForm = bizForm;
            meAlias.Context = context;
            meAlias.BindingField = _alias;
        }

        /// <summary>
        /// 确定后新建的自定义界面
        /// </summary>
        public BizCustomPageInfo PageInfo { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            string message;
            if (!MetaNameValidatorUtils.ValidateMetadataName(name, out message, 30, null))
            {
                UIUtils.ShowPrompt(message);
                return;
            }
            if (_bizForm.Pages.Any(p => p.Name == name))
            {
                UIUtils.ShowPrompt(string.Format("界面[{0}]已存在", name));
                return;
            }
            PageInfo = new BizCustomPageInfo { Name = name, Url = tbUrl.Text.Trim() };
            PageInfo.Alias.Assign(_alias);
            DialogResult = DialogResult.OK;
        }
    }
}
