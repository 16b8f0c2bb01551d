/*
 * Defines converters between metadata kinds and a factory that picks one by source and target
 * type, of which only entity-to-table exists. The caller passes the source objects together with a
 * parallel array of target full names. Each entity becomes a new table with a column for every
 * persistent property and one for every single-valued link property, plus a primary key built from
 * the first key property. The source entities are modified as well: each persistent one is pointed
 * at its new table.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.Studio.Metadata.Model.Converter
{
    /// <summary>
    /// 把一种元数据转换为另一种(如实体生成物理表)
    /// </summary>
    public interface IModelConverter
    {
        /// <summary>
        /// 转换 sources, 第 i 个结果的全名为 targetFullNames[i]
        /// </summary>
        IRootMetadataObject[] Convert(IMetadataEngine engine, IRootMetadataObject[] sources, string[] targetFullNames);
    }

    public static class ModelConverterFactory
    {
        public static IModelConverter GetConverter(RootObjectType sourceType, RootObjectType targetType)
        {
            // The converter holds no state, so a new instance per call costs nothing beyond the
            // allocation.
            if (sourceType == RootObjectType.Entity && targetType == RootObjectType.Table)
                return new EntityToTableConverter();
            throw new NotSupportedException(string.Format("不支持从 {0} 转换为 {1}", sourceType, targetType));
        }
    }

    /// <summary>
    /// 实体生成物理表: 每个持久化属性(含继承的)一列, 主键为实体键的列; 实体的表名随之改为新表
    /// </summary>
    public class EntityToTableConverter : IModelConverter
    {
        public IRootMetadataObject[] Convert(IMetadataEngine engine, IRootMetadataObject[] sources, string[] targetFullNames)
        {
            // Results line up with sources by index; targetFullNames must be at least as long as
            // sources.
            var tables = new IRootMetadataObject[sources.Length];
            for (int i = 0; i < sources.Length; i++)
            {
                // A source that is not an IEntityInfo makes this cast throw InvalidCastException.
                var entity = (IEntityInfo)sources[i];
                string fullName = targetFullNames[i];
                // The full name splits at its last dot: "Sales.Order" gives namespace "Sales" and
                // name "Order"; with no dot, dot is -1, so the whole string is the name and the
                // namespace is null.
                int dot = fullName.LastIndexOf('.');
                var table = new DataTableInfo { Name = fullName.Substring(dot + 1), Namespace = dot < 0 ? null : fullName.Substring(0, dot), SysVersion = "1.0.0.0" };
                table.Alias.Assign(entity.Alias);
                // This list is reused below to find the key, so both column creation and key
                // lookup see the same persistent properties.
                var properties = entity.GetAllProperties().OfType<IPersistentPropertyInfo>().ToList();
                foreach (IPersistentPropertyInfo property in properties)
                {
                    // A property without a data type becomes a String column, and a key column is
                    // never nullable even if its property allows null.
                    table.Columns.Add(new DataColumnInfo
                    {
                        Name = ColumnName(property),
                        BasicDataType = property.DataType == null ? BasicDataType.String : property.DataType.BasicType,
                        Length = property.Length,
                        Scale = property.Scale,
                        IsNullable = property.IsNullable && !property.IsKey
                    });
                }
                // 指向单个对端实体的连接属性是外键列, 类型同对端实体的键
                foreach (ILinkPropertyInfo link in entity.GetAllProperties().OfType<ILinkPropertyInfo>().Where(l => !l.IsCollection))
                {
                    // When there is no opposite entity or it has no key, the column type falls
                    // back to Int64.
                    var oppositeKey = link.OppositeEntity == null || link.OppositeEntity.EntityKey == null ? null : link.OppositeEntity.EntityKey.KeyProperty;
                    // The column name follows the same rule as ColumnName: an explicit name wins,
                    // otherwise one is derived from the property name.
                    table.Columns.Add(new DataColumnInfo { Name = string.IsNullOrEmpty(link.ColumnName) ? EntityToTableBuilder.PropertyNameToColumnName(link.Name) : link.ColumnName, BasicDataType = oppositeKey == null ? BasicDataType.Int64Type : oppositeKey.DataType.BasicType, IsNullable = link.IsNullable });
                }
                // Only the first property marked as key becomes a primary-key column.
                var key = properties.FirstOrDefault(p => p.IsKey);
                if (key != null)
                {
                    // The index name uses the table name exactly as given, so "Sales.Order" gives
                    // PK_Order.
                    var primaryKey = new IndexInfo { Name = "PK_" + table.Name, IsUnique = true };
                    primaryKey.Columns.Add(new SortedColumnInfo { Name = ColumnName(key), ColumnName = ColumnName(key), IsAsc = true });
                    table.PrimaryKey = primaryKey;
                }
                var persistent = entity as IPersistentEntityInfo;
                // This changes the source entity itself, so the caller must save it along with the
                // new table.
                if (persistent != null) persistent.TableName = table.FullName;
                tables[i] = table;
            }
            return tables;
        }

        private static string ColumnName(IPersistentPropertyInfo property)
        {
            // An explicit column name is used unchanged; otherwise OrderDate gives F_ORDER_DATE.
            return string.IsNullOrEmpty(property.ColumnName) ? EntityToTableBuilder.PropertyNameToColumnName(property.Name) : property.ColumnName;
        }
    }
}
