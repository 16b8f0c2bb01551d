/*
 * Builds one GSQL script for a table from its metadata. Each section is appended only when its
 * flag bit is set, and always in the same order: drop, create, primary key, indexes, foreign keys.
 * Generate walks the table's columns, key, indexes and foreign keys, and calls ColumnType to turn
 * each column's basic data type into a column type with its length or scale. Sections are
 * separated by blank lines, and every statement ends with a semicolon and CRLF.
 */
using System.Linq;
using System.Text;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.Runtime.Metadata.CodeGen.Table
{
    /// <summary>
    /// 生成数据表的 GSQL 脚本: 删除表、建表、主键、索引、外键, 由 GenerateGSqlFlag 选择, 每条语句以分号结束
    /// </summary>
    public class GSqlCodeGenerator
    {
        /// <summary>
        /// Each flag bit is tested on its own, so any combination works, and a flag of zero returns
        /// an empty string. Example: DropTable|CreateTable for table T with columns Id (Int, not
        /// null) and Nm (String, length 0, nullable) gives "DROP TABLE T;", a blank line, then
        /// CREATE TABLE T with the lines "Id INT NOT NULL" and ",Nm VARCHAR(50) NULL".
        /// </summary>
        public string Generate(IDataTableInfo table, GenerateGSqlFlag flag)
        {
            string name = table.Name;
            StringBuilder gsql = new StringBuilder();
            if ((flag & GenerateGSqlFlag.DropTable) != 0)
                gsql.AppendFormat("DROP TABLE {0};\r\n\r\n", name);
            if ((flag & GenerateGSqlFlag.CreateTable) != 0)
                gsql.AppendFormat("CREATE TABLE {0}\r\n(\r\n\t{1}\r\n);\r\n", name,
                    string.Join("\r\n\t,", table.Columns.Select(c => c.Name + " " + ColumnType(c) + (c.IsNullable ? " NULL" : " NOT NULL"))));
            // This section is skipped when the table has no key or the key has no columns, even if
            // the flag is set. An empty key name falls back to "PK_" plus the table name, and key
            // columns are sorted by OrderNo rather than by list order.
            if ((flag & GenerateGSqlFlag.PrimaryKey) != 0 && table.PrimaryKey != null && table.PrimaryKey.Columns.Count > 0)
                gsql.AppendFormat("\r\nALTER TABLE {0} ADD CONSTRAINT {1} PRIMARY KEY ({2});\r\n", name,
                    string.IsNullOrEmpty(table.PrimaryKey.Name) ? "PK_" + name : table.PrimaryKey.Name,
                    string.Join(", ", table.PrimaryKey.Columns.OrderBy(c => c.OrderNo).Select(c => c.ColumnName)));
            // Indexes with no columns are skipped. Each column gets an explicit ASC or DESC, and
            // UNIQUE is added only when IsUnique is true.
            if ((flag & GenerateGSqlFlag.CreateIndex) != 0)
                foreach (IIndexInfo index in table.Indexes.Where(i => i.Columns.Count > 0))
                    gsql.AppendFormat("\r\nCREATE {0}INDEX {1} ON {2} ({3});\r\n", index.IsUnique ? "UNIQUE " : string.Empty, index.Name, name,
                        string.Join(", ", index.Columns.OrderBy(c => c.OrderNo).Select(c => c.ColumnName + (c.IsAsc ? " ASC" : " DESC"))));
            // Each foreign key becomes a single-column constraint. Its name and its referenced
            // table and column are written exactly as stored, with no fallback for empty names.
            if ((flag & GenerateGSqlFlag.ForeignKey) != 0)
                foreach (IForeignKeyInfo key in table.ForeignKeys)
                    gsql.AppendFormat("\r\nALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3} ({4});\r\n",
                        name, key.Name, key.ColumnName, key.RefTableName, key.RefColumnName);
            return gsql.ToString();
        }

        /// <summary>
        /// 列的 GSQL 类型; 文本类型带长度, 小数带长度和精度
        /// </summary>
        private static string ColumnType(IDataColumnInfo column)
        {
            // Unsigned types share the signed type of the same width, and single and double
            // precision both map to FLOAT.
            switch (column.BasicDataType)
            {
                case BasicDataType.String:
                case BasicDataType.AnsiStringType:
                case BasicDataType.Char:
                    // A length of zero or less becomes 50; for example, Length 0 gives VARCHAR(50)
                    // and Length 200 gives VARCHAR(200).
                    return string.Format("VARCHAR({0})", column.Length > 0 ? column.Length : 50);
                case BasicDataType.Text:
                case BasicDataType.ClobO:
                    return "TEXT";
                case BasicDataType.Bool:
                    return "BIT";
                case BasicDataType.SByte:
                case BasicDataType.Byte:
                    return "TINYINT";
                case BasicDataType.Short:
                case BasicDataType.UShort:
                    return "SMALLINT";
                case BasicDataType.Int:
                case BasicDataType.UInt:
                case BasicDataType.Enum:
                    return "INT";
                case BasicDataType.Long:
                    return "BIGINT";
                case BasicDataType.Single:
                case BasicDataType.Double:
                    return "FLOAT";
                case BasicDataType.Decimal:
                    // Length is used as the precision, falling back to 18 when it is not positive,
                    // and Scale is passed through unchanged; for example, Length 0 with Scale 2
                    // gives DECIMAL(18,2).
                    return string.Format("DECIMAL({0},{1})", column.Length > 0 ? column.Length : 18, column.Scale);
                case BasicDataType.Date:
                    return "DATE";
                case BasicDataType.Time:
                    return "TIME";
                case BasicDataType.DateTime:
                case BasicDataType.DateTimeFixed:
                    return "DATETIME";
                case BasicDataType.Guid:
                    // 36 characters hold a Guid in its hyphenated text form.
                    return "CHAR(36)";
                case BasicDataType.Binary:
                case BasicDataType.Picture:
                    return "BLOB";
                default:
                    // Any unmapped type falls back to its enum member name in upper case.
                    return column.BasicDataType.ToString().ToUpper();
            }
        }
    }
}
