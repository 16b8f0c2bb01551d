/*
 * Defines the BI theme root object and its fact-side parts. A theme holds measure groups. Each
 * group names the entity it draws from and the warehouse fact table, and holds an optional yearly
 * or monthly partitioning, its measures and its dimension references. A dimension reference ties a
 * property of the group's entity, named by MappingPropertyName, to a dimension given by full name.
 * DimInfo resolves that name through the root's engine and falls back to a dimension passed at
 * construction. Names are stored as text, so renaming a target does not update references here.
 */
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Runtime.Metadata.Model.BI
{
    /// <summary>
    /// BI主题: 度量组(指标组)的集合
    /// </summary>
    public interface IThemeInfo : IRootMetadataObject
    {
        MetadataList<IGroupInfo> Groups { get; }
    }

    public class ThemeInfo : AbstractRootMetadataObject, IThemeInfo
    {
        private readonly MetadataList<IGroupInfo> _groups;

        public ThemeInfo()
        {
            // Owned by this theme under member name "Groups".
            _groups = new MetadataList<IGroupInfo>(this, "Groups");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Theme; }
        }

        public MetadataList<IGroupInfo> Groups
        {
            get { return _groups; }
        }
    }

    /// <summary>
    /// 度量组: 取数实体(EntityName)上的度量, 引用的维度及其映射属性; 在数据仓库中对应事实表 DwTable
    /// </summary>
    public partial interface IGroupInfo : IMetadataObject
    {
        string EntityName { get; set; }
        string DwTable { get; set; }
        /// <summary>
        /// Undefined (0) by default; PartitionPath is stored beside it as text and is not
        /// interpreted here.
        /// </summary>
        PartitionType PartitionType { get; set; }
        string PartitionPath { get; set; }
        MetadataList<IMeasureInfo> Measures { get; }
        DimRefList Dims { get; }
    }

    public partial class GroupInfo : AbstractMetadataObject, IGroupInfo
    {
        private string _entityName;
        private string _dwTable;
        private PartitionType _partitionType;
        private string _partitionPath;
        private readonly MetadataList<IMeasureInfo> _measures;
        private readonly DimRefList _dims;

        public GroupInfo()
        {
            // Dims uses DimRefList so that references can also be removed by name.
            _measures = new MetadataList<IMeasureInfo>(this, "Measures");
            _dims = new DimRefList(this, "Dims");
        }

        public string EntityName
        {
            get { return _entityName; }
            set { SetValue(ref _entityName, value); }
        }

        public string DwTable
        {
            get { return _dwTable; }
            set { SetValue(ref _dwTable, value); }
        }

        public PartitionType PartitionType
        {
            get { return _partitionType; }
            set { SetValue(ref _partitionType, value); }
        }

        public string PartitionPath
        {
            get { return _partitionPath; }
            set { SetValue(ref _partitionPath, value); }
        }

        public MetadataList<IMeasureInfo> Measures
        {
            get { return _measures; }
        }

        public DimRefList Dims
        {
            get { return _dims; }
        }
    }

    /// <summary>
    /// 度量: 取数实体(EntityName)的属性(PropertyName)按聚合函数汇总; 可计算(数值)的属性可用全部聚合函数
    /// </summary>
    public partial interface IMeasureInfo : IMetadataObject
    {
        /// <summary>
        /// Stored apart from the group's EntityName; the measure's Entity resolves this value, not
        /// the group's.
        /// </summary>
        string EntityName { get; set; }
        string PropertyName { get; set; }
        AggFun AggFun { get; set; }
        string DisplayFormat { get; set; }
        string Unit { get; set; }
        /// <summary>
        /// None (0) by default.
        /// </summary>
        Trend Trend { get; set; }
    }

    public partial class MeasureInfo : AbstractMetadataObject, IMeasureInfo
    {
        private string _entityName;
        private string _propertyName;
        private AggFun _aggFun;
        private string _displayFormat;
        private string _unit;
        private Trend _trend;

        public string EntityName
        {
            get { return _entityName; }
            set { SetValue(ref _entityName, value); }
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { SetValue(ref _propertyName, value); }
        }

        public AggFun AggFun
        {
            get { return _aggFun; }
            set { SetValue(ref _aggFun, value); }
        }

        public string DisplayFormat
        {
            get { return _displayFormat; }
            set { SetValue(ref _displayFormat, value); }
        }

        public string Unit
        {
            get { return _unit; }
            set { SetValue(ref _unit, value); }
        }

        public Trend Trend
        {
            get { return _trend; }
            set { SetValue(ref _trend, value); }
        }
    }

    /// <summary>
    /// 度量组对维度的引用: 度量组实体的映射属性(MappingPropertyName)关联维度(DimName)
    /// </summary>
    public partial interface IDimRefInfo : IMetadataObject
    {
        string DimName { get; set; }
        string MappingPropertyName { get; set; }
        IDimInfo DimInfo { get; }
    }

    public partial class DimRefInfo : AbstractMetadataObject, IDimRefInfo
    {
        private string _dimName;
        private string _mappingPropertyName;
        /// <summary>
        /// Set only by the constructor that takes a dimension, bypassing SetValue, and never
        /// cleared; DimInfo uses it only while its FullName still equals DimName.
        /// </summary>
        private IDimInfo _dimInfo;

        public DimRefInfo()
        {
        }

        /// <summary>
        /// Copies the dimension's short Name, full name and alias, and keeps the instance so
        /// DimInfo works before the reference sits under a root. A null dim throws
        /// NullReferenceException.
        /// </summary>
        public DimRefInfo(IDimInfo dim)
        {
            _dimInfo = dim;
            Name = dim.Name;
            _dimName = dim.FullName;
            Alias.Assign(dim.Alias);
        }

        public string DimName
        {
            get { return _dimName; }
            set { SetValue(ref _dimName, value); }
        }

        public string MappingPropertyName
        {
            get { return _mappingPropertyName; }
            set { SetValue(ref _mappingPropertyName, value); }
        }

        /// <summary>
        /// 引用的维度: 经所在根对象的引擎按 DimName 取得
        /// </summary>
        public IDimInfo DimInfo
        {
            get
            {
                var root = this.GetParent<IRootMetadataObject>();
                var dim = root == null || root.Engine == null ? null : root.Engine.TryGetObject<IDimInfo>(_dimName);
                // The engine is tried first; otherwise the cached dimension is used, but only
                // while its FullName matches DimName. Example: built from dimension "A.Region",
                // then DimName set to "A.Area" with no engine, the cache no longer matches, so the
                // result is null.
                return dim ?? (_dimInfo != null && _dimInfo.FullName == _dimName ? _dimInfo : null);
            }
        }
    }

    /// <summary>
    /// 维度引用集合, 可按名称移除
    /// </summary>
    public class DimRefList : MetadataList<IDimRefInfo>
    {
        public DimRefList()
        {
        }

        public DimRefList(IOwnerAware owner, string memberName)
            : base(owner, memberName)
        {
        }

        /// <summary>
        /// Uses the base list's key index; returns false and changes nothing when no item has that
        /// key.
        /// </summary>
        public bool Remove(string name)
        {
            int index = IndexOfKey(name);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }
    }
}
