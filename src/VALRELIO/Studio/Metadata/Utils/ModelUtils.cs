/*
 * Makes a table element name unique among existing names, ignoring case, by appending 1, 2, …
 * until it is free. A name that is already free is returned unchanged, even if it is longer than
 * 30 characters.
 */
using System;
using System.Linq;

namespace VALRELIO.Studio.Metadata.Utils
{
    public static class ModelUtils
    {
        private const int MaxLength = 30;

        /// <summary>
        /// 表元素（列、索引等）的唯一名称：与已有名称（不区分大小写）重复时加序号，超过数据库名称长度（30）时截去尾部。
        /// </summary>
        public static string GetTbElementUniqueStr(string[] existNames, string name)
        {
            Func<string, bool> exists = n => existNames.Any(e => string.Equals(e, n, StringComparison.OrdinalIgnoreCase));
            string unique = name;
            for (int i = 1; exists(unique); i++)
            {
                string suffix = i.ToString();
                // Each suffix is applied to the original name. Example: a taken 30-character name
                // becomes its first 29 characters plus "1".
                unique = (name.Length + suffix.Length > MaxLength ? name.Substring(0, MaxLength - suffix.Length) : name) + suffix;
            }
            return unique;
        }
    }
}
