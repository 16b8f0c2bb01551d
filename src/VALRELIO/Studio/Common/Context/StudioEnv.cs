namespace VALRELIO.Studio.Common.Context
{
    /// <summary>
    /// 设计器运行的环境。
    /// </summary>
    public enum StudioEnv
    {
        /// <summary>未设置</summary>
        Unknown,
        /// <summary>开发环境</summary>
        Studio,
        /// <summary>部署环境，表名等物理信息只读</summary>
        Deploy,
        /// <summary>发布环境</summary>
        Publish,
        /// <summary>命令行</summary>
        Cli
    }
}
