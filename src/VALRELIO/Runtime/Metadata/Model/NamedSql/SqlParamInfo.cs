/*
 * Describes one statement parameter: its data type and its direction, stored through notifying
 * setters.
 */
using VALRELIO.Runtime.Metadata.Model.Java;

namespace VALRELIO.Runtime.Metadata.Model.NamedSql
{
    public interface ISqlParamInfo : IMetadataObject
    {
        DataType ParamDataType { get; set; }
        DirectionType Direction { get; set; }
    }

    /// <summary>
    /// 命名SQL语句的参数
    /// </summary>
    public class SqlParamInfo : AbstractMetadataObject, ISqlParamInfo
    {
        private DataType _paramDataType;
        /// <summary>
        /// Starts as Input, the enum's first value, until set.
        /// </summary>
        private DirectionType _direction;

        public DataType ParamDataType
        {
            get { return _paramDataType; }
            set { SetValue(ref _paramDataType, value); }
        }

        public DirectionType Direction
        {
            get { return _direction; }
            set { SetValue(ref _direction, value); }
        }
    }
}
