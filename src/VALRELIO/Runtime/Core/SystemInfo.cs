/*
 * Holds one shared list of culture names; the default is whichever comes first, so reordering the
 * array changes it.
 */
namespace VALRELIO.Runtime.Core
{
    /// <summary>
    /// 系统信息: 支持的语言(区域名)与默认语言
    /// </summary>
    public class SystemInfo
    {
        public static readonly SystemInfo Instance = new SystemInfo();

        public string[] SupportedCultureKeys { get; } = { "zh-CN", "zh-TW", "en-US" };

        public string DefaultCultureKey
        {
            get { return SupportedCultureKeys[0]; }
        }
    }
}
