/*
 * Lays out a group box with a one-button toolbar above a read-only DevExpress grid showing Name,
 * Alias, Namespace and ObjectType columns.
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
    /// 页面数据字典
    /// </summary>
    public partial class BizDataDictTypeGridCtrl : UserControl
    {
        public BizDataDictTypeGridCtrl()
        {
            InitializeComponent();
        }
        #region 属性字段操作
        /// <summary>
        /// Opens a new property edit dialog modally, blocking until it closes; its result is
        /// discarded.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BizEntity.BizPropertyEditDialog propEditDlg = new BizEntity.BizPropertyEditDialog();
            propEditDlg.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for the property type update dialog.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            BizEntity.UpdatePropertyTypeDlg UpdatePropertyTypeDlg = new BizEntity.UpdatePropertyTypeDlg();
            UpdatePropertyTypeDlg.ShowDialog();
        }
        #endregion
    }
}
