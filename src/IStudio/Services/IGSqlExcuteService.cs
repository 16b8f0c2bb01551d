using VALRELIO.Runtime.GSql.Client.ADO;

namespace VALRELIO.Studio.Controls.IStudio.Services
{
    /// <summary>
    /// Runs GSql text and hands out a GSqlConnection.
    /// </summary>
    public interface IGSqlExcuteService
    {
        /// <summary>
        /// 执行GSql
        /// </summary>
        /// <param name="gsqlText">GSql文本</param>
        ExcuteResult ExcuteGSql(string gsqlText);

        /// <summary>
        /// 获取数据库连接
        /// </summary>
        GSqlConnection GetDbConn();
    }
}
