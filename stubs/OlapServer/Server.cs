// Stand-in for the OLAP server's management objects (multidimensional databases, dimensions, cubes):
// no OLAP server can be had here, so the databases created through it are kept in memory per server
// name for the life of the process, and lookups answer from them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.AnalysisServices
{
    /// <summary>Connection to a server ("Data Source=name;..."); its databases live as long as the process.</summary>
    public class Server : IDisposable
    {
        private static readonly Dictionary<string, NamedComponentCollection<Database>> Catalogs =
            new Dictionary<string, NamedComponentCollection<Database>>(StringComparer.OrdinalIgnoreCase);

        public string Name { get; private set; }
        public bool Connected { get; private set; }
        public NamedComponentCollection<Database> Databases { get; private set; }

        public void Connect(string connectionString)
        {
            Name = (connectionString ?? string.Empty).Split(';').Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && p[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                .Select(p => p[1].Trim()).FirstOrDefault();
            if (string.IsNullOrEmpty(Name))
                throw new ArgumentException("连接字符串中没有 Data Source", "connectionString");
            lock (Catalogs)
            {
                NamedComponentCollection<Database> databases;
                if (!Catalogs.TryGetValue(Name, out databases))
                    Catalogs[Name] = databases = new NamedComponentCollection<Database>();
                Databases = databases;
            }
            Connected = true;
        }

        /// <summary>
        /// Only clears the flag; unlike AMO, where Disconnect closes the session with the server,
        /// nothing is released here, and Databases still refers to the collection shared for this
        /// server name.
        /// </summary>
        public void Disconnect()
        {
            Connected = false;
        }

        public void Dispose()
        {
            Disconnect();
        }
    }

    public abstract class NamedComponent
    {
        public string Name { get; set; }
    }

    public class NamedComponentCollection<T> : Collection<T> where T : NamedComponent
    {
        public T FindByName(string name)
        {
            return this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public T Add(string name, Func<T> create)
        {
            T item = create();
            item.Name = name;
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, T item)
        {
            if (FindByName(item.Name) != null)
                throw new InvalidOperationException(string.Format("名称 {0} 已经存在", item.Name));
            base.InsertItem(index, item);
        }
    }

    /// <summary>多维数据库: 数据源、维度和多维数据集; Update 检查多维数据集的引用并记下更新时间</summary>
    public class Database : NamedComponent
    {
        public Database()
        {
            DataSources = new NamedComponentCollection<DataSource>();
            Dimensions = new NamedComponentCollection<Dimension>();
            Cubes = new NamedComponentCollection<Cube>();
        }

        public NamedComponentCollection<DataSource> DataSources { get; private set; }
        public NamedComponentCollection<Dimension> Dimensions { get; private set; }
        public NamedComponentCollection<Cube> Cubes { get; private set; }
        public DateTime LastUpdate { get; private set; }

        /// <summary>
        /// Unlike AMO, whose Update sends the database definition to the server, this only checks
        /// that every dimension name each cube lists exists in Dimensions, throwing on the first
        /// one missing, and then sets LastUpdate to local time.
        /// </summary>
        public void Update()
        {
            foreach (Cube cube in Cubes)
            {
                string missing = cube.Dimensions.FirstOrDefault(d => Dimensions.FindByName(d) == null);
                if (missing != null)
                    throw new InvalidOperationException(string.Format("多维数据集 {0} 引用的维度 {1} 不存在", cube.Name, missing));
            }
            LastUpdate = DateTime.Now;
        }
    }

    public class DataSource : NamedComponent
    {
        public string ConnectionString { get; set; }
    }

    /// <summary>维度: 属性(每个粒度一个, 取自维度表的键列和名称列)和层次(由粗到细的属性名)</summary>
    public class Dimension : NamedComponent
    {
        public Dimension()
        {
            Attributes = new NamedComponentCollection<DimensionAttribute>();
            Hierarchies = new NamedComponentCollection<Hierarchy>();
        }

        public NamedComponentCollection<DimensionAttribute> Attributes { get; private set; }
        public NamedComponentCollection<Hierarchy> Hierarchies { get; private set; }
    }

    public class DimensionAttribute : NamedComponent
    {
        public string Table { get; set; }
        public string KeyColumn { get; set; }
        public string NameColumn { get; set; }
    }

    public class Hierarchy : NamedComponent
    {
        public Hierarchy()
        {
            Levels = new List<string>();
        }

        public List<string> Levels { get; private set; }
    }

    /// <summary>多维数据集: 度量组及所用的维度(维度名)</summary>
    public class Cube : NamedComponent
    {
        public Cube()
        {
            MeasureGroups = new NamedComponentCollection<MeasureGroup>();
            Dimensions = new List<string>();
        }

        public NamedComponentCollection<MeasureGroup> MeasureGroups { get; private set; }
        public List<string> Dimensions { get; private set; }
    }

    public class MeasureGroup : NamedComponent
    {
        public MeasureGroup()
        {
            Measures = new NamedComponentCollection<Measure>();
        }

        public string Table { get; set; }
        public NamedComponentCollection<Measure> Measures { get; private set; }
    }

    public class Measure : NamedComponent
    {
        public string Column { get; set; }
        public string AggregateFunction { get; set; }
    }
}
