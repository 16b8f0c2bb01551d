/*
 * Describes how result-set columns map onto properties of a target type. ResultMapInfo holds the
 * target DataType and a name-keyed list of ResultInfo column-to-property entries. Its
 * RootMetadataObject climbs to the enclosing root and asks that root's engine for the object named
 * by the type's full name.
 */
namespace VALRELIO.Runtime.Metadata.Model.NamedSql
{
    public interface IResultMapInfo : IMetadataObject
    {
        /// <summary>映射到的类型</summary>
        DataType ComplexDataType { get; set; }
        MetadataList<IResultInfo> Results { get; }
        /// <summary>映射到的类型所指的根对象(实体、查询实体等), 没有时为 null</summary>
        IRootMetadataObject RootMetadataObject { get; }
    }

    /// <summary>
    /// 结果映射: 结果集的列到类型属性的对应
    /// </summary>
    public class ResultMapInfo : AbstractMetadataObject, IResultMapInfo
    {
        private DataType _complexDataType;
        private readonly MetadataList<IResultInfo> _results;

        public ResultMapInfo()
        {
            // Owning the list lets each ResultInfo climb to this map and on to its root.
            _results = new MetadataList<IResultInfo>(this, "Results");
        }

        public DataType ComplexDataType
        {
            get { return _complexDataType; }
            set { SetValue(ref _complexDataType, value); }
        }

        public MetadataList<IResultInfo> Results
        {
            get { return _results; }
        }

        public IRootMetadataObject RootMetadataObject
        {
            get
            {
                // The root is found again on every read, so moving the map to another root changes
                // the result.
                IRootMetadataObject root = this.GetParent<IRootMetadataObject>();
                // Nothing is resolved for a detached map, a root without an engine, or a missing
                // or empty type name.
                if (root == null || root.Engine == null || _complexDataType == null || string.IsNullOrEmpty(_complexDataType.FullTypeName)) return null;
                // The result is null when the engine has no object with that name.
                return root.Engine.TryGetObject(_complexDataType.FullTypeName);
            }
        }
    }

    public interface IResultInfo : IMetadataObject
    {
        string PropertyName { get; set; }
        string ColumnName { get; set; }
        DataType ResultDataType { get; set; }
        bool IsMultilingual { get; set; }
    }

    /// <summary>
    /// 结果映射的一项: 列 -> 属性
    /// </summary>
    public class ResultInfo : AbstractMetadataObject, IResultInfo
    {
        /// <summary>
        /// Each entry pairs one result column with one property of the mapped type.
        /// </summary>
        private string _propertyName;
        private string _columnName;
        private DataType _resultDataType;
        private bool _isMultilingual;

        public string PropertyName
        {
            get { return _propertyName; }
            set { SetValue(ref _propertyName, value); }
        }

        public string ColumnName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value); }
        }

        public DataType ResultDataType
        {
            get { return _resultDataType; }
            set { SetValue(ref _resultDataType, value); }
        }

        public bool IsMultilingual
        {
            get { return _isMultilingual; }
            set { SetValue(ref _isMultilingual, value); }
        }
    }
}
