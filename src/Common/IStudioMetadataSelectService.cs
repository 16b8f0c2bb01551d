/*
 * One-member service contract that works on an IRootMetadataObject and returns nothing.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Common
{
    public interface IStudioMetadataSelectService
    {
        /// <summary>
        /// 定位到生成的文件
        /// </summary>
        void LocateGenerateFile(IRootMetadataObject rootMetadataObject);
    }
}
