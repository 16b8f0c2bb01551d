using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Runtime.Metadata.Model.Service
{
    /// <summary>
    /// 操作
    /// </summary>
    public interface IOperationInfo : IMetadataObject
    {
    }

    /// <summary>
    /// 有操作和事件的对象(服务、实体)
    /// </summary>
    public interface IServiceDescriptor : IMetadataObject
    {
        MetadataList<IOperationInfo> Operations { get; }
        MetadataList<IEventInfo> Events { get; }
    }
}
