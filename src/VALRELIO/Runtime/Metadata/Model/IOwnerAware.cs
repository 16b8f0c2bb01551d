namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 知道自己所有者的对象: Owner 为上级对象, MemberName 为在上级中的成员名, ObjectPath 为从根对象起的路径
    /// </summary>
    public interface IOwnerAware
    {
        IOwnerAware Owner { get; set; }
        string MemberName { get; set; }
        string ObjectPath { get; }
    }
}
