/*
 * String constants used to assemble GSQL statement text: keywords plus punctuation pieces, some of
 * which carry their own line breaks and tabs.
 */
namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    internal struct GsqlKeyWord
    {
        public const string SELECT = "SELECT";

        public const string FROM = "FROM";

        public const string INSERT = "INSERT";

        public const string INTO = "INTO";

        public const string VALUES = "VALUES";

        public const string UPDATE = "UPDATE";

        public const string SET = "SET";

        public const string DELETE = "DELETE";

        public const string WHERE = "WHERE";

        /// <summary>
        /// The opening parenthesis is followed by CRLF, so the next item starts on a new line.
        /// </summary>
        public const string LEFT_PARENTHESIS = "(\r\n";

        public const string RIGHT_PARENTHESIS = ")\r\n";

        public const string SPACE = " ";

        /// <summary>
        /// The separator starts each following item on a new line, indented by a tab with the comma
        /// leading.
        /// </summary>
        public const string COMMA = "\r\n\t,";

        public const string SHARP = "#";

        public const string SEARCH_CONDITION = "<搜索条件,,>";

        public const string NEWLINE = "\r\n";

        public const string TAB = "\t";

        public const string EQUAL = "=";

        public const string COLON = ":";
    }
}
