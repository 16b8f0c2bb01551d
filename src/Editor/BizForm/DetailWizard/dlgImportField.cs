/*
 * Lists AllProperties unchecked with a select-all box; OK replaces the shared context's Cols with
 * the checked fields, which may be empty since nothing here requires a selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    /// <summary>
    /// 导入字段: 从可选字段中勾选, 确定后选中的字段放入 Cols
    /// </summary>
    public partial class dlgImportField : StudioForm
    {
        private readonly DetailContext _context;

        public dlgImportField(DetailContext context)
        {
            InitializeComponent();
            _context = context;
            clbItems.Items.AddRange(context.AllProperties.Cast<object>().ToArray());
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Applies cbAll's state to every row, so unchecking it also clears rows the user
            // ticked one by one.
            for (int i = 0; i < clbItems.Items.Count; i++)
                clbItems.SetItemChecked(i, cbAll.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _context.Cols.Clear();
            _context.Cols.AddRange(clbItems.CheckedItems.Cast<ImportProperyWrap>());
            DialogResult = DialogResult.OK;
        }
    }
}
