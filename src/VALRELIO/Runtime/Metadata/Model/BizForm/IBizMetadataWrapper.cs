/*
 * Lets a business-form wrapper report the full names of the root metadata it wraps.
 */
namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务表单中对其他根元数据对象的封装, 给出被封装对象的全名
    /// </summary>
    public interface IBizMetadataWrapper
    {
        string[] TargetMetadataNames { get; }
    }
}
