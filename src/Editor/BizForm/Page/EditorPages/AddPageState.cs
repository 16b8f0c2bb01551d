/*
 * Adds a named state to a page. OK validates the trimmed name and rejects a name already in States
 * before touching the page, so a prompt leaves everything unchanged. The new state takes the alias
 * and read-only choice and may take over the default flag; then it is added and the page is
 * recorded in DirtyObjects.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 新增界面状态: 名称、标题、是否默认、是否整页只读; 名称在页面的状态中唯一
    /// </summary>
    public partial class AddPageState : StudioForm
    {
        private readonly IPageInfo _page;
        private readonly StudioContext _context;
        private readonly MultilingualField _alias = new MultilingualField();

        public AddPageState(IPageInfo page, StudioContext context)
        {
            InitializeComponent();
            _page = page;
            _context = context;
            meAlias.Context = context;
            meAlias.BindingField = _alias;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            string message;
            if (!MetaNameValidatorUtils.ValidateMetadataName(name, out message, 30, null))
            {
                UIUtils.ShowPrompt(message);
                return;
            }
            if (_page.States.ContainsKey(name))
            {
                UIUtils.ShowPrompt(string.Format("界面状态[{0}]已存在", name));
                return;
            }
            var state = new StateInfo { Name = name, PageReadOnly = cbReadOnly.Checked };
            state.Alias.Assign(_alias);
            if (cbDefault.Checked)
            {
                // Clearing every existing Default first leaves the new state as the only default;
                // when cbDefault is off, existing defaults stay as they were.
                foreach (IStateInfo other in _page.States) other.Default = false;
                state.Default = true;
            }
            _page.States.Add(state);
            _context.DirtyObjects.Add(_page, null);
            DialogResult = DialogResult.OK;
        }
    }
}
