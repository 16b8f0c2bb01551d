/*
 * Builds one fact table per theme group that has a DwTable. Each referenced dimension adds a key
 * column and a foreign key to its finest level's table, and each measure adds a typed column.
 * Mappings are registered in BIDatatableInfoContainer under the theme's full name. GetAllDim lists
 * the distinct dimensions of all groups, which CubeOper uses to create cube dimensions.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.BI.Common;
using VALRELIO.Runtime.BI.Metadata.Model.DWMapping;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.BI.DW
{
    public interface IBuildTheme
    {
        List<IDataTableInfo> GetDataTable(IThemeInfo theme);
    }

    /// <summary>
    /// 由主题生成数据仓库的事实表: 每个度量组一张表, 每个引用的维度一列(引用该维度最细粒度的表), 每个度量一列
    /// </summary>
    public class BuildTheme : IBuildTheme
    {
        private readonly string _namespace;

        public BuildTheme(string nameSpace)
        {
            _namespace = nameSpace;
        }

        /// <summary>
        /// 主题各度量组引用的维度(不重复)
        /// </summary>
        public List<IDimInfo> GetAllDim(IThemeInfo theme)
        {
            // Null dimensions are dropped, and repeats are removed with default equality.
            return theme.Groups.SelectMany(g => g.Dims).Select(r => r.DimInfo).Where(d => d != null).Distinct().ToList();
        }

        public List<IDataTableInfo> GetDataTable(IThemeInfo theme)
        {
            var tables = new List<IDataTableInfo>();
            foreach (IGroupInfo group in theme.Groups.Where(g => !string.IsNullOrEmpty(g.DwTable)))
            {
                // The source name is the theme's full name, so GetTables(theme.FullName) returns
                // these fact tables.
                DWTableMapping mapping = BuildDim.NewTable(group.DwTable, theme.FullName, _namespace);
                foreach (IDimRefInfo dimRef in group.Dims)
                {
                    ILevelInfo level = FinestLevel(dimRef.DimInfo);
                    if (level == null || string.IsNullOrEmpty(level.DwTable)) continue;
                    // A second reference to a dimension whose key column is already present gets a
                    // suffix. Example: key DATE_KEY referenced again as "Ship" gives
                    // DATE_KEY_SHIP.
                    string column = mapping.Table.Columns.ContainsKey(level.DwKey) ? level.DwKey + "_" + dimRef.Name.ToUpper() : level.DwKey;
                    BuildDim.AddColumn(mapping, BuildDim.KeyColumn(level, column), true);
                    // The foreign key points at the finest level's table and key.
                    BuildDim.AddForeignKey(mapping, column, level.DwTable, level.DwKey);
                }
                foreach (IMeasureInfo measure in group.Measures)
                    BuildDim.AddColumn(mapping, MeasureColumn(measure), true);
                BIDatatableInfoContainer.Instance.Add(mapping);
                tables.Add(mapping.Table);
            }
            return tables;
        }

        /// <summary>
        /// 维度最细的粒度: 第一个层次中序号为 0 的粒度, 没有层次时为第一个粒度
        /// </summary>
        internal static ILevelInfo FinestLevel(IDimInfo dim)
        {
            if (dim == null) return null;
            // Takes the level reference with the lowest Index across all hierarchies; OrderBy is
            // stable, so ties go to the first in listing order. With no references, or a reference
            // without LevelInfo, it falls back to the first level.
            ILevelRefInfo levelRef = dim.HieInfos.SelectMany(h => h.LevelRefs).OrderBy(r => r.Index).FirstOrDefault();
            return levelRef != null && levelRef.LevelInfo != null ? levelRef.LevelInfo : dim.LevelInfos.FirstOrDefault();
        }

        /// <summary>
        /// 度量列取度量属性的数值类型, 计数或属性不是数值时为整数或小数
        /// </summary>
        private static IDataColumnInfo MeasureColumn(IMeasureInfo measure)
        {
            IEntityInfo entity = measure.Entity;
            // The property is matched by exact name among all of the entity's properties.
            IPropertyInfo property = entity == null ? null : entity.GetAllProperties().FirstOrDefault(p => p.Name == measure.PropertyName);
            // A missing property or data type starts as Decimal.
            BasicDataType type = property == null || property.DataType == null ? BasicDataType.Decimal : property.DataType.BasicType;
            // Count is always Long. Int, Long, Double and Single are kept, and every other type
            // becomes Decimal. Example: Sum over an Int16 property gives Decimal with precision 18
            // and scale 4.
            if (measure.AggFun == AggFun.Count)
                type = BasicDataType.Long;
            else if (type != BasicDataType.Int && type != BasicDataType.Long && type != BasicDataType.Double && type != BasicDataType.Single)
                type = BasicDataType.Decimal;
            return new DataColumnInfo { Name = measure.Name, BasicDataType = type, Length = 18, Scale = type == BasicDataType.Decimal ? 4 : 0 };
        }
    }
}
