/*
 * Lists the page's ActionInfo actions by Name, all unchecked; OK replaces the shared context's
 * Actions with the checked ones, possibly none, and leaves Cols untouched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    /// <summary>
    /// 导入动作: 从页面的动作中勾选, 确定后放入 Actions
    /// </summary>
    public partial class dlgImportAction : StudioForm
    {
        private readonly DetailContext _context;

        public dlgImportAction(DetailContext context, IPageInfo page)
        {
            InitializeComponent();
            _context = context;
            clbActions.DisplayMember = "Name";
            clbActions.Items.AddRange(page.Actions.OfType<ActionInfo>().Cast<object>().ToArray());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel closes through btnCancel's DialogResult without reaching this handler, so
            // Actions keep their previous content.
            _context.Actions.Clear();
            _context.Actions.AddRange(clbActions.CheckedItems.Cast<ActionInfo>());
            DialogResult = DialogResult.OK;
        }
    }
}
