/*
 * Looks up a Reslibrary for a root metadata object and a property name string.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.ResLib
{
    public interface IStudioUIResLibService
    {
        /// <summary>
        /// 获取用户资源文件
        /// </summary>
        Reslibrary GetUIResLib(IRootMetadataObject rootMetadataObject, string propName);
    }
}
