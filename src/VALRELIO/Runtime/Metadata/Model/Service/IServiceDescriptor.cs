/*
 * Declares the operation contract and the contract shared by objects that carry operations and
 * events. The GetAll methods include inherited members, and an operation event's Event lookup
 * searches that combined set.
 */
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;

namespace VALRELIO.Runtime.Metadata.Model.Service
{
    /// <summary>
    /// 操作
    /// </summary>
    public interface IOperationInfo : IMetadataObject
    {
        MetadataList<IArgumentInfo> Arguments { get; }
        MetadataList<IOperationEventInfo> OperationEvents { get; }
        DataType ReturnType { get; set; }
        TransactionType TransactionType { get; set; }
        bool IsExport { get; set; }
    }
}

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 服务描述: 带操作和事件的元数据对象(服务、持久化实体)
    /// </summary>
    public interface IServiceDescriptor : IMetadataObject
    {
        /// <summary>
        /// Operations and Events hold only this object's own members.
        /// </summary>
        MetadataList<IOperationInfo> Operations { get; }
        MetadataList<IEventInfo> Events { get; }
        /// <summary>本对象的及继承的操作</summary>
        IOperationInfo[] GetAllOperations();
        /// <summary>本对象的及继承的事件</summary>
        IEventInfo[] GetAllEvents();
    }
}
