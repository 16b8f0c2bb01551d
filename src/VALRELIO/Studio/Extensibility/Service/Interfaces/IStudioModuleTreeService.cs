/*
 * Callers pass a server host and port and receive that server's module tree.
 */
using VALRELIO.Runtime.Metadata.ModelTree;
using VALRELIO.Studio.Extensibility.ExtInfo;

namespace VALRELIO.Studio.Extensibility.Service.Interfaces
{
    /// <summary>
    /// 从应用服务器取模块树，由宿主注册。
    /// </summary>
    public interface IStudioModuleTreeService
    {
        IModelTree GetModuleTree(RemoteAddress address);
    }
}
