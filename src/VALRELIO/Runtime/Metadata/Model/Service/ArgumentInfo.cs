/*
 * Describes an argument of an operation or event by its data type. It re-exposes the inherited
 * Alias and Description as the concrete MultilingualField type.
 */
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.Model.Service
{
    public interface IArgumentInfo : IMetadataObject
    {
        DataType DataType { get; set; }
    }

    /// <summary>
    /// 操作或事件的参数
    /// </summary>
    public class ArgumentInfo : AbstractMetadataObject, IArgumentInfo
    {
        private DataType _dataType;

        public DataType DataType
        {
            get { return _dataType; }
            set { SetValue(ref _dataType, value); }
        }

        /// <summary>
        /// Excluded from XML serialization. The getter casts the base value to MultilingualField,
        /// so that value must be one, and the setter writes straight into the base member.
        /// </summary>
        [XmlIgnore]
        public new MultilingualField Alias
        {
            get { return (MultilingualField)base.Alias; }
            set { base.Alias = value; }
        }

        [XmlIgnore]
        public new MultilingualField Description
        {
            get { return (MultilingualField)base.Description; }
            set { base.Description = value; }
        }
    }
}
