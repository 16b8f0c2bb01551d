/*
 * Describes a database table as a root metadata object. It holds its columns with type, length,
 * scale and nullability, its indexes and foreign keys, an optional primary key and the table's
 * name in the database. The primary key is an index object held in its own property, apart from
 * the Indexes list. The lists are created with the table as owner and never replaced.
 */
namespace VALRELIO.Runtime.Metadata.Model.Table
{
    /// <summary>
    /// 数据表的列
    /// </summary>
    public interface IDataColumnInfo : IMetadataObject
    {
        BasicDataType BasicDataType { get; set; }
        int Length { get; set; }
        int Scale { get; set; }
        bool IsNullable { get; set; }
    }

    /// <summary>
    /// 数据表
    /// </summary>
    public interface IDataTableInfo : IRootMetadataObject
    {
        MetadataList<IDataColumnInfo> Columns { get; }
        /// <summary>主键, 没有时为 null</summary>
        IIndexInfo PrimaryKey { get; set; }
        MetadataList<IIndexInfo> Indexes { get; }
        MetadataList<IForeignKeyInfo> ForeignKeys { get; }
    }

    public class DataColumnInfo : AbstractMetadataObject, IDataColumnInfo
    {
        private BasicDataType _basicDataType;
        private int _length;
        private int _scale;
        /// <summary>
        /// Columns start nullable, and Length and Scale start at 0.
        /// </summary>
        private bool _isNullable = true;

        public BasicDataType BasicDataType
        {
            get { return _basicDataType; }
            set { SetValue(ref _basicDataType, value); }
        }

        public int Length
        {
            get { return _length; }
            set { SetValue(ref _length, value); }
        }

        public int Scale
        {
            get { return _scale; }
            set { SetValue(ref _scale, value); }
        }

        public bool IsNullable
        {
            get { return _isNullable; }
            set { SetValue(ref _isNullable, value); }
        }
    }

    public class DataTableInfo : AbstractRootMetadataObject, IDataTableInfo
    {
        /// <summary>
        /// Held apart from Indexes and set through SetValue. Assigning an index here does not add
        /// it to Indexes.
        /// </summary>
        private IIndexInfo _primaryKey;
        /// <summary>
        /// Declared only on the class, not on IDataTableInfo, so code holding the interface cannot
        /// reach it.
        /// </summary>
        private string _dbTableName;

        public DataTableInfo()
        {
            // Each list is passed this table as owner. The private setters keep the instances
            // fixed after construction.
            Columns = new MetadataList<IDataColumnInfo>(this, "Columns");
            Indexes = new MetadataList<IIndexInfo>(this, "Indexes");
            ForeignKeys = new MetadataList<IForeignKeyInfo>(this, "ForeignKeys");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Table; }
        }

        public MetadataList<IDataColumnInfo> Columns { get; private set; }
        public MetadataList<IIndexInfo> Indexes { get; private set; }
        public MetadataList<IForeignKeyInfo> ForeignKeys { get; private set; }

        public IIndexInfo PrimaryKey
        {
            get { return _primaryKey; }
            set { SetValue(ref _primaryKey, value); }
        }

        /// <summary>数据库中的表名</summary>
        public string DbTableName
        {
            get { return _dbTableName; }
            set { SetValue(ref _dbTableName, value); }
        }
    }
}
