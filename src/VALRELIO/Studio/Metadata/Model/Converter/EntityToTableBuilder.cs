/*
 * Converts Pascal-case entity and property names to upper-case, underscore-separated database
 * names with a table or column prefix. Both public methods share ToDbName and differ only in the
 * prefix.
 */
using System.Text;

namespace VALRELIO.Studio.Metadata.Model.Converter
{
    /// <summary>
    /// 实体与物理表的命名规则：单词间加下划线并转为大写，表名前缀 T_，列名前缀 F_
    /// （如 OrderItem 得 T_ORDER_ITEM，OrderDate 得 F_ORDER_DATE）。
    /// </summary>
    public static class EntityToTableBuilder
    {
        private const string TablePrefix = "T_";
        private const string ColumnPrefix = "F_";

        public static string EntityNameToTableName(string entityName)
        {
            return ToDbName(TablePrefix, entityName);
        }

        public static string PropertyNameToColumnName(string propertyName)
        {
            return ToDbName(ColumnPrefix, propertyName);
        }

        private static string ToDbName(string prefix, string name)
        {
            // Null or empty input is returned as is, without a prefix.
            if (string.IsNullOrEmpty(name)) return name;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                // 大写字母开始一个新单词：前一字符为小写或数字，或是连续大写的最后一个（HTTPServer 得 HTTP_SERVER）
                if (i > 0 && char.IsUpper(c) && name[i - 1] != '_'
                    && (!char.IsUpper(name[i - 1]) || (i + 1 < name.Length && char.IsLower(name[i + 1]))))
                {
                    sb.Append('_');
                }
                // ToUpperInvariant keeps the result independent of the current culture.
                sb.Append(char.ToUpperInvariant(c));
            }
            string result = sb.ToString();
            // A name that already carries the prefix is not prefixed twice: T_Order gives T_ORDER,
            // while Tag gives T_TAG.
            return result.StartsWith(prefix) ? result : prefix + result;
        }
    }
}
