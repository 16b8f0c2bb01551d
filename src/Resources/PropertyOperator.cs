/*
 * Gives each filter operator key a display text, looked up without regard to letter case.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Resources
{
    /// <summary>
    /// 过滤条件的操作符及其显示文字
    /// </summary>
    public static class PropertyOperator
    {
        /// <summary>
        /// With OrdinalIgnoreCase, "eq", "Eq" and "EQ" all find "等于"; an unknown key throws from
        /// the indexer.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyOperations = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "Eq", "等于" }, { "NotEq", "不等于" }, { "Gt", "大于" }, { "Ge", "大于等于" }, { "Lt", "小于" }, { "Le", "小于等于" },
            { "Like", "包含" }, { "NotLike", "不包含" }, { "StartWith", "开始于" }, { "EndWith", "结束于" },
            { "In", "在列表中" }, { "NotIn", "不在列表中" }, { "Between", "介于" }, { "IsNull", "为空" }, { "IsNotNull", "不为空" }
        };
    }
}
