/*
 * A static helper that forwards to BasicDataType's own IsSimpleType and gives the same answer.
 */
namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 基本数据类型的分类
    /// </summary>
    public static class _BasicTypeCode
    {
        /// <summary>
        /// 是否为简单值类型(文本、数值、日期时间、Guid)
        /// </summary>
        public static bool IsSimpleType(BasicDataType type)
        {
            return type.IsSimpleType();
        }
    }
}
