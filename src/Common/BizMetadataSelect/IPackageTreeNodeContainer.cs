/*
 * Exposes the root PackageTreeNode of each package as one list that callers can change.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    /// <summary>
    /// 文件系统缓存，每个包的根节点
    /// </summary>
    public interface IPackageTreeNodeContainer
    {
        IList<PackageTreeNode> Packages { get; }
    }
}
