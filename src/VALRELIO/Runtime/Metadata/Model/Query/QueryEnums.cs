/*
 * Enumerations for query metadata: join kinds, per-property aggregation and aggregate functions.
 * Unset fields take the first member, so joins default to Inner and aggregation to None.
 */
namespace VALRELIO.Runtime.Metadata.Model.Query
{
    /// <summary>
    /// 关联方式
    /// </summary>
    public enum JoinType
    {
        Inner,
        Left,
        Right,
        Full
    }

    /// <summary>
    /// 查询属性的聚合方式(支持分组时)
    /// </summary>
    public enum Aggregator
    {
        None,
        Count,
        Sum,
        Avg,
        Max,
        Min
    }

    /// <summary>
    /// 聚合函数
    /// </summary>
    public enum AggFun
    {
        Count,
        Sum,
        Avg,
        Max,
        Min,
        Median,
        Mode,
        StDev,
        StDevp,
        Var,
        Varp
    }
}
