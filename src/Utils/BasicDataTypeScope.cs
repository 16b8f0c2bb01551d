namespace VALRELIO.Studio.Controls.Utils
{
    /// <summary>
    /// Values follow declaration order, from EntityPersistentProperty 0 to QueryNomalProperty 10.
    /// Adding a member mid-list renumbers every member after it.
    /// </summary>
    public enum BasicDataTypeScope
    {
        /// <summary>
        /// 实体拉属性
        /// </summary>
        EntityPersistentProperty,
        /// <summary>
        /// 实体计算属性
        /// </summary>
        EntityNormalProperty,
        /// <summary>
        /// 返回参数
        /// </summary>
        ServiceReturnType,
        /// <summary>
        /// 服务参数
        /// </summary>
        ServiceArgument,
        /// <summary>
        /// 事件参数
        /// </summary>
        EventArgument,
        /// <summary>
        /// Name-SQL参数
        /// </summary>
        NameSqlReturnType,
        /// <summary>
        /// Name-SQL数据库类型
        /// </summary>
        NameSqlResultMapping,
        /// <summary>
        /// Name-SQL映射属性类型
        /// </summary>
        NamesSqlResultMappingPropertyType,
        /// <summary>
        /// Sql语言参数
        /// </summary>
        NameSqlArgument,
        /// <summary>
        /// 查询对象属性
        /// </summary>
        QueryProperty,
        /// <summary>
        /// 查询对象计算属性
        /// </summary>
        QueryNomalProperty
    }
}
