/*
 * Provides the property-grid support for two model types: multilingual text and button menus. Each
 * type gets a modal editor that the grid opens from the "..." button, and a converter that sets
 * the text shown in the cell. The multilingual editor turns the field into "language=text" lines,
 * shows them in a small dialog, and parses them back into a new field. The menu editor passes a
 * deep copy to the menu edit dialog. The original menu is replaced only when the dialog returns
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI.Menu;
using VALRELIO.Studio.Controls.Editor.Page.Menu;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid.Editor
{
    /// <summary>
    /// 属性表格中多语言值的编辑: 每种语言一行(语言=文字)
    /// </summary>
    public class MultiFieldEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show a "..." button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null or non-multilingual value is edited as an empty field, so the dialog always
            // has something to list.
            var field = (value as MultilingualField) ?? new MultilingualField();
            using (var form = new Form { Text = "多语言", Size = new System.Drawing.Size(360, 240), StartPosition = FormStartPosition.CenterParent })
            {
                var text = new TextBox { Dock = DockStyle.Fill, Multiline = true };
                // One line per stored entry: the key's Name, then "=", then the text.
                text.Lines = field.Values.Select(p => p.Key.Name + "=" + p.Value).ToArray();
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(text);
                form.Controls.Add(ok);
                // Cancel or closing the window hands back the original object untouched.
                if (form.ShowDialog() != DialogResult.OK) return value;
                var result = new MultilingualField();
                // Builds a fresh field rather than changing the old one, and silently drops any
                // line without "=" (blank lines included).
                foreach (var line in text.Lines.Where(l => l.Contains("=")))
                {
                    // Splits on the first "=" only, so "zh-CN=a=b" yields culture "zh-CN" and text
                    // "a=b".
                    int eq = line.IndexOf('=');
                    // An unknown culture name makes GetCultureInfo throw, which aborts the edit.
                    result.SetValue(CultureInfo.GetCultureInfo(line.Substring(0, eq).Trim()), line.Substring(eq + 1));
                }
                return result;
            }
        }
    }

    /// <summary>
    /// 多语言值在属性表格中显示为当前语言的文字
    /// </summary>
    public class MultiFieldConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        // 配置中的默认值: 给定语言的文字(空时为空字段)
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A non-string value goes to the default conversion.
            if (!(value is string)) return base.ConvertFrom(context, culture, value);
            var field = new MultilingualField();
            // An empty string gives a field with no entries. Otherwise the text is stored under
            // the given culture, or under the current culture when none is given.
            if ((string)value != "") field.SetValue(culture ?? MultilingualField.CurrentCulture, (string)value);
            return field;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is MultilingualField)
                return ((MultilingualField)value).GetValue(MultilingualField.CurrentCulture) ?? "";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// 属性表格中按钮菜单的编辑: 打开菜单编辑窗口
    /// </summary>
    public class MenuInfoEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var menu = value as MenuInfo;
            // The dialog edits a deep copy, or a new menu when the value is null, so a cancel
            // leaves the original unchanged. No actions are offered.
            using (var dialog = new MenuInfoEditDialog(menu == null ? new MenuInfo() : menu.DeepClone(), new Runtime.Metadata.Model.UI.IActionInfo[0], MultilingualField.CurrentCulture))
                return dialog.ShowDialog() == DialogResult.OK ? dialog.Menu : value;
        }
    }

    /// <summary>
    /// 菜单在属性表格中显示为菜单项数
    /// </summary>
    public class MenuInfoConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is MenuInfo)
                return "(" + ((MenuInfo)value).Items.Count + " 项)";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
