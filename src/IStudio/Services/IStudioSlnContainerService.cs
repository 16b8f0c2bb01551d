/*
 * Solution container contract: a root navigator node, a node filter delegate for entity nodes, a
 * Refresh operation with an event that subscribers use to react afterwards, and restoring the
 * runtime library path.
 */
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Navigator;
using System;

namespace VALRELIO.Studio.Controls.IStudio.Services
{
    public interface IStudioSlnContainerService
    {
        void Refresh();

        /// <summary>
        /// 还原运行库方法
        /// </summary>
        void RevertRuntimeLibraryPath();

        /// <summary>
        /// 获取根节点
        /// </summary>
        NavigatorNodeBase Root { get; }

        /// <summary>
        /// 获取实体节点的过滤委托
        /// </summary>
        NodeFilter Filter { get; }

        /// <summary>
        /// 刷新后调用的事件
        /// </summary>
        event EventHandler AfterRefresh;
    }
}
