/*
 * Declares the event contract: a metadata object whose arguments form a name-keyed list.
 */
using VALRELIO.Runtime.Metadata.Model.Service;

namespace VALRELIO.Runtime.Metadata.Model.Event
{
    /// <summary>
    /// 事件
    /// </summary>
    public interface IEventInfo : IMetadataObject
    {
        MetadataList<IArgumentInfo> Arguments { get; }
    }
}
