/*
 * Describes table indexes, primary keys included, as a uniqueness flag plus a list of sorted
 * columns. It describes foreign keys as a column referencing a column of another table by name.
 * Each sorted column stores its own position in OrderNo, so list order and key order are held
 * separately.
 */
namespace VALRELIO.Runtime.Metadata.Model.Table
{
    public interface IIndexInfo : IMetadataObject
    {
        bool IsUnique { get; set; }
        /// <summary>索引(或主键)的列, 按 OrderNo 排列</summary>
        MetadataList<ISortedColumnInfo> Columns { get; }
    }

    /// <summary>
    /// 表的索引; 表的主键也以此表示
    /// </summary>
    public class IndexInfo : AbstractMetadataObject, IIndexInfo
    {
        /// <summary>
        /// Starts false, so a new index is non-unique until set.
        /// </summary>
        private bool _isUnique;

        public IndexInfo()
        {
            // Nothing in this class orders the list by OrderNo. For example, entries added with
            // OrderNo 1 then 0 stay in that list order, while OrderNo puts the second entry first
            // in the key.
            Columns = new MetadataList<ISortedColumnInfo>(this, "Columns");
        }

        public bool IsUnique
        {
            get { return _isUnique; }
            set { SetValue(ref _isUnique, value); }
        }

        public MetadataList<ISortedColumnInfo> Columns { get; private set; }
    }

    public interface ISortedColumnInfo : IMetadataObject
    {
        string ColumnName { get; set; }
        bool IsAsc { get; set; }
        /// <summary>在索引中的序号, 从 0 起</summary>
        int OrderNo { get; set; }
    }

    /// <summary>
    /// 索引中的一列及其排序
    /// </summary>
    public class SortedColumnInfo : AbstractMetadataObject, ISortedColumnInfo
    {
        private string _columnName;
        /// <summary>
        /// New columns sort ascending. OrderNo starts at 0, so columns added without setting it all
        /// share position 0.
        /// </summary>
        private bool _isAsc = true;
        private int _orderNo;

        public string ColumnName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value); }
        }

        public bool IsAsc
        {
            get { return _isAsc; }
            set { SetValue(ref _isAsc, value); }
        }

        public int OrderNo
        {
            get { return _orderNo; }
            set { SetValue(ref _orderNo, value); }
        }
    }

    public interface IForeignKeyInfo : IMetadataObject
    {
        string ColumnName { get; set; }
        /// <summary>被引用的表名</summary>
        string RefTableName { get; set; }
        string RefColumnName { get; set; }
    }

    /// <summary>
    /// 外键: 本表的列引用另一表的列
    /// </summary>
    public class ForeignKeyInfo : AbstractMetadataObject, IForeignKeyInfo
    {
        private string _columnName;
        /// <summary>
        /// The referenced table and column are held as plain names, not objects, so renaming the
        /// referenced table or column leaves these strings as they were.
        /// </summary>
        private string _refTableName;
        private string _refColumnName;

        public string ColumnName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value); }
        }

        public string RefTableName
        {
            get { return _refTableName; }
            set { SetValue(ref _refTableName, value); }
        }

        public string RefColumnName
        {
            get { return _refColumnName; }
            set { SetValue(ref _refColumnName, value); }
        }
    }
}
