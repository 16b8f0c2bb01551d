/*
 * Wraps one entity property as a business field. Name, alias and data type read and write the
 * property itself, and every other business setting is kept as text in the property's ExtData
 * under a fixed key. Typed getters parse that text and fall back to a default when the key is
 * absent or does not parse. Setters store the value's text, or remove the key when given null.
 * RefEntity resolves its stored name through the owning BizEntityInfo, and ResetDataType turns the
 * source type and related settings back into the target property's DataType.
 */
using System;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务字段的来源类型; 同一类型的各种叫法取同一个值
    /// </summary>
    public enum BizPropertyType
    {
        /// <summary>
        /// Numbering starts at 0, so DataType is the default value. Aliases share a value, so the
        /// text a setter stores with ToString may be any of the names, and parsing any of them
        /// gives the same value.
        /// </summary>
        DataType,
        ManualInput = DataType,
        Ref,
        RefEntity = Ref,
        Lookup = Ref,
        ReferToEntity = Ref,
        Enum,
        DataDict,
        Directory = DataDict,
        CalcField,
        CalculateField = CalcField,
        File,
        ReferToView
    }

    /// <summary>
    /// 业务字段
    /// </summary>
    public interface IBizPropertyInfo
    {
        BizEntityInfo BizEntity { get; }
        string Name { get; set; }
        IMultilingualField Alias { get; set; }
        BizPropertyType PropertyType { get; set; }
        bool IsUserDefine { get; }
        string BizDimension { get; set; }
        bool CanModify { get; set; }
        bool CanSave { get; set; }
        bool CanDisplay { get; set; }
        BizDataType DataType { get; set; }
        int Length { get; set; }
        int Scale { get; set; }
        string DefaultValue { get; set; }
        IRefEntityInfo RefEntity { get; set; }
        string DisplayProperty { get; set; }
        string AdditionalProperty { get; set; }
        string AdditionalPrefix { get; set; }
        string AdditionalPostfix { get; set; }
        string EnumName { get; set; }
        string DataDictID { get; set; }
        string Expression { get; set; }
        bool IsAuthControl { get; set; }
    }

    /// <summary>
    /// 实体属性的业务字段: 名称、标题和数据类型即目标属性的; 其余业务设置存于目标属性的扩展数据
    /// </summary>
    public class BizPropertyInfo : ValueChangeNotifier, IBizPropertyInfo
    {
        /// <summary>
        /// Only references are held here; all values live on the target property, so several
        /// wrappers over one property read and write the same data.
        /// </summary>
        private readonly BizEntityInfo _bizEntity;
        private readonly IPropertyInfo _targetProperty;

        /// <summary>
        /// Neither argument is checked. A null bizEntity only makes RefEntity return null, while
        /// nearly every other member dereferences targetProperty.
        /// </summary>
        public BizPropertyInfo(BizEntityInfo bizEntity, IPropertyInfo targetProperty)
        {
            _bizEntity = bizEntity;
            _targetProperty = targetProperty;
        }

        public BizEntityInfo BizEntity { get { return _bizEntity; } }

        public IPropertyInfo TargetProperty { get { return _targetProperty; } }

        /// <summary>同一属性的两个业务字段是同一字段</summary>
        public override bool Equals(object obj) { var other = obj as BizPropertyInfo; return other != null && other._targetProperty == _targetProperty; }

        /// <summary>
        /// Matches Equals, which compares target properties by reference, so wrappers around the
        /// same property hash alike and count as one field in sets and dictionaries.
        /// </summary>
        public override int GetHashCode() { return _targetProperty == null ? 0 : _targetProperty.GetHashCode(); }

        public string Name
        {
            get { return _targetProperty.Name; }
            set { _targetProperty.Name = value; }
        }

        public IMultilingualField Alias
        {
            get { return _targetProperty.Alias; }
            // Hands the value to Assign on the property's existing alias object rather than
            // replacing that reference.
            set { _targetProperty.Alias.Assign(value); }
        }

        public BizPropertyType PropertyType
        {
            // A stored name or number that parses wins; otherwise BizFormUtils derives the type
            // from the property. That fallback is computed on every read, even when the stored
            // value is used.
            get { return GetEnum("BizPropertyType", BizFormUtils.GetBizPropertyType(_targetProperty)); }
            set { Set("BizPropertyType", value.ToString()); }
        }

        /// <summary>
        /// 是否用户自定义字段(主键和模板带来的字段不是)
        /// </summary>
        public bool IsUserDefine
        {
            // A key property is never user-defined, whatever ExtData says; any other property
            // counts as user-defined unless IsUserDefine is stored as False.
            get { return !_targetProperty.IsKey && GetBool("IsUserDefine", true); }
        }

        public string BizDimension { get { return Get("BizDimension"); } set { Set("BizDimension", value); } }
        /// <summary>
        /// These flags default to true. The setters store True or False, which bool.TryParse reads
        /// back, and any other text also yields the default.
        /// </summary>
        public bool CanModify { get { return GetBool("CanModify", true); } set { Set("CanModify", value.ToString()); } }
        public bool CanSave { get { return GetBool("CanSave", true); } set { Set("CanSave", value.ToString()); } }
        public bool CanDisplay { get { return GetBool("CanDisplay", true); } set { Set("CanDisplay", value.ToString()); } }

        public BizDataType DataType
        {
            // A stored BizDataType wins; without one, the value follows the property's own
            // DataType each time it is read.
            get { return GetEnum("BizDataType", BizFormUtils.DataTypeToBizDataType(_targetProperty.DataType, _targetProperty)); }
            set { Set("BizDataType", value.ToString()); }
        }

        /// <summary>
        /// 长度和精度: 持久化属性的列长度和精度, 其他属性存于扩展数据
        /// </summary>
        public int Length
        {
            // Persistent properties keep the length on the column itself and never touch ExtData.
            // Other properties store it in ExtData, where a missing or non-numeric value reads as
            // 0.
            get { var p = _targetProperty as IPersistentPropertyInfo; return p != null ? p.Length : GetInt("Length"); }
            set { var p = _targetProperty as IPersistentPropertyInfo; if (p != null) p.Length = value; else Set("Length", value.ToString()); }
        }

        public int Scale
        {
            get { var p = _targetProperty as IPersistentPropertyInfo; return p != null ? p.Scale : GetInt("Scale"); }
            set { var p = _targetProperty as IPersistentPropertyInfo; if (p != null) p.Scale = value; else Set("Scale", value.ToString()); }
        }
        public string DefaultValue { get { return Get("DefaultValue"); } set { Set("DefaultValue", value); } }

        /// <summary>
        /// 参照对象, 按名称存于所属业务实体的参照对象中
        /// </summary>
        public IRefEntityInfo RefEntity
        {
            get
            {
                string name = Get("RefEntity");
                // Only the name is stored, and it is looked up in the owning entity's RefEntities
                // on every read. An empty name, or a wrapper with no owning entity, gives null.
                return string.IsNullOrEmpty(name) || _bizEntity == null ? null : _bizEntity.RefEntities[name];
            }
            // Setting null removes the key through Set.
            set { Set("RefEntity", value == null ? null : value.Name); }
        }

        public string DisplayProperty { get { return Get("DisplayProperty"); } set { Set("DisplayProperty", value); } }
        public string AdditionalProperty { get { return Get("AdditionalProperty"); } set { Set("AdditionalProperty", value); } }
        public string AdditionalPrefix { get { return Get("AdditionalPrefix"); } set { Set("AdditionalPrefix", value); } }
        public string AdditionalPostfix { get { return Get("AdditionalPostfix"); } set { Set("AdditionalPostfix", value); } }
        public string EnumName { get { return Get("EnumName"); } set { Set("EnumName", value); } }
        public string DataDictID { get { return Get("DataDictID"); } set { Set("DataDictID", value); } }
        public string Expression { get { return Get("Expression"); } set { Set("Expression", value); } }
        /// <summary>
        /// Unlike the other flags, this one defaults to false.
        /// </summary>
        public bool IsAuthControl { get { return GetBool("IsAuthControl", false); } set { Set("IsAuthControl", value.ToString()); } }

        /// <summary>
        /// 按业务字段的来源和业务数据类型重设目标属性的数据类型
        /// </summary>
        public void ResetDataType()
        {
            DataType type;
            // Each source type picks a basic type and the full name of its definition: EnumName
            // for Enum, DataDictID for DataDict, and the referenced entity's name for Ref.
            // DataType, CalcField and ReferToView fall to the default branch, which maps the
            // business data type. E.g. Enum with EnumName "X.Status" gives Enum / "X.Status",
            // never a collection.
            switch (PropertyType)
            {
                case BizPropertyType.Enum:
                    type = new DataType(BasicDataType.Enum, EnumName, false);
                    break;
                case BizPropertyType.DataDict:
                    type = new DataType(BasicDataType.DataDictType, DataDictID, false);
                    break;
                case BizPropertyType.Ref:
                    // With no reference object set, the Object type gets a null full name.
                    var target = RefEntity == null ? null : RefEntity.TargetEntityName;
                    type = new DataType(BasicDataType.Object, target, false);
                    break;
                case BizPropertyType.File:
                    type = new DataType(BasicDataType.File);
                    break;
                default:
                    type = new DataType(BizFormUtils.BizDataTypeToBasicDataType(DataType));
                    break;
            }
            var old = _targetProperty.DataType;
            // Assigns only when the basic type or the full name differs, so an unchanged type
            // keeps its existing object. IsCollection is not compared, so an old collection type
            // with the same basic type and name stays a collection.
            if (old == null || old.BasicType != type.BasicType || old.FullTypeName != type.FullTypeName)
                _targetProperty.DataType = type;
        }

        private string Get(string key)
        {
            return _targetProperty.ExtData.GetValue(key);
        }

        private void Set(string key, string value)
        {
            // Null removes the key, so later reads fall back to the getter's default instead of
            // parsing an empty value.
            if (value == null) _targetProperty.ExtData.RemoveByKey(key);
            else _targetProperty.ExtData.SetValue(key, value);
        }

        private bool GetBool(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Get(key), out value) ? value : defaultValue;
        }

        private int GetInt(string key)
        {
            int value;
            // A missing or non-numeric value reads as 0.
            return int.TryParse(Get(key), out value) ? value : 0;
        }

        private T GetEnum<T>(string key, T defaultValue) where T : struct
        {
            T value;
            // Enum.TryParse here is case-sensitive and also accepts numeric text.
            return Enum.TryParse(Get(key), out value) ? value : defaultValue;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
