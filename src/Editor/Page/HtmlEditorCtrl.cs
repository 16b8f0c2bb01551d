/*
 * Plain text box for markup code with a monospace font, no wrapping, both scroll bars, and Tab and
 * Enter kept as input.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 标记代码(HTML/ASPX)的文本编辑框, 等宽字体, 不折行
    /// </summary>
    public class HtmlEditorCtrl : UserControl
    {
        private readonly TextBox _text;

        public HtmlEditorCtrl()
        {
            _text = new TextBox
            {
                Multiline = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9F), AcceptsTab = true, AcceptsReturn = true
            };
            Controls.Add(_text);
        }

        public string HtmlText
        {
            get { return _text.Text; }
            // Line endings are first collapsed to \n and then expanded to \r\n, so mixed input
            // such as "a\r\nb\nc" becomes "a\r\nb\r\nc" without doubling any \r. Null shows as
            // empty text.
            set { _text.Text = value == null ? "" : value.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
        }

        public bool ReadOnly
        {
            get { return _text.ReadOnly; }
            set { _text.ReadOnly = value; }
        }
    }
}
