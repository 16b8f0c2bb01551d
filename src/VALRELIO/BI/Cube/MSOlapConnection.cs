/*
 * Bundles the OLAP server and database names with the warehouse data source name and its
 * connection string.
 */
namespace VALRELIO.BI.Cube
{
    /// <summary>
    /// 多维数据库的连接: OLAP 服务器、多维数据库名, 以及多维数据库取数的数据仓库(数据源名及其连接串)
    /// </summary>
    public class MSOlapConnection
    {
        public string Server { get; set; }
        public string Database { get; set; }
        public string DSName { get; set; }
        public string DataSourceConnectionString { get; set; }

        public string ConnectionString
        {
            // Example: Server "olap01" and Database "Sales" give "Provider=MSOLAP;Data
            // Source=olap01;Initial Catalog=Sales".
            get { return string.Format("Provider=MSOLAP;Data Source={0};Initial Catalog={1}", Server, Database); }
        }
    }
}
