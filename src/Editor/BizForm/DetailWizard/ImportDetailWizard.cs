/*
 * Two-step wizard over a shared DetailContext: the first tab lists AllProperties, all checked by
 * default, and the second lists the page's ActionInfo actions. Next advances through the tabs and
 * refuses to leave the first step with no field checked. On the last step, Finish replaces Cols
 * and Actions with the checked items and closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    /// <summary>
    /// 导入明细表: 第一步勾选明细的字段(Cols), 第二步勾选表格工具栏的动作(Actions)
    /// </summary>
    public partial class ImportDetailWizard : StudioForm
    {
        private readonly DetailContext _context;

        public ImportDetailWizard(DetailContext context, IPageInfo page)
        {
            InitializeComponent();
            _context = context;
            // Fields have no DisplayMember, so each row shows ImportProperyWrap.ToString().
            clbFields.Items.AddRange(context.AllProperties.Cast<object>().ToArray());
            for (int i = 0; i < clbFields.Items.Count; i++)
                clbFields.SetItemChecked(i, true);
            clbActions.DisplayMember = "Name";
            clbActions.Items.AddRange(page.Actions.OfType<ActionInfo>().Cast<object>().ToArray());
            ShowStep(0);
        }

        private void ShowStep(int step)
        {
            tabSteps.SelectedIndex = step;
            btnPrev.Enabled = step > 0;
            // With two tabs, step 1 is the last, so Next reads 完成 there and the click handler
            // commits instead of advancing.
            btnNext.Text = step == tabSteps.TabCount - 1 ? "完成" : "下一步";
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            ShowStep(tabSteps.SelectedIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (tabSteps.SelectedIndex == 0 && clbFields.CheckedItems.Count == 0)
            {
                UIUtils.ShowPrompt("请选择明细表的字段！");
                return;
            }
            if (tabSteps.SelectedIndex < tabSteps.TabCount - 1)
            {
                ShowStep(tabSteps.SelectedIndex + 1);
                return;
            }
            // Clearing before adding keeps repeated runs from piling up earlier selections.
            _context.Cols.Clear();
            _context.Cols.AddRange(clbFields.CheckedItems.Cast<ImportProperyWrap>());
            _context.Actions.Clear();
            _context.Actions.AddRange(clbActions.CheckedItems.Cast<ActionInfo>());
            DialogResult = DialogResult.OK;
        }
    }
}
