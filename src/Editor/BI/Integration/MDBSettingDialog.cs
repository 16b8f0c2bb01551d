/*
 * Collects the OLAP server, the cube database and the warehouse connection string; pressing OK
 * builds Connection from the trimmed texts and closes the dialog.
 */
using System;
using System.Windows.Forms;
using VALRELIO.BI.Cube;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Integration
{
    /// <summary>
    /// 多维数据库设置: OLAP 服务器、多维数据库名和数据仓库的连接串; 确定时给出连接
    /// </summary>
    public partial class MDBSettingDialog : StudioForm
    {
        public MDBSettingDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置的连接; 服务器或数据库名为空时为 null
        /// </summary>
        public MSOlapConnection Connection { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only server and database must be non-blank; an empty data source string is kept as
            // is.
            Connection = string.IsNullOrWhiteSpace(tbServer.Text) || string.IsNullOrWhiteSpace(tbDatabase.Text) ? null
                : new MSOlapConnection { Server = tbServer.Text.Trim(), Database = tbDatabase.Text.Trim(), DataSourceConnectionString = tbDataSource.Text.Trim() };
            // Set even when Connection is null, so callers must check Connection after OK.
            DialogResult = DialogResult.OK;
        }
    }
}
