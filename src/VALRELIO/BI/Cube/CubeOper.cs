/*
 * Builds or removes a multidimensional database on an OLAP server through
 * Microsoft.AnalysisServices, with the names taken from an MSOlapConnection. Create finds or adds
 * the database and its data source, adds every dimension used by the theme that is not there yet,
 * then drops and rebuilds the theme's cube, with one measure group per theme group. Changes are
 * sent with a single database.Update at the end. Each public call opens its own Server connection
 * and disposes it when done.
 */
using System.Linq;
using Microsoft.AnalysisServices;
using VALRELIO.BI.DW;
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.BI.Cube
{
    public interface ICubeOper
    {
        void DeleteDataBase();
        void Create(IThemeInfo theme);
    }

    /// <summary>
    /// 在 OLAP 服务器上生成多维数据库: 主题引用的维度成为维度(粒度为属性, 层次由粗到细),
    /// 主题成为多维数据集, 度量组成为取自事实表的度量组
    /// </summary>
    public class CubeOper : ICubeOper
    {
        private readonly MSOlapConnection _connection;

        public CubeOper(MSOlapConnection connection)
        {
            _connection = connection;
        }

        public void DeleteDataBase()
        {
            using (Server server = Connect())
            {
                Database database = server.Databases.FindByName(_connection.Database);
                if (database != null)
                    server.Databases.Remove(database);
            }
        }

        public void Create(IThemeInfo theme)
        {
            using (Server server = Connect())
            {
                // An existing database is reused, so other cubes and dimensions in it are kept.
                Database database = server.Databases.FindByName(_connection.Database) ?? server.Databases.Add(_connection.Database, () => new Database());
                if (database.DataSources.FindByName(_connection.DSName) == null)
                    database.DataSources.Add(_connection.DSName, () => new DataSource { ConnectionString = _connection.DataSourceConnectionString });
                // The empty namespace does not matter here because GetAllDim does not use it.
                // Dimensions already present by name are left as they are and not rebuilt.
                foreach (IDimInfo dim in new BuildTheme(string.Empty).GetAllDim(theme))
                    if (database.Dimensions.FindByName(dim.FullName) == null)
                        database.Dimensions.Add(CreateDimension(dim));
                // Any existing cube of this theme is removed, so the new one reflects only the
                // current groups and measures.
                Microsoft.AnalysisServices.Cube cube = database.Cubes.FindByName(theme.FullName);
                if (cube != null)
                    database.Cubes.Remove(cube);
                cube = database.Cubes.Add(theme.FullName, () => new Microsoft.AnalysisServices.Cube());
                foreach (IGroupInfo group in theme.Groups)
                {
                    MeasureGroup measureGroup = cube.MeasureGroups.Add(group.Name, () => new MeasureGroup { Table = group.DwTable });
                    foreach (IMeasureInfo measure in group.Measures)
                        measureGroup.Measures.Add(measure.Name, () => new Measure { Column = measure.Name, AggregateFunction = measure.AggFun.ToString() });
                    // A dimension referenced by several groups is added to the cube once.
                    foreach (IDimRefInfo dimRef in group.Dims)
                        if (!cube.Dimensions.Contains(dimRef.DimName))
                            cube.Dimensions.Add(dimRef.DimName);
                }
                database.Update();
            }
        }

        private Server Connect()
        {
            var server = new Server();
            // Uses the provider connection string, not DataSourceConnectionString, which only
            // feeds the database's data source.
            server.Connect(_connection.ConnectionString);
            return server;
        }

        private static Dimension CreateDimension(IDimInfo dim)
        {
            var dimension = new Dimension { Name = dim.FullName };
            foreach (ILevelInfo level in dim.LevelInfos)
                dimension.Attributes.Add(level.Name, () => new DimensionAttribute { Table = level.DwTable, KeyColumn = level.DwKey, NameColumn = level.DwValue });
            foreach (IHieInfo hie in dim.HieInfos)
            {
                Hierarchy hierarchy = dimension.Hierarchies.Add(hie.Name, () => new Hierarchy());
                // Keeps the levels enabled in the hierarchy and always the one at index 0, ordered
                // by descending index so index 0 comes last. Example: indexes 0, 1 and 2 with 1
                // disabled give levels [2, 0].
                hierarchy.Levels.AddRange(hie.LevelRefs.Where(r => r.EnabledInHierarchy || r.Index == 0).OrderByDescending(r => r.Index).Select(r => r.LevelName));
            }
            return dimension;
        }
    }
}
