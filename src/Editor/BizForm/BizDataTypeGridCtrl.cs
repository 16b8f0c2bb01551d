/*
 * Shows referenced metadata in a read-only grid with an edit button. Each of the two click
 * handlers opens its own dialog modally and ignores the result.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity;


namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    public partial class BizDataTypeGridCtrl : UserControl
    {
        public BizDataTypeGridCtrl()
        {
            InitializeComponent();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BizPropertyEditDialog dlg = new BizPropertyEditDialog();
            dlg.ShowDialog();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            UpdatePropertyTypeDlg dlg = new UpdatePropertyTypeDlg();
            dlg.ShowDialog();
        }

    }
}
