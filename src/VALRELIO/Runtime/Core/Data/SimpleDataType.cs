/*
 * Members keep declaration order, so stored as numbers Any is 0 and DataTable is 9.
 */
namespace VALRELIO.Runtime.Core.Data
{
    /// <summary>
    /// 命名SQL语句的简单结果类型
    /// </summary>
    public enum SimpleDataType
    {
        Any,
        Void,
        Boolean,
        Int,
        Long,
        Double,
        Decimal,
        String,
        DateTime,
        DataTable
    }
}
