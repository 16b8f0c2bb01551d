/*
 * Defines the type vocabulary of the metadata model: BasicDataType, whose many alias names
 * collapse onto shared values, plus the NumberType and BizDataType enums. DataType pairs a basic
 * type with an optional full type name for referenced types and a collection flag. It derives its
 * display and runtime names from those three values, preferring the full type name whenever one is
 * set. IsSimpleType separates plain value types from everything else.
 */
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 基本数据类型; 同一类型的各种叫法取同一个值. 前 19 个值同 System.TypeCode.
    /// </summary>
    public enum BasicDataType
    {
        /// <summary>
        /// UnKnown is the zero value, so a DataType built with no arguments starts as UnKnown, with
        /// no name and no collection flag.
        /// </summary>
        UnKnown = 0,
        Object = 1,
        ObjectType = Object,
        EntityObject = Object,
        EntityType = Object,
        LinkType = Object,
        RefEntity = Object,
        BizEntity = Object,
        ReferenceType = Object,
        ModelReference = Object,
        DBValueObject = 2,
        Bool = 3,
        Boolean = Bool,
        BooleanType = Bool,
        Char = 4,
        CharType = Char,
        Character = Char,
        SByte = 5,
        Byte = 6,
        Short = 7,
        Int16 = Short,
        UShort = 8,
        Int = 9,
        Int32 = Int,
        Int4 = Int,
        @int = Int,
        UInt = 10,
        Long = 11,
        Int64 = Long,
        Int64Type = Long,
        @long = Long,
        /// <summary>
        /// No member uses 12 or 17: the values jump from Long (11) to Single (13) and from DateTime
        /// (16) to String (18).
        /// </summary>
        Single = 13,
        single = Single,
        Float = Single,
        Double = 14,
        @double = Double,
        Decimal = 15,
        DateTime = 16,
        datetime = DateTime,
        String = 18,
        StringType = String,
        @string = String,
        String_50 = String,
        Text = 19,
        text = Text,
        /// <summary>
        /// From ClobO on, the values follow this enum's own numbering.
        /// </summary>
        ClobO = 20,
        AnsiStringType = 21,
        Date = 22,
        /// <summary>无返回值, 新建服务操作的默认返回类型</summary>
        Void = 23,
        Time = 24,
        DateTimeFixed = 25,
        Guid = 26,
        Binary = 27,
        json = 28,
        Enum = 29,
        EnumType = Enum,
        RefEnum = Enum,
        Select = 30,
        DataDictType = 31,
        Picture = 32,
        Image = Picture,
        ImageAddress = 33,
        FileAddress = 34,
        File = 35,
        Base64Address = 36,
        UpDocType = 37,
        UpDocAttach = 38,
        Custom = 39,
        Class = 40,
        Structure = 41,
        Cube = 42,
        Subprogram = 43,
        RuntimeClass = 44,
        CLR_OBJECT = 45,
        Collection = 46,
        EntityList = 47,
        QueryEntity = 48,
        DataTable = 49,
        ValueObject = 50
    }

    /// <summary>
    /// 数值类型
    /// </summary>
    public enum NumberType
    {
        Integer,
        Int = Integer,
        @int = Integer,
        Long,
        @long = Long,
        Double,
        @double = Double,
        Decimal,
        /// <summary>规则中按十进制数校验的单精度数</summary>
        single = Decimal
    }

    /// <summary>
    /// 业务数据类型
    /// </summary>
    public enum BizDataType
    {
        /// <summary>
        /// String is 0 and so the default BizDataType; Integer is only another name for Int.
        /// </summary>
        String,
        Int,
        Integer = Int,
        Long,
        Double,
        Decimal,
        Number,
        Qty,
        Price,
        Amount,
        Money,
        Currency,
        Percent,
        Boolean,
        Date,
        DateTime,
        Time,
        Text,
        Memo,
        MultilingualText,
        Html,
        Image,
        Blob,
        Lob,
        Raw
    }

    public static class BasicDataTypeExtension
    {
        /// <summary>
        /// 是否为简单值类型(文本、数值、日期时间、Guid; 布尔除外)
        /// </summary>
        public static bool IsSimpleType(this BasicDataType type)
        {
            // Aliases reach the case labels through their shared values, so Int32 or Float return
            // true just like Int and Single. UnKnown, Object, Bool, Enum, File and the structured
            // types all return false.
            switch (type)
            {
                case BasicDataType.Char:
                case BasicDataType.SByte:
                case BasicDataType.Byte:
                case BasicDataType.Short:
                case BasicDataType.UShort:
                case BasicDataType.Int:
                case BasicDataType.UInt:
                case BasicDataType.Long:
                case BasicDataType.Single:
                case BasicDataType.Double:
                case BasicDataType.Decimal:
                case BasicDataType.DateTime:
                case BasicDataType.String:
                case BasicDataType.Text:
                case BasicDataType.ClobO:
                case BasicDataType.AnsiStringType:
                case BasicDataType.Date:
                case BasicDataType.Time:
                case BasicDataType.DateTimeFixed:
                case BasicDataType.Guid:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// 数据类型: 基本类型, 引用类型的全名(对象、枚举、类等), 是否集合
    /// </summary>
    public class DataType : ValueChangeNotifier
    {
        private BasicDataType _basicType;
        private string _fullTypeName;
        private bool _isCollection;

        public DataType()
        {
        }

        public DataType(BasicDataType basicType)
        {
            _basicType = basicType;
        }

        /// <summary>
        /// Used for referenced types: fullTypeName names the referenced definition, and
        /// isCollection marks a list of it.
        /// </summary>
        public DataType(BasicDataType basicType, string fullTypeName, bool isCollection)
        {
            _basicType = basicType;
            _fullTypeName = fullTypeName;
            _isCollection = isCollection;
        }

        public BasicDataType BasicType
        {
            get { return _basicType; }
            set { SetValue(ref _basicType, value); }
        }

        public string FullTypeName
        {
            get { return _fullTypeName; }
            set { SetValue(ref _fullTypeName, value); }
        }

        public bool IsCollection
        {
            get { return _isCollection; }
            set { SetValue(ref _isCollection, value); }
        }

        /// <summary>
        /// 运行时类型名: 引用类型为其全名, 基本类型为对应的 CLR 类型名(如 System.Int32), 都没有时为 null
        /// </summary>
        public string BasicRuntimeTypeName
        {
            get
            {
                if (!string.IsNullOrEmpty(_fullTypeName)) return _fullTypeName;
                int code = (int)_basicType;
                // Boolean (3) through String (18) map by value onto System.TypeCode names, with 17
                // excluded. E.g. Int (9) gives "System.Int32" and DateTime (16) gives
                // "System.DateTime", while Object (1) and Text (19) give null.
                return code >= (int)System.TypeCode.Boolean && code <= (int)System.TypeCode.String && code != 17 ? "System." + (System.TypeCode)code : null;
            }
        }

        public DataType Clone()
        {
            // The copy has no link to this instance, so changing it leaves the original's values
            // unchanged.
            return new DataType(_basicType, _fullTypeName, _isCollection);
        }

        /// <summary>
        /// 类型的短名: 引用类型取全名的最后一段, 否则为基本类型名
        /// </summary>
        public string ToShortName()
        {
            if (string.IsNullOrEmpty(_fullTypeName)) return _basicType.ToString();
            // LastIndexOf gives -1 when there is no dot, so the whole name is returned; e.g.
            // "A.B.Order" gives "Order".
            return _fullTypeName.Substring(_fullTypeName.LastIndexOf('.') + 1);
        }

        public override string ToString()
        {
            // E.g. basic type Int with no name and IsCollection true gives "Int[]". A value with
            // several names prints as one of them.
            return (string.IsNullOrEmpty(_fullTypeName) ? _basicType.ToString() : _fullTypeName) + (_isCollection ? "[]" : string.Empty);
        }
    }
}
