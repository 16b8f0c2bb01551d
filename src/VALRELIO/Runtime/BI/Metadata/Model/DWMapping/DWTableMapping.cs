/*
 * Links a generated warehouse table to the dimension or theme it came from, along with the key
 * information the builders collect.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.Runtime.BI.Metadata.Model.DWMapping
{
    /// <summary>
    /// 数据仓库表与 BI 元数据的对应: 由哪个维度(或主题)生成, 主键列, 外键
    /// </summary>
    public class DWTableMapping
    {
        public DWTableMapping(IDataTableInfo table, string sourceName)
        {
            Table = table;
            SourceName = sourceName;
            // Both lists start empty and are never null; the builders fill them after
            // construction.
            PrimaryKey = new List<string>();
            ForeignKeys = new List<DWForeignKey>();
        }

        public IDataTableInfo Table { get; private set; }
        /// <summary>生成该表的维度或主题的全名</summary>
        public string SourceName { get; private set; }
        public List<string> PrimaryKey { get; private set; }
        public List<DWForeignKey> ForeignKeys { get; private set; }
    }

    /// <summary>
    /// 外键: 本表的列引用另一表的(主键)列
    /// </summary>
    public class DWForeignKey
    {
        /// <summary>
        /// Built by the builders as "FK_" + table + "_" + column.
        /// </summary>
        public string Name { get; set; }
        public string Column { get; set; }
        public string RefTable { get; set; }
        public string RefColumn { get; set; }
    }
}
