using VALRELIO.Studio.Metadata.References.Process;

namespace VALRELIO.Studio.Metadata.References.Command
{
    /// <summary>
    /// 重构命令：修改元数据或其成员的名称，并同步修改引用它的元数据。
    /// </summary>
    public interface IRefactorCommand : IMetadataChangePreview
    {
        /// <summary>
        /// 要修改的元数据及其原值、新值
        /// </summary>
        MetadataDescription[] Descriptions { get; }

        /// <summary>
        /// 执行修改并保存被修改的元数据，成功时返回 true
        /// </summary>
        bool Excute();
    }
}
