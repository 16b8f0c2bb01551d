/*
 * Defines how planned value changes are reported before they are applied.
 * DefaultRefactorCommand.PreviewChange calls the handler once per change, passing the root, the
 * object path, and the old and new strings.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Metadata.References.Process
{
    /// <summary>
    /// 报告一处将被修改的值：所在的根元数据、对象路径、原值与新值。
    /// </summary>
    public delegate void MetadataChangeHandler(IRootMetadataObject metadata, string objectPath, object oldValue, object newValue);

    /// <summary>
    /// 可在执行前预览其修改的操作（如重构）。
    /// </summary>
    public interface IMetadataChangePreview
    {
        void PreviewChange(MetadataChangeHandler handler);
    }
}
