/*
 * Maps each BasicDataTypeScope to the data types that may be chosen there. Most scopes are the
 * shared simple types followed by scope-specific extras, and all lists are built once, when the
 * type is first used. Callers read a list only through GetSupportDataTypes, which returns a copy,
 * so the shared arrays never change after initialisation.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Utils
{
    /// <summary>
    /// 各处可选的数据类型
    /// </summary>
    public static class BasicDataTypeUtils
    {
        /// <summary>
        /// Base list of 17 types; every scope built from it keeps this order, and its extras come
        /// after it.
        /// </summary>
        private static readonly BasicDataType[] SimpleTypes =
        {
            BasicDataType.String, BasicDataType.Text, BasicDataType.Boolean, BasicDataType.Char, BasicDataType.Byte,
            BasicDataType.SByte, BasicDataType.Int16, BasicDataType.Int32, BasicDataType.Int64, BasicDataType.Single,
            BasicDataType.Double, BasicDataType.Decimal, BasicDataType.DateTime, BasicDataType.Date, BasicDataType.Time,
            BasicDataType.Guid, BasicDataType.Binary
        };

        /// <summary>
        /// Must stay below SimpleTypes, because static initialisers run in textual order and Concat
        /// would otherwise get null and fail the type initialiser. Example:
        /// EntityPersistentProperty is 17 simple types plus ClobO, Select, Enum and DataDictType,
        /// 21 in all. NameSqlArgument shares the SimpleTypes array itself, and NameSqlResultMapping
        /// has no simple types.
        /// </summary>
        private static readonly Dictionary<BasicDataTypeScope, BasicDataType[]> ScopeTypes = new Dictionary<BasicDataTypeScope, BasicDataType[]>
        {
            { BasicDataTypeScope.EntityPersistentProperty, Concat(SimpleTypes, BasicDataType.ClobO, BasicDataType.Select, BasicDataType.Enum, BasicDataType.DataDictType) },
            { BasicDataTypeScope.EntityNormalProperty, Concat(SimpleTypes, BasicDataType.Enum, BasicDataType.DataDictType, BasicDataType.Class, BasicDataType.Structure) },
            { BasicDataTypeScope.ServiceReturnType, Concat(SimpleTypes, BasicDataType.Enum, BasicDataType.Object, BasicDataType.EntityList, BasicDataType.QueryEntity, BasicDataType.DataTable, BasicDataType.Class, BasicDataType.Structure, BasicDataType.RuntimeClass) },
            { BasicDataTypeScope.ServiceArgument, Concat(SimpleTypes, BasicDataType.Enum, BasicDataType.Object, BasicDataType.EntityList, BasicDataType.QueryEntity, BasicDataType.DataTable, BasicDataType.Class, BasicDataType.Structure, BasicDataType.RuntimeClass) },
            { BasicDataTypeScope.EventArgument, Concat(SimpleTypes, BasicDataType.Enum, BasicDataType.Object, BasicDataType.Class, BasicDataType.Structure) },
            { BasicDataTypeScope.NameSqlReturnType, Concat(SimpleTypes, BasicDataType.DataTable, BasicDataType.Object, BasicDataType.QueryEntity, BasicDataType.CLR_OBJECT) },
            { BasicDataTypeScope.NameSqlResultMapping, new[] { BasicDataType.CLR_OBJECT, BasicDataType.Object, BasicDataType.QueryEntity, BasicDataType.Class, BasicDataType.Structure } },
            { BasicDataTypeScope.NamesSqlResultMappingPropertyType, Concat(SimpleTypes, BasicDataType.Enum) },
            { BasicDataTypeScope.NameSqlArgument, SimpleTypes },
            { BasicDataTypeScope.QueryProperty, Concat(SimpleTypes, BasicDataType.Enum, BasicDataType.DataDictType) },
            { BasicDataTypeScope.QueryNomalProperty, Concat(SimpleTypes, BasicDataType.Enum, BasicDataType.DataDictType, BasicDataType.Class, BasicDataType.Structure) },
        };

        /// <summary>
        /// Copies the base and then appends the extras; duplicates are not removed.
        /// </summary>
        private static BasicDataType[] Concat(BasicDataType[] types, params BasicDataType[] more)
        {
            var all = new List<BasicDataType>(types);
            all.AddRange(more);
            return all.ToArray();
        }

        /// <summary>
        /// 某处可选的数据类型(副本, 调用者可以修改)
        /// </summary>
        public static BasicDataType[] GetSupportDataTypes(BasicDataTypeScope scope)
        {
            // A scope with no entry throws KeyNotFoundException. Clone gives each caller its own
            // array, so editing it cannot alter the shared lists, including SimpleTypes as
            // returned for NameSqlArgument.
            return (BasicDataType[])ScopeTypes[scope].Clone();
        }
    }
}
