/*
 * Defines entity properties: the base kind holds the data type and flags, and the persistent kind
 * adds the column mapping used for table storage. Entity and IsKey are not stored; both are worked
 * out from the parent chain on every read. Moving a property to another entity, or renaming that
 * entity's key property, therefore changes them at once.
 */
using System.ComponentModel.DataAnnotations;

namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    /// <summary>
    /// 实体属性(非持久化)
    /// </summary>
    public interface IPropertyInfo : IMetadataObject
    {
        DataType DataType { get; set; }
        bool IsNullable { get; set; }
        bool IsMultilingual { get; set; }
        /// <summary>是否为用户自定义(而非导入或生成)的属性</summary>
        bool IsUserDefine { get; set; }
        /// <summary>所属实体</summary>
        IEntityInfo Entity { get; }
        /// <summary>是否为所属实体的主键属性</summary>
        bool IsKey { get; }
    }

    /// <summary>
    /// 持久化属性: 映射到数据表的列
    /// </summary>
    public interface IPersistentPropertyInfo : IPropertyInfo
    {
        string ColumnName { get; set; }
        int Length { get; set; }
        int Scale { get; set; }
        bool IsUnicode { get; set; }
        bool CreateIndex { get; set; }
        string DefaultValue { get; set; }
    }

    public class PropertyInfo : AbstractMetadataObject, IPropertyInfo
    {
        private DataType _dataType;
        /// <summary>
        /// Properties start out nullable until set otherwise.
        /// </summary>
        private bool _isNullable = true;
        private bool _isMultilingual;
        private bool _isUserDefine;

        public DataType DataType
        {
            get { return _dataType; }
            set { SetValue(ref _dataType, value); }
        }

        public bool IsNullable
        {
            get { return _isNullable; }
            set { SetValue(ref _isNullable, value); }
        }

        public bool IsMultilingual
        {
            get { return _isMultilingual; }
            set { SetValue(ref _isMultilingual, value); }
        }

        public bool IsUserDefine
        {
            get { return _isUserDefine; }
            set { SetValue(ref _isUserDefine, value); }
        }

        public IEntityInfo Entity
        {
            get { return this.GetParent<IEntityInfo>(); }
        }

        public bool IsKey
        {
            get
            {
                var entity = Entity;
                // Example: if EntityKey.PropertyName is "Id", only the property named "Id" reports
                // IsKey true. The string comparison is ordinal and case-sensitive, and with no
                // parent entity or no key the result is false.
                return entity != null && entity.EntityKey != null && entity.EntityKey.PropertyName == Name;
            }
        }
    }

    public class PersistentPropertyInfo : PropertyInfo, IPersistentPropertyInfo
    {
        private string _columnName;
        /// <summary>
        /// Length and Scale default to 0, and nothing here checks their range.
        /// </summary>
        private int _length;
        private int _scale;
        private bool _isUnicode;
        private bool _createIndex;
        private string _defaultValue;

        /// <summary>
        /// The attribute only carries the message for an empty column name; the check runs wherever
        /// data-annotation validation is applied.
        /// </summary>
        [Required(ErrorMessage = "列名不能为空")]
        public string ColumnName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value); }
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

        public bool IsUnicode
        {
            get { return _isUnicode; }
            set { SetValue(ref _isUnicode, value); }
        }

        public bool CreateIndex
        {
            get { return _createIndex; }
            set { SetValue(ref _createIndex, value); }
        }

        public string DefaultValue
        {
            get { return _defaultValue; }
            set { SetValue(ref _defaultValue, value); }
        }
    }
}
