/*
 * Defines the transaction modes and the operation metadata object. An operation holds its
 * arguments, the events it raises, a return type, a transaction mode and an export flag. Both
 * lists are fixed at construction with the operation as owner, while the scalar settings go
 * through SetValue.
 */
namespace VALRELIO.Runtime.Metadata.Model.Service
{
    /// <summary>
    /// 操作的事务方式
    /// </summary>
    public enum TransactionType
    {
        Required,
        RequiresNew,
        Supported,
        NotSupported
    }

    /// <summary>
    /// 服务或实体的操作: 参数、返回类型、事务方式, 及操作触发的事件
    /// </summary>
    public class OperationInfo : AbstractMetadataObject, IOperationInfo
    {
        private readonly MetadataList<IArgumentInfo> _arguments;
        private readonly MetadataList<IOperationEventInfo> _operationEvents;
        private DataType _returnType;
        /// <summary>
        /// Defaults to Required, the first member of TransactionType. IsExport starts false.
        /// </summary>
        private TransactionType _transactionType;
        private bool _isExport;

        public OperationInfo()
        {
            // Created with this operation as owner and never replaced, since neither property has
            // a setter.
            _arguments = new MetadataList<IArgumentInfo>(this, "Arguments");
            _operationEvents = new MetadataList<IOperationEventInfo>(this, "OperationEvents");
        }

        public MetadataList<IArgumentInfo> Arguments
        {
            get { return _arguments; }
        }

        public MetadataList<IOperationEventInfo> OperationEvents
        {
            get { return _operationEvents; }
        }

        public DataType ReturnType
        {
            get { return _returnType; }
            set { SetValue(ref _returnType, value); }
        }

        public TransactionType TransactionType
        {
            get { return _transactionType; }
            set { SetValue(ref _transactionType, value); }
        }

        public bool IsExport
        {
            get { return _isExport; }
            set { SetValue(ref _isExport, value); }
        }
    }
}
