namespace VALRELIO.Runtime.Metadata.Listener
{
    /// <summary>
    /// 集合/映射变更的动作类型; Delete 与 Remove 同值
    /// </summary>
    public enum ActionType
    {
        Add,
        Delete,
        Remove = Delete,
        /// <summary>某位置/某键的值被替换</summary>
        Replaced,
        /// <summary>全部值被替换</summary>
        ReplaceAll
    }
}
