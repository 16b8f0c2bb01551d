/*
 * Same layout as the data dictionary grid under a different caption: a one-button toolbar above a
 * read-only grid of Name, Alias, Namespace and ObjectType fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Core;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 页面枚举类型
    /// </summary>
    public partial class BizEnumTypeGridCtrl : UserControl
    {
        public BizEnumTypeGridCtrl()
        {
            InitializeComponent();
        }
        #region 属性字段操作
        /// <summary>
        /// Shows a new property edit dialog modally and ignores its result.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BizEntity.BizPropertyEditDialog propEditDlg = new BizEntity.BizPropertyEditDialog();
            propEditDlg.ShowDialog();
        }

        /// <summary>
        /// Shows a new property type update dialog the same way.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            BizEntity.UpdatePropertyTypeDlg UpdatePropertyTypeDlg = new BizEntity.UpdatePropertyTypeDlg();
            UpdatePropertyTypeDlg.ShowDialog();
        }
        #endregion
    }
}
