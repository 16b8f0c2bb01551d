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
    }

    public class DataColumnInfo : AbstractMetadataObject, IDataColumnInfo
    {
        private BasicDataType _basicDataType;
        private int _length;
        private int _scale;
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
        public DataTableInfo()
        {
            Columns = new MetadataList<IDataColumnInfo>(this, "Columns");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Table; }
        }

        public MetadataList<IDataColumnInfo> Columns { get; private set; }
    }
}
