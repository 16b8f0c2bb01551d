/*
 * Defines a dimension level and its kinds. Every level carries its data-warehouse table with key
 * and value columns, a source object and key, and flags for automatic aggregation and visibility.
 * Subclasses add what their source needs: parent and child keys for entities, a full name for
 * enums and data dictionaries, and a reference type with reference values for dates. All setters
 * go through SetValue, and nested lists are owned by the level.
 */
namespace VALRELIO.Runtime.Metadata.Model.BI
{
    /// <summary>
    /// 维度的粒度(层): 在数据仓库中对应一张维度表(DwTable), 其键列(DwKey)和值列(DwValue)
    /// </summary>
    public interface ILevelInfo : IMetadataObject, IDimTableDataSource
    {
        string DwTable { get; set; }
        string DwKey { get; set; }
        string DwValue { get; set; }
        bool IsAutoAggregation { get; set; }
        /// <summary>
        /// Defaults to true; IsAutoAggregation defaults to false.
        /// </summary>
        bool Visible { get; set; }
    }

    /// <summary>
    /// 粒度的取数来源: 元数据对象(如实体)及其键属性
    /// </summary>
    public interface IDimTableDataSource
    {
        /// <summary>来源元数据的全名</summary>
        string SourceName { get; set; }
        /// <summary>来源中作为键的属性</summary>
        string SourceKey { get; set; }
    }

    public abstract partial class LevelInfo : AbstractMetadataObject, ILevelInfo
    {
        private string _dwTable;
        private string _dwKey;
        private string _dwValue;
        private bool _isAutoAggregation;
        /// <summary>
        /// The only non-default initial value: a new level is visible until this is turned off.
        /// </summary>
        private bool _visible = true;
        private string _sourceName;
        private string _sourceKey;

        /// <summary>
        /// EntityLevelInfo.Entity looks the entity up by this value as a full name through the
        /// root's engine, so an empty value gives a null Entity.
        /// </summary>
        public string SourceName
        {
            get { return _sourceName; }
            set { SetValue(ref _sourceName, value); }
        }

        public string SourceKey
        {
            get { return _sourceKey; }
            set { SetValue(ref _sourceKey, value); }
        }

        public string DwTable
        {
            get { return _dwTable; }
            set { SetValue(ref _dwTable, value); }
        }

        public string DwKey
        {
            get { return _dwKey; }
            set { SetValue(ref _dwKey, value); }
        }

        public string DwValue
        {
            get { return _dwValue; }
            set { SetValue(ref _dwValue, value); }
        }

        public bool IsAutoAggregation
        {
            get { return _isAutoAggregation; }
            set { SetValue(ref _isAutoAggregation, value); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { SetValue(ref _visible, value); }
        }
    }

    /// <summary>
    /// 实体粒度; 父子结构时另有父键列和子键列
    /// </summary>
    public partial interface IEntityLevelInfo : ILevelInfo
    {
        /// <summary>
        /// Used by parent-child levels: the warehouse columns holding the parent key and child key,
        /// paired with the source properties named by ParentPropertyName and ChildPropertyName.
        /// </summary>
        string DwParentKey { get; set; }
        string DwChildKey { get; set; }
        string ParentPropertyName { get; set; }
        string ChildPropertyName { get; set; }
    }

    public partial class EntityLevelInfo : LevelInfo, IEntityLevelInfo
    {
        private string _dwParentKey;
        private string _dwChildKey;
        private string _parentPropertyName;
        private string _childPropertyName;

        public string DwParentKey
        {
            get { return _dwParentKey; }
            set { SetValue(ref _dwParentKey, value); }
        }

        public string DwChildKey
        {
            get { return _dwChildKey; }
            set { SetValue(ref _dwChildKey, value); }
        }

        public string ParentPropertyName
        {
            get { return _parentPropertyName; }
            set { SetValue(ref _parentPropertyName, value); }
        }

        public string ChildPropertyName
        {
            get { return _childPropertyName; }
            set { SetValue(ref _childPropertyName, value); }
        }
    }

    /// <summary>
    /// 枚举粒度
    /// </summary>
    public partial interface IEnumLevelInfo : ILevelInfo
    {
        /// <summary>
        /// EnumLevelInfo.EnumInfo resolves this name; an empty value gives null.
        /// </summary>
        string EnumFullName { get; set; }
    }

    public partial class EnumLevelInfo : LevelInfo, IEnumLevelInfo
    {
        private string _enumFullName;

        public string EnumFullName
        {
            get { return _enumFullName; }
            set { SetValue(ref _enumFullName, value); }
        }
    }

    /// <summary>
    /// 数据字典粒度
    /// </summary>
    public interface IDataDictLevelInfo : ILevelInfo
    {
        /// <summary>
        /// Stored only as text; no navigation property resolves it.
        /// </summary>
        string DataDictFullName { get; set; }
    }

    /// <summary>
    /// Declared without partial; no navigation member resolves DataDictFullName.
    /// </summary>
    public class DataDictLevelInfo : LevelInfo, IDataDictLevelInfo
    {
        private string _dataDictFullName;

        public string DataDictFullName
        {
            get { return _dataDictFullName; }
            set { SetValue(ref _dataDictFullName, value); }
        }
    }

    /// <summary>
    /// 日期粒度; 参照粒度(如"星期")另有参照值: 一组参照值各自选取若干个日期部分的取值
    /// </summary>
    public interface IDateLevelInfo : ILevelInfo
    {
        /// <summary>
        /// Defaults to None (0); ReferencedValue entries describe the groups used under the chosen
        /// reference type.
        /// </summary>
        ReferencedDateLevelType ReferencedType { get; set; }
        MetadataList<IReferencedDateLevelValue> ReferencedValue { get; }
    }

    public class DateLevelInfo : LevelInfo, IDateLevelInfo
    {
        private ReferencedDateLevelType _referencedType;
        private readonly MetadataList<IReferencedDateLevelValue> _referencedValue;

        public DateLevelInfo()
        {
            // Created once and owned by this level under "ReferencedValue". Each item is a named
            // group of date-part keys, such as a weekend group holding the keys for Saturday and
            // Sunday.
            _referencedValue = new MetadataList<IReferencedDateLevelValue>(this, "ReferencedValue");
        }

        public ReferencedDateLevelType ReferencedType
        {
            get { return _referencedType; }
            set { SetValue(ref _referencedType, value); }
        }

        public MetadataList<IReferencedDateLevelValue> ReferencedValue
        {
            get { return _referencedValue; }
        }
    }
}
