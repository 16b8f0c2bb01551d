/*
 * Shows a read-only font summary next to a button that opens the standard font dialog. The dialog
 * is seeded from the bound FontInfo, and the chosen font is stored in a named owner property
 * through reflection. BindData supplies the font, owner and property name and must run before a
 * click. After a choice the control rebinds itself to the new value.
 */
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 字体: 显示当前字体, 按钮打开字体对话框, 选定后写回所有者的给定属性
    /// </summary>
    public class FontPropertyCtrl : VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbFont = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly Button btnSelect = new Button { Text = "...", Dock = DockStyle.Right, Width = 28 };
        private object _owner;
        private string _propertyName;
        private FontInfo _font;

        public FontPropertyCtrl()
        {
            Controls.Add(tbFont);
            Controls.Add(btnSelect);
            Height = 22;
            btnSelect.Click += (s, e) => SelectFont();
        }

        public void BindData(FontInfo font, object owner, string propertyName)
        {
            _font = font;
            _owner = owner;
            _propertyName = propertyName;
            // Summary is the family, the size, optional bold and italic words, then the color
            // string; a null font shows empty text.
            tbFont.Text = font == null ? "" : font.Family + " " + font.Size + (font.Bold ? " 粗体" : "") + (font.Italic ? " 斜体" : "") + " " + font.Color;
        }

        private void SelectFont()
        {
            using (var dialog = new FontDialog { ShowColor = true })
            {
                if (_font != null && !string.IsNullOrEmpty(_font.Family))
                {
                    // Seeded only when a family is known. A size of zero or less falls back to 9
                    // points, and Bold and Italic map to FontStyle flags.
                    dialog.Font = new Font(_font.Family, _font.Size > 0 ? _font.Size : 9F, (_font.Bold ? FontStyle.Bold : 0) | (_font.Italic ? FontStyle.Italic : 0));
                    // Color is kept as an HTML color string: it is read here with FromHtml and
                    // written back below with ToHtml.
                    if (!string.IsNullOrEmpty(_font.Color)) dialog.Color = ColorTranslator.FromHtml(_font.Color);
                }
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var font = new FontInfo { Family = dialog.Font.FontFamily.Name, Size = dialog.Font.Size, Bold = dialog.Font.Bold, Italic = dialog.Font.Italic, Color = ColorTranslator.ToHtml(dialog.Color) };
                // A new FontInfo is always assigned, so the owner never keeps the instance the
                // dialog was seeded from. Rebinding then refreshes both _font and the summary.
                _owner.GetType().GetProperty(_propertyName).SetValue(_owner, font, null);
                BindData(font, _owner, _propertyName);
            }
        }
    }
}
