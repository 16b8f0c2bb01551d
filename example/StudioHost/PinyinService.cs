/*
 * Builds a character-to-syllable table from an embedded text resource, one syllable and its
 * characters per line, then renders text by replacing each known character with its syllable in
 * one of three styles. Unknown characters are copied unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VALRELIO.Studio.Controls.IStudio.Services;

namespace StudioHost
{
    /// <summary>
    /// Stand-in for the shell's pinyin service: the common reading of each GB2312 character, from
    /// pinyin.txt (a syllable and its characters per line). Other characters pass through.
    /// </summary>
    public class PinyinService : IStudioPinyinService
    {
        readonly Dictionary<char, string> _table = new Dictionary<char, string>();

        public PinyinService()
        {
            using (var reader = new StreamReader(typeof(PinyinService).Assembly.GetManifestResourceStream("StudioHost.pinyin.txt"), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ');
                    // Every character in the second field maps to the first field; a character
                    // listed on several lines keeps the syllable from the last of them.
                    foreach (char c in parts[1]) _table[c] = parts[0];
                }
            }
        }

        public string GetPascalStylePinyin(string chineseChars)
        {
            // Each syllable is capitalised, so "zhong" becomes "Zhong".
            return Join(chineseChars, p => char.ToUpper(p[0]) + p.Substring(1));
        }

        public string GetLowerStylePinyin(string chineseChars)
        {
            return Join(chineseChars, p => p);
        }

        public string GetShortPinyin(string chineseChars)
        {
            // Only the first letter of each syllable is kept, upper-cased.
            return Join(chineseChars, p => char.ToUpper(p[0]).ToString());
        }

        string Join(string text, System.Func<string, string> syllable)
        {
            // A null input gives an empty string.
            return string.Concat((text ?? "").Select(c => _table.TryGetValue(c, out string p) ? syllable(p) : c.ToString()));
        }
    }
}
