namespace VALRELIO.Runtime.Metadata.Model.Event
{
    /// <summary>
    /// 事件
    /// </summary>
    public interface IEventInfo : IMetadataObject
    {
    }
}
