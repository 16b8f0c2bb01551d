/*
 * Resolves and assigns values at textual paths through a metadata object graph. A path is split
 * into tokens, which must follow each other with no gaps. Each /Name token is read by public
 * reflection, each [n] by IList position, and each ["key"] through an IDictionary or a
 * MetadataList key lookup. SetValue walks every token but the last and then assigns through a
 * property or a list indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 元数据对象路径: 从根对象起以 / 分隔的成员名, 集合项以 ["键"] 或 [位置] 表示,
    /// 如 /Properties["Name"]/DataType/BasicType; 根对象的路径为空串.
    /// </summary>
    public static class MetadataPath
    {
        /// <summary>
        /// The three alternatives are a member name after a slash, a quoted key in brackets and a
        /// numeric position in brackets. For example, /Properties["Name"]/DataType yields name
        /// Properties, key Name, name DataType.
        /// </summary>
        private static readonly Regex Token = new Regex(@"/(?<name>[^/\[]+)|\[""(?<key>[^""]*)""\]|\[(?<index>\d+)\]");

        public static string Combine(string path, string memberName)
        {
            if (string.IsNullOrEmpty(memberName)) return path ?? string.Empty;
            // Slashes at the join are trimmed so exactly one remains: Combine("/A/", "/B") gives
            // "/A/B" and Combine(null, "B") gives "/B".
            return (path ?? string.Empty).TrimEnd('/') + "/" + memberName.TrimStart('/');
        }

        /// <summary>
        /// 取路径所指的值; 路径不存在时抛出异常
        /// </summary>
        public static object GetValue(object root, string path)
        {
            object current = root;
            // A null or empty path yields no tokens, so the root itself is returned.
            foreach (Match m in Parse(path))
                current = Step(current, m);
            return current;
        }

        /// <summary>
        /// 设置路径所指的成员或集合项
        /// </summary>
        public static void SetValue(object root, string path, object value)
        {
            List<Match> tokens = Parse(path);
            if (tokens.Count == 0) throw new ArgumentException("路径不能为空", "path");
            object parent = root;
            // The last token is kept back because it names what is assigned, not an object to step
            // into.
            for (int i = 0; i < tokens.Count - 1; i++)
                parent = Step(parent, tokens[i]);
            Match last = tokens[tokens.Count - 1];
            if (last.Groups["name"].Success)
            {
                parent.GetType().GetProperty(last.Groups["name"].Value).SetValue(parent, value, null);
                return;
            }
            IList list = (IList)parent;
            list[last.Groups["index"].Success ? int.Parse(last.Groups["index"].Value) : IndexOfKey(list, last.Groups["key"].Value)] = value;
        }

        private static List<Match> Parse(string path)
        {
            var tokens = new List<Match>();
            int pos = 0;
            path = path ?? string.Empty;
            while (pos < path.Length)
            {
                Match m = Token.Match(path, pos);
                // The match must start exactly where the previous one ended, so any text between
                // tokens makes the whole path invalid.
                if (!m.Success || m.Index != pos) throw new ArgumentException("无效的元数据路径: " + path, "path");
                tokens.Add(m);
                pos += m.Length;
            }
            return tokens;
        }

        private static object Step(object current, Match token)
        {
            // Stepping from null is reported as an invalid path instead of failing later.
            if (current == null) throw new ArgumentException("路径经过空值");
            if (token.Groups["name"].Success)
            {
                string name = token.Groups["name"].Value;
                var property = current.GetType().GetProperty(name);
                if (property == null) throw new ArgumentException(string.Format("{0} 没有成员 {1}", current.GetType().Name, name));
                return property.GetValue(current, null);
            }
            if (token.Groups["index"].Success)
                return ((IList)current)[int.Parse(token.Groups["index"].Value)];
            string key = token.Groups["key"].Value;
            var dictionary = current as IDictionary;
            // Dictionaries are tried before lists, so an IDictionary is looked up directly by the
            // key string.
            if (dictionary != null) return dictionary[key];
            IList list = (IList)current;
            int index = IndexOfKey(list, key);
            if (index < 0) throw new ArgumentException("集合中没有键 " + key);
            return list[index];
        }

        private static int IndexOfKey(IList list, string key)
        {
            var metadataList = list as MetadataList;
            // Only MetadataList has keys; any other IList yields -1.
            return metadataList == null ? -1 : metadataList.IndexOfKeyPath(key);
        }
    }
}
