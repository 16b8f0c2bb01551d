namespace VALRELIO.Runtime.Metadata.Listener
{
    /// <summary>
    /// 集合/映射变更的动作类型; 同一动作的各种叫法取同一个值
    /// </summary>
    public enum ActionType
    {
        Add,
        Added = Add,
        Insert = Add,
        New = Add,
        Append = Add,
        AddItem = Add,
        ItemAdded = Add,
        Delete,
        Remove = Delete,
        Removed = Delete,
        RemoveItem = Delete,
        ItemRemoved = Delete,
        /// <summary>某位置/某键的值被替换</summary>
        Replaced,
        /// <summary>全部值被替换</summary>
        ReplaceAll
    }
}
