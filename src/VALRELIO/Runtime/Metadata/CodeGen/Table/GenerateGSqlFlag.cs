using System;

namespace VALRELIO.Runtime.Metadata.CodeGen.Table
{
    /// <summary>
    /// 生成表 GSQL 时包含的部分，可组合。
    /// </summary>
    [Flags]
    public enum GenerateGSqlFlag
    {
        /// <summary>建表</summary>
        CreateTable = 1,
        /// <summary>建表前删除表</summary>
        DropTable = 2,
        /// <summary>主键约束</summary>
        PrimaryKey = 4,
        /// <summary>索引</summary>
        CreateIndex = 8,
        Index = CreateIndex,
        /// <summary>外键约束</summary>
        ForeignKey = 16
    }
}
