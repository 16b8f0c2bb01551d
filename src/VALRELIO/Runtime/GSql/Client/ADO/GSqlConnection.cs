using System.Data;

namespace VALRELIO.Runtime.GSql.Client.ADO
{
    /// <summary>
    /// 执行 GSQL 的数据库连接：包装宿主提供的 ADO.NET 连接。
    /// </summary>
    public class GSqlConnection
    {
        public GSqlConnection(IDbConnection connection)
        {
            Connection = connection;
        }

        public IDbConnection Connection { get; private set; }
    }
}
