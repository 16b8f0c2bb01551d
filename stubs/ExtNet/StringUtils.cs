// Stand-in for Ext.Net.Utilities.StringUtils, written from this project's callers.
using System.Text;

namespace Ext.Net.Utilities
{
    public static class StringUtils
    {
        /// <summary>Turns a PascalCase name into a lower-case file name with the words joined by separator:
        /// ("ArrowInto", '_', "png") gives "arrow_into.png".</summary>
        public static string ToCharacterSeparatedFileName(string name, char separator, string extension)
        {
            var text = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]))
                    text.Append(separator);
                text.Append(char.ToLowerInvariant(name[i]));
            }
            return text.Append('.').Append(extension).ToString();
        }
    }
}
