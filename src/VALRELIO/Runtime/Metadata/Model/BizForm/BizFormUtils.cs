/*
 * Maps between entity property types and the business-field model. GetBizPropertyType chooses a
 * field kind, DataTypeToBizDataType turns a stored data type into a business data type, and
 * BizDataTypeToBasicDataType goes back to a storage type. The two data type maps are not inverses,
 * because several types on each side collapse onto one.
 */
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 实体属性与业务字段之间的类型换算
    /// </summary>
    public static class BizFormUtils
    {
        /// <summary>
        /// 属性的业务字段来源: 扩展数据中的表达式为计算字段, 否则按数据类型
        /// </summary>
        public static BizPropertyType GetBizPropertyType(IPropertyInfo property)
        {
            // The expression check runs first, so a computed link or enum property still counts as
            // CalcField.
            if (!string.IsNullOrEmpty(property.ExtData.GetValue("Expression"))) return BizPropertyType.CalcField;
            // Link properties are references whatever their DataType. A property with no DataType
            // falls to the plain DataType kind.
            if (property is ILinkPropertyInfo) return BizPropertyType.Ref;
            if (property.DataType == null) return BizPropertyType.DataType;
            switch (property.DataType.BasicType)
            {
                case BasicDataType.Enum:
                    return BizPropertyType.Enum;
                case BasicDataType.DataDictType:
                    return BizPropertyType.DataDict;
                case BasicDataType.Object:
                    return BizPropertyType.Ref;
                case BasicDataType.QueryEntity:
                    return BizPropertyType.ReferToView;
                case BasicDataType.File:
                case BasicDataType.FileAddress:
                case BasicDataType.UpDocAttach:
                    return BizPropertyType.File;
                default:
                    return BizPropertyType.DataType;
            }
        }

        /// <summary>
        /// 数据类型对应的业务数据类型; 多语言文本属性为 MultilingualText
        /// </summary>
        public static BizDataType DataTypeToBizDataType(DataType dataType, IPropertyInfo property)
        {
            // Multilingual properties map to MultilingualText regardless of their data type; a
            // null property skips this check.
            if (property != null && property.IsMultilingual) return BizDataType.MultilingualText;
            // A missing data type is treated as String, so it reaches BizDataType.String through
            // the default branch.
            switch (dataType == null ? BasicDataType.String : dataType.BasicType)
            {
                case BasicDataType.Bool:
                    return BizDataType.Boolean;
                case BasicDataType.Byte:
                case BasicDataType.SByte:
                case BasicDataType.Short:
                case BasicDataType.UShort:
                case BasicDataType.Int:
                // All integer widths up to UInt collapse to Int. For example, Short becomes Int,
                // and BizDataTypeToBasicDataType then gives back BasicDataType.Int, not Short.
                case BasicDataType.UInt:
                    return BizDataType.Int;
                case BasicDataType.Long:
                    return BizDataType.Long;
                case BasicDataType.Single:
                case BasicDataType.Double:
                    return BizDataType.Double;
                case BasicDataType.Decimal:
                    return BizDataType.Decimal;
                case BasicDataType.Date:
                    return BizDataType.Date;
                case BasicDataType.DateTime:
                case BasicDataType.DateTimeFixed:
                    return BizDataType.DateTime;
                case BasicDataType.Time:
                    return BizDataType.Time;
                case BasicDataType.Text:
                case BasicDataType.ClobO:
                    return BizDataType.Text;
                case BasicDataType.Picture:
                    return BizDataType.Image;
                case BasicDataType.Binary:
                    return BizDataType.Blob;
                default:
                    // Any basic type not listed, such as Enum or Object, ends here as String.
                    return BizDataType.String;
            }
        }

        /// <summary>
        /// 业务数据类型存为的基本数据类型
        /// </summary>
        public static BasicDataType BizDataTypeToBasicDataType(BizDataType type)
        {
            // Many business types share one storage type. For example, Money, Qty, Price and
            // Percent are all stored as Decimal and come back from DataTypeToBizDataType as
            // BizDataType.Decimal.
            switch (type)
            {
                case BizDataType.Int:
                    return BasicDataType.Int;
                case BizDataType.Long:
                    return BasicDataType.Long;
                case BizDataType.Double:
                    return BasicDataType.Double;
                case BizDataType.Decimal:
                case BizDataType.Number:
                case BizDataType.Qty:
                case BizDataType.Price:
                case BizDataType.Amount:
                case BizDataType.Money:
                case BizDataType.Currency:
                case BizDataType.Percent:
                    return BasicDataType.Decimal;
                case BizDataType.Boolean:
                    return BasicDataType.Bool;
                case BizDataType.Date:
                    return BasicDataType.Date;
                case BizDataType.DateTime:
                    return BasicDataType.DateTime;
                case BizDataType.Time:
                    return BasicDataType.Time;
                case BizDataType.Text:
                case BizDataType.Memo:
                case BizDataType.Html:
                case BizDataType.Lob:
                    return BasicDataType.Text;
                case BizDataType.Image:
                    return BasicDataType.Picture;
                case BizDataType.Blob:
                case BizDataType.Raw:
                    return BasicDataType.Binary;
                default:
                    // String, MultilingualText and any business type not listed are stored as
                    // String.
                    return BasicDataType.String;
            }
        }
    }
}
