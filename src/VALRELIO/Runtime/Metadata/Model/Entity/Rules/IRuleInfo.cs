namespace VALRELIO.Runtime.Metadata.Model.Entity.Rules
{
    /// <summary>
    /// 规则执行的位置
    /// </summary>
    public enum RunAt
    {
        Server,
        Client
    }

    /// <summary>
    /// 实体规则: 作用于一个属性(或整个实体), 由事件触发
    /// </summary>
    public interface IRuleInfo : IMetadataObject
    {
        string PropertyName { get; set; }
        bool Enable { get; set; }
        RunAt RunAt { get; set; }
        NoKeyNotifierList<string> Events { get; }
    }
}
