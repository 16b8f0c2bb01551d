/*
 * Turns one dimension into warehouse tables in two passes. First, each level with a DwTable gets a
 * table with its key, its value and an optional self-referencing parent key. Then each hierarchy
 * links each level's table to the previous level's table through the foreign-key column named in
 * the level reference. Mappings are registered in BIDatatableInfoContainer only after both passes
 * and returned as plain tables. The internal helpers are shared with BuildTheme, which builds fact
 * tables the same way.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.BI.Common;
using VALRELIO.Runtime.BI.Metadata.Model.DWMapping;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.BI.DW
{
    public interface IBuildDim
    {
        List<IDataTableInfo> GetDataTable(IDimInfo dim);
    }

    /// <summary>
    /// 由维度生成数据仓库的维度表: 每个粒度一张表(键列为主键, 值列), 父子结构另有父键列引用本表,
    /// 层次中细粒度的表经外键列引用上一层(粗粒度)的表. 生成的表及其键记入 BIDatatableInfoContainer.
    /// </summary>
    public class BuildDim : IBuildDim
    {
        private readonly string _namespace;

        public BuildDim(string nameSpace)
        {
            _namespace = nameSpace;
        }

        public List<IDataTableInfo> GetDataTable(IDimInfo dim)
        {
            // Keyed by table name: two levels with the same DwTable leave only the later level's
            // mapping.
            var mappings = new Dictionary<string, DWTableMapping>();
            foreach (ILevelInfo level in dim.LevelInfos.Where(l => !string.IsNullOrEmpty(l.DwTable)))
            {
                DWTableMapping mapping = NewTable(level.DwTable, dim.FullName, _namespace);
                // The key column is non-nullable and becomes the primary key; the value column is
                // a nullable string of length 200.
                AddColumn(mapping, KeyColumn(level, level.DwKey), false);
                mapping.PrimaryKey.Add(level.DwKey);
                AddColumn(mapping, new DataColumnInfo { Name = level.DwValue, BasicDataType = BasicDataType.String, Length = 200 }, true);
                var entityLevel = level as IEntityLevelInfo;
                if (entityLevel != null && !string.IsNullOrEmpty(entityLevel.DwParentKey))
                {
                    // The parent key takes the level's own key type and references this same
                    // table's key.
                    AddColumn(mapping, KeyColumn(level, entityLevel.DwParentKey), true);
                    AddForeignKey(mapping, entityLevel.DwParentKey, level.DwTable, level.DwKey);
                }
                mappings[level.DwTable] = mapping;
            }
            foreach (IHieInfo hie in dim.HieInfos)
            {
                // Starts at 1 because the level at position i is linked to the one at i-1; the
                // first level has no predecessor.
                for (int i = 1; i < hie.LevelRefs.Count; i++)
                {
                    ILevelRefInfo levelRef = hie.LevelRefs[i];
                    ILevelInfo level = levelRef.LevelInfo, parent = hie.LevelRefs[i - 1].LevelInfo;
                    DWTableMapping mapping;
                    // Skips when no foreign-key name is given, a level is missing, either table
                    // was not generated in the first pass, or the column already exists. The last
                    // check also stops a second hierarchy from adding the same link twice. "??
                    // string.Empty" keeps a null table name from throwing in the dictionary
                    // lookup.
                    if (string.IsNullOrEmpty(levelRef.ForeignKey) || level == null || parent == null || !mappings.ContainsKey(parent.DwTable ?? string.Empty)
                        || !mappings.TryGetValue(level.DwTable ?? string.Empty, out mapping) || mapping.Table.Columns.ContainsKey(levelRef.ForeignKey))
                        continue;
                    // The column is typed from the parent level's key, so it matches the column it
                    // references.
                    AddColumn(mapping, KeyColumn(parent, levelRef.ForeignKey), true);
                    AddForeignKey(mapping, levelRef.ForeignKey, parent.DwTable, parent.DwKey);
                }
            }
            foreach (DWTableMapping mapping in mappings.Values)
                BIDatatableInfoContainer.Instance.Add(mapping);
            return mappings.Values.Select(m => m.Table).ToList();
        }

        internal static DWTableMapping NewTable(string name, string sourceName, string nameSpace)
        {
            return new DWTableMapping(new DataTableInfo { Name = name, Namespace = nameSpace }, sourceName);
        }

        internal static void AddColumn(DWTableMapping mapping, IDataColumnInfo column, bool nullable)
        {
            // Nullability is set on the passed column; if a column of that name already exists, it
            // is kept unchanged and the new one is discarded.
            column.IsNullable = nullable;
            if (!mapping.Table.Columns.ContainsKey(column.Name))
                mapping.Table.Columns.Add(column);
        }

        internal static void AddForeignKey(DWTableMapping mapping, string column, string refTable, string refColumn)
        {
            // Example: table DIM_ORG with column PARENT_ID gives FK_DIM_ORG_PARENT_ID.
            mapping.ForeignKeys.Add(new DWForeignKey { Name = "FK_" + mapping.Table.Name + "_" + column, Column = column, RefTable = refTable, RefColumn = refColumn });
        }

        /// <summary>
        /// 粒度键的列: 实体粒度取实体主键属性的类型, 枚举和日期粒度为整数, 其余为字符串
        /// </summary>
        internal static IDataColumnInfo KeyColumn(ILevelInfo level, string name)
        {
            // Starts as a string of length 50.
            var column = new DataColumnInfo { Name = name, BasicDataType = BasicDataType.String, Length = 50 };
            var entityLevel = level as IEntityLevelInfo;
            IPersistentEntityInfo entity = entityLevel == null ? null : entityLevel.Entity;
            // The entity's key property is found by name through the entity indexer.
            IPropertyInfo key = entity == null || entity.EntityKey == null ? null : entity[entity.EntityKey.PropertyName];
            // A non-string entity key type wins. String keys stay strings, and only when no such
            // key type applies do enum and date levels become Int.
            if (key != null && key.DataType != null && key.DataType.BasicType != BasicDataType.String)
                column.BasicDataType = key.DataType.BasicType;
            else if (level is IEnumLevelInfo || level is IDateLevelInfo)
                column.BasicDataType = BasicDataType.Int;
            return column;
        }
    }
}
