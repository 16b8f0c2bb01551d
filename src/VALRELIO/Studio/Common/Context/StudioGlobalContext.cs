/*
 * Process-wide settings that every StudioContext reads when it is created, plus a parser that
 * splits an application address into host and port.
 */
using System.Collections.Generic;
using System.Globalization;
using VALRELIO.Studio.Common.Validation;

namespace VALRELIO.Studio.Common.Context
{
    /// <summary>
    /// 设计器全局上下文：运行环境、应用地址、资源目录与语言，由宿主在启动时设置。
    /// </summary>
    public static class StudioGlobalContext
    {
        public static StudioEnv CurrentEnv { get; set; } = StudioEnv.Unknown;

        /// <summary>
        /// 应用程序地址（地址:端口）
        /// </summary>
        public static AppUrlInfo AppUrl { get; set; } = new AppUrlInfo("localhost:80");

        /// <summary>
        /// 选择业务元数据时隐藏的系统包全名
        /// </summary>
        public static string[] HideRoots { get; set; } = new string[0];

        /// <summary>
        /// 资源目录，第一个为系统资源目录
        /// </summary>
        public static List<string> ResourcePaths { get; } = new List<string>();

        /// <summary>
        /// 校验结果，由校验错误窗口显示
        /// </summary>
        public static MessageContainer MessageContainer { get; } = new MessageContainer();

        /// <summary>
        /// Captured once when the class is first initialized, so later changes to
        /// CultureInfo.CurrentCulture are not picked up.
        /// </summary>
        public static CultureInfo CurrentCulture { get; set; } = CultureInfo.CurrentCulture;

        /// <summary>
        /// 多语言字段可编辑的语言
        /// </summary>
        public static List<CultureInfo> SupportCultures { get; } = new List<CultureInfo>
        {
            new CultureInfo("zh-CN"), new CultureInfo("zh-TW"), new CultureInfo("en-US")
        };
    }

    /// <summary>
    /// 应用程序地址，格式为 地址:端口。
    /// </summary>
    public class AppUrlInfo
    {
        public AppUrlInfo(string url)
        {
            // The last colon is the split point, e.g. localhost:8080 gives localhost and 8080; a
            // null url throws here.
            int index = url.LastIndexOf(':');
            Adress = index < 0 ? url : url.Substring(0, index);
            // Without any colon, the whole text is the address and the port defaults to "80". The
            // port stays a string and is not checked to be numeric.
            Port = index < 0 ? "80" : url.Substring(index + 1);
        }

        public string Adress { get; set; }

        public string Port { get; set; }
    }
}
