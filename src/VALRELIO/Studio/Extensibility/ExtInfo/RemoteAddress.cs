/*
 * Application server host and port, both held as plain strings.
 */
namespace VALRELIO.Studio.Extensibility.ExtInfo
{
    /// <summary>
    /// 应用服务器地址
    /// </summary>
    public class RemoteAddress
    {
        public string Host { get; set; }

        public string Port { get; set; }
    }
}
