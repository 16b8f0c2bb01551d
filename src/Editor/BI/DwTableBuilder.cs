/*
 * Turns dotted metadata names into relational table and column names for a surrogate-key warehouse
 * layout. Each public Build method first checks its inputs for blanks and returns an empty string
 * if any are blank. Otherwise it hands the name to GetDestObjectFullNameWithPrifix or
 * GetDestObjectFullNameWithSuffix, which split it on dots and pass the matching segment to a
 * converter. That converter inserts underscores at word boundaries and upper-cases the result. The
 * public methods then add the fixed prefixes and suffixes held in the constants, and since the
 * class keeps no state, its methods can be called in any order.
 */
using System;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 用来生成数据仓库surrogate key方式的关系型表
    /// </summary>
    internal class DwTableBuilder
    {
        #region Fields

        /// <summary>
        /// Prefixes and suffixes are joined to the converted name with no separator, so changing
        /// one changes every generated name, e.g. "F_" + "ORDER_ITEM".
        /// </summary>
        internal const string FACTDATATABLE_TABLENAME_PREFIX = "F_";
        internal const string DIMDATATABLE_TABLENAME_PREFIX = "D_";

        internal const string DIMDATATABLE_KEYCOLUMN_SUFFIX = "_KEY";

        internal const string DIMDATATABLE_PARENTKEYCOLUMN_PREFIX = "FK_";

        internal const string DIMDATATABLE_CHILDKEYCOLUMN_SUFFIX = "_CKEY";

        internal const string DIMDATATABLE_VALUECOLUMN_SUFFIX = "_VAL";

        #endregion

        #region Public Static Method

        /// <summary>
        /// 获取事实表的表名
        /// </summary>
        /// <param name="groupName">事实表名</param>
        /// <returns></returns>
        public static string BuildFactTableName(string groupName)
        {
            // A blank group name yields an empty table name instead of a bare "F_".
            if (string.IsNullOrWhiteSpace(groupName))
            {
                return string.Empty;
            }

            // Example: "Sales.OrderItem" keeps "Sales." as written and turns the last segment into
            // "ORDER_ITEM", giving "F_Sales.ORDER_ITEM"; the empty prefix argument adds nothing in
            // between.
            string tableName =FACTDATATABLE_TABLENAME_PREFIX+ GetDestObjectFullNameWithPrifix(groupName, string.Empty);

            return tableName;

        }


        /// <summary>
        /// 获取维数据集数据表的表名
        /// </summary>
        /// <param name="dimName">维表名</param>
        /// <param name="metadataName">所属元数据对象</param>
        /// <returns></returns>
        public static string BuildDimTableName(string dimName, string metadataName)
        {
            // Both names must be non-blank, though the table name itself is built from
            // metadataName alone.
            if (string.IsNullOrWhiteSpace(dimName)||string.IsNullOrWhiteSpace(metadataName))
            {
                return string.Empty;
            }

            return GetTableName(dimName, metadataName);
        }

        /// <summary>
        /// 获取维度数据表主键字段名
        /// </summary>
        /// <param name="dimName">维度名</param>
        /// <param name="metadataName">所属元数据名</param>
        /// <returns></returns>
        public static string BuildDimTableKeyColumnName(string dimName, string metadataName)
        {
            // Only metadataName is checked because the key column name is derived from it alone;
            // dimName may be null here.
            if (string.IsNullOrWhiteSpace(metadataName))
            {
                return string.Empty;
            }

            // Example: "ProductCategory" becomes "PRODUCT_CATEGORY" and then
            // "PRODUCT_CATEGORY_KEY"; the suffix is added after upper-casing, so it stays exactly
            // as written.
            return GetDestObjectFullNameWithSuffix(metadataName, DIMDATATABLE_KEYCOLUMN_SUFFIX);
        }

        public static string BuildDimTableValueColumnName(string dimName,string metadataName)
        {
            if (string.IsNullOrWhiteSpace(metadataName))
            {
                return string.Empty;
            }

            // Same form as the key column but ending in "_VAL", e.g. "ProductCategory" gives
            // "PRODUCT_CATEGORY_VAL".
            return GetDestObjectFullNameWithSuffix(metadataName,DIMDATATABLE_VALUECOLUMN_SUFFIX);
        }

        /// <summary>
        /// 获取 维度数据表的父键字段名
        /// 维度数据表的父键是指被指向父维度表的主键的键值
        /// </summary>
        /// <param name="dimName">维名</param>
        /// <param name="metadataName">所属元数据名</param>
        /// <returns></returns>
        public static string BuildDimTableParentKeyColumnName(string dimName, string metadataName)
        {
            if (string.IsNullOrWhiteSpace(dimName)||string.IsNullOrWhiteSpace(metadataName))
            {
                return string.Empty;
            }

            // The empty suffix leaves the converted name bare, so "ProductCategory" gives
            // "FK_PRODUCT_CATEGORY".
            return string.Format("{0}{1}",DIMDATATABLE_PARENTKEYCOLUMN_PREFIX, GetDestObjectFullNameWithSuffix(metadataName, string.Empty));
        }

        /// <summary>
        /// 获取维度数据表的子键字段名
        /// 维度数据表的子键是指指向子维度表的主键的键值
        /// </summary>
        /// <param name="dimName">维度名</param>
        /// <param name="metadataName">所属元数据名</param>
        /// <returns></returns>
        public static string BuildDimTableChildKeyColumnName(string dimName,string metadataName)
        {
            if (string.IsNullOrWhiteSpace(dimName)||string.IsNullOrWhiteSpace(metadataName))
            {
                return string.Empty;
            }

            return string.Format("{0}{1}", DIMDATATABLE_PARENTKEYCOLUMN_PREFIX, GetDestObjectFullNameWithSuffix(metadataName, string.Empty));
        }

        #endregion

        #region Private Static Method

        /// <summary>
        /// 得到维数据集数据表的表名
        /// </summary>
        /// <param name="metadataName">所属元类对象</param>
        /// <returns></returns>
        private static string GetTableName(string dimName,string metadataName)
        {
            // Relies on BuildDimTableName having rejected blank names; e.g. "Product" gives
            // "D_PRODUCT".
            string tableName =  DIMDATATABLE_TABLENAME_PREFIX + GetDestObjectFullNameWithPrifix(metadataName, string.Empty);

            return tableName;
        }

        /// <summary>
        /// 得到元数据对象全名称
        /// 在开头添加前缀
        /// </summary>
        /// <param name="srcName">源元数据对象名称</param>
        /// <param name="prefix">前缀</param>
        /// <returns></returns>
        protected static string GetDestObjectFullNameWithPrifix(string srcName, string prefix)
        {
            if (string.IsNullOrWhiteSpace(srcName))
            {
                return string.Empty;
            }

            string returnStr = "";

                // Splitting on '.' keeps leading segments; a segment is converted only when
                // srcName ends with it, which always holds for the last one, and every other
                // segment is copied with its dot put back.
                string[] res = srcName.Split('.');

                foreach (string s in res)
                {
                    returnStr += srcName.EndsWith(s)? GetDestObjectNameWithPrifix(s, prefix) :s + ".";
                }

            return returnStr;
        }

        /// <summary>
        /// 得到元数据对象全名称
        /// 在末尾添加后缀
        /// </summary>
        /// <param name="srcName">源名称</param>
        /// <param name="prefix">后缀</param>
        /// <returns></returns>
        protected static string GetDestObjectFullNameWithSuffix(string srcName, string prefix)
        {
            if (string.IsNullOrWhiteSpace(srcName))
            {
                return string.Empty;
            }

            string returnStr = "";

            // Mirrors GetDestObjectFullNameWithPrifix; only the converter differs, appending the
            // text instead of prepending it.
            string[] res = srcName.Split('.');

            foreach (string s in res)
            {
                returnStr += srcName.EndsWith(s) ? GetDestObjectNameWithSuffix(s, prefix) : s + ".";
            }

            return returnStr;
        }

        /// <summary>
        /// 得到元数据对象名称
        /// </summary>
        /// <param name="srcName">源元数据对象名称</param>
        /// <param name="prefix">前缀</param>
        /// <returns></returns>
        private static string GetDestObjectNameWithPrifix(string srcName, string prefix)
        {
            string returnStr = "";

            // A name already in upper case, including one with no letters, is returned as it is,
            // so "SALES_ID" is not split again.
            if (!StringIsUpper(srcName))
            {
                for (int i = 0; i < srcName.Length; i++)
                {
                    if (char.IsUpper(srcName[i]))
                    {
                        // A final uppercase letter is never split off, so "OrderA" becomes
                        // "ORDERA".
                        if (i != srcName.Length - 1)
                        {
                            char nextChar = srcName[i + 1];

                            // An uppercase letter gets an underscore before it only when the next
                            // character is not uppercase and it is not the first character, which
                            // keeps acronyms together: "XMLData" keeps X, M and L, adds "_D"
                            // before "ata", giving "XML_Data" and then "XML_DATA".
                            if (string.IsNullOrEmpty(nextChar.ToString()) || (!char.IsUpper(srcName[i + 1])))
                            {
                                returnStr += i > 0 ? string.Format("_{0}", srcName[i].ToString()) : srcName[i].ToString();
                            }
                            else
                            {
                                returnStr += srcName[i];
                            }
                        }
                        else
                        {
                            returnStr += srcName[i];
                        }
                    }
                    else
                    {
                        returnStr += srcName[i];
                    }
                }
                // Upper-casing comes after the underscores are placed, because the split test
                // needs the original case.
                returnStr = returnStr.ToUpper();
            }
            else
            {
                returnStr = srcName;
            }

            // A blank prefix adds nothing; the callers in this class pass an empty one and add
            // their own prefix outside.
            return string.IsNullOrWhiteSpace(prefix) ? returnStr : prefix + returnStr;
        }

        /// <summary>
        /// 得到元数据对象名称
        /// </summary>
        /// <param name="srcName">源元数据对象名称</param>
        /// <param name="prefix">后缀</param>
        /// <returns></returns>
        private static string GetDestObjectNameWithSuffix(string srcName, string suffix)
        {
            string returnStr = "";

            if (!StringIsUpper(srcName))
            {
                for (int i = 0; i < srcName.Length; i++)
                {
                    if (char.IsUpper(srcName[i]))
                    {
                        if (i != srcName.Length - 1)
                        {
                            char nextChar = srcName[i + 1];

                            if (string.IsNullOrEmpty(nextChar.ToString()) || (!char.IsUpper(srcName[i + 1])))
                            {
                                returnStr += i > 0 ? string.Format("_{0}", srcName[i].ToString()) : srcName[i].ToString();
                            }
                            else
                            {
                                returnStr += srcName[i];
                            }
                        }
                        else
                        {
                            returnStr += srcName[i];
                        }
                    }
                    else
                    {
                        returnStr += srcName[i];
                    }
                }
                returnStr = returnStr.ToUpper();
            }
            else
            {
                returnStr = srcName;
            }

            // The suffix goes on after upper-casing, e.g. "OrderItem" with "_KEY" gives
            // "ORDER_ITEM_KEY"; a blank suffix returns the converted name alone, as the parent key
            // column uses.
            return string.IsNullOrWhiteSpace(suffix) ? returnStr : returnStr + suffix;
        }

        private static bool StringIsUpper(string s)
        {
            // Compares with the current culture's ToUpper, so a string with no lowercase letters,
            // such as "123" or "A_B", counts as upper.
            return s.ToUpper() == s;
        }
        #endregion
    }
}
