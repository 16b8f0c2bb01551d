/*
 * Wraps the current app domain's base directory in a new DirectoryInfo object on every call.
 */
using System;
using System.IO;

namespace VALRELIO.Studio.Common.Utils
{
    public static class PathUtils
    {
        /// <summary>
        /// 程序(本程序集)所在的目录; 影子复制时为原目录
        /// </summary>
        public static DirectoryInfo GetCurrentAssemblyFolder()
        {
            return new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
