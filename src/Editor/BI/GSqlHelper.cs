/*
 * Turns data-warehouse table metadata into lists of GSQL statements, one string per statement.
 * Column definitions come from each IDataTableInfo. Primary and foreign keys come from the
 * BIDatatableInfoContainer mapping looked up by table name, so a table with no mapping gets
 * neither. Foreign keys are produced apart from CREATE TABLE, so a caller can add them once every
 * referenced table exists and drop them before any DROP TABLE.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.BI.Common;
using VALRELIO.Runtime.BI.Metadata.Model.DWMapping;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 数据仓库表的 GSQL: 建表(含主键)、建外键、删外键、删表; 表的键取自 BIDatatableInfoContainer
    /// </summary>
    internal static class GSqlHelper
    {
        public static List<string> GetCreateTable(List<IDataTableInfo> tables)
        {
            var sql = new List<string>();
            foreach (IDataTableInfo table in tables)
            {
                // Each column becomes an indented line; a non-nullable Int column Id gives "    Id
                // INTEGER NOT NULL".
                var lines = table.Columns.Select(c => string.Format("    {0} {1}{2}", c.Name, ColumnType(c), c.IsNullable ? string.Empty : " NOT NULL")).ToList();
                DWTableMapping mapping = BIDatatableInfoContainer.Instance.GetMapping(table.Name);
                // The key constraint is added only when a mapping exists and lists at least one
                // key column; it is named PK_ plus the table name.
                if (mapping != null && mapping.PrimaryKey.Count > 0)
                    lines.Add(string.Format("    CONSTRAINT PK_{0} PRIMARY KEY ({1})", table.Name, string.Join(", ", mapping.PrimaryKey)));
                // Lines are joined with a comma and CRLF, so the last column or the PK line
                // carries no trailing comma.
                sql.Add(string.Format("CREATE TABLE {0} (\r\n{1}\r\n);", table.Name, string.Join(",\r\n", lines)));
            }
            return sql;
        }

        public static List<string> GetCreateFK(List<IDataTableInfo> tables)
        {
            return ForeignKeys(tables).Select(p => string.Format("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3} ({4});",
                p.Key, p.Value.Name, p.Value.Column, p.Value.RefTable, p.Value.RefColumn)).ToList();
        }

        public static List<string> GetDropFK(List<IDataTableInfo> tables)
        {
            return ForeignKeys(tables).Select(p => string.Format("ALTER TABLE {0} DROP CONSTRAINT {1};", p.Key, p.Value.Name)).ToList();
        }

        public static List<string> GetDropTable(List<IDataTableInfo> tables)
        {
            return tables.Select(t => string.Format("DROP TABLE {0};", t.Name)).ToList();
        }

        /// <summary>
        /// Lazily pairs each foreign key with the name of the table that owns it; tables without a
        /// mapping are skipped.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, DWForeignKey>> ForeignKeys(List<IDataTableInfo> tables)
        {
            foreach (IDataTableInfo table in tables)
            {
                DWTableMapping mapping = BIDatatableInfoContainer.Instance.GetMapping(table.Name);
                if (mapping == null) continue;
                foreach (DWForeignKey foreignKey in mapping.ForeignKeys)
                    yield return new KeyValuePair<string, DWForeignKey>(table.Name, foreignKey);
            }
        }

        private static string ColumnType(IDataColumnInfo column)
        {
            switch (column.BasicDataType)
            {
                case BasicDataType.Bool:
                case BasicDataType.SByte:
                case BasicDataType.Byte:
                case BasicDataType.Short:
                case BasicDataType.UShort:
                    return "SMALLINT";
                case BasicDataType.Int:
                case BasicDataType.Enum:
                    return "INTEGER";
                // UInt maps to BIGINT because its upper range exceeds a signed 32-bit INTEGER.
                case BasicDataType.UInt:
                case BasicDataType.Long:
                    return "BIGINT";
                case BasicDataType.Single:
                case BasicDataType.Double:
                    return "DOUBLE";
                case BasicDataType.Decimal:
                    // Precision defaults to 18 when Length is not positive: Length 0 and Scale 2
                    // give DECIMAL(18,2).
                    return string.Format("DECIMAL({0},{1})", column.Length > 0 ? column.Length : 18, column.Scale);
                case BasicDataType.Date:
                    return "DATE";
                case BasicDataType.DateTime:
                case BasicDataType.DateTimeFixed:
                    return "TIMESTAMP";
                case BasicDataType.Time:
                    return "TIME";
                default:
                    // Every other type becomes VARCHAR, 50 long when Length is not positive.
                    return string.Format("VARCHAR({0})", column.Length > 0 ? column.Length : 50);
            }
        }
    }
}
