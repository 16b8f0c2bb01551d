/*
 * Shows GSQL text generated from the query entity held in EditorObject. Generation runs when the
 * control loads, and if it fails, the error message is shown in the editor in place of the SQL.
 */
using System;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    public partial class QueryGSqlCtrl : StudioModelEditorBaseCtrl
    {
        public QueryGSqlCtrl()
        {
            InitializeComponent();
        }

        private void QueryGSqlCtrl_Load(object sender, EventArgs e)
        {
            GenerateGSql();
        }

        internal void GenerateGSql()
        {
            // Nothing is generated unless EditorObject is an IQueryEntityInfo, in which case the
            // editor keeps its current text.
            IQueryEntityInfo queryEntity = this.EditorObject as IQueryEntityInfo;
            if (queryEntity != null)
            {
                try
                {
                    GSqlBuilder builder = new GSqlBuilder(queryEntity, ":", string.Empty);
                    gsqlEditorCtrl.SqlText = builder.ToGsql();
                }
                catch(Exception er)
                {
                    // The exception message replaces the SQL text, so the user sees the failure
                    // where the query would appear.
                    string error_str = string.Format("生成GSQL发生错误如下:\n{0}",
                                er.Message);
                    gsqlEditorCtrl.SqlText = error_str;
                }

                
            }
        }
        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            // The editor is set read-only whatever value is passed in.
            gsqlEditorCtrl.ReadOnly = true;
        }
    }
}
