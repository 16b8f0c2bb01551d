namespace VALRELIO.Studio.Common
{
    /// <summary>
    /// 元数据在树和列表中的显示方式
    /// </summary>
    public enum MetadataDisplayMode
    {
        /// <summary>只显示名称</summary>
        NameOnly,
        /// <summary>只显示别名，别名为空时显示名称</summary>
        AliasOnly,
        /// <summary>别名[名称]</summary>
        NameAndAlias
    }
}
