/*
 * Static helpers that read and edit a form field's label and text alignment through its named
 * Properties collection. Alignment and display text come from property values, with fallbacks when
 * a value is an empty string. The two label editors open a dialog and, when it is confirmed, copy
 * the chosen multilingual value into the Text and FieldLabel properties wherever the field has
 * them.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using System.Windows.Forms;
using DevExpress.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    internal class EntitySheetUtil
    {
        /// <summary>
        /// Builds a ContentAlignment member name from VerticalAlign followed by TextAlign, each
        /// passed through PageUtils.ToUpperFirst. Empty values fall back to middle and left, so a
        /// field with both values empty yields the name formed from middle and left. Without a
        /// TextAlign property the result stays MiddleLeft. Enum.Parse throws if the joined name is
        /// not a ContentAlignment member.
        /// </summary>
        public static System.Drawing.ContentAlignment GetContentAlignment(IFormFieldInfo _field)
        {
            System.Drawing.ContentAlignment alignment = System.Drawing.ContentAlignment.MiddleLeft;
            if (_field.Properties.Contains("TextAlign"))
            {
                string align = _field.Properties["TextAlign"].Value.ToString();
                if (align == "")
                {
                    align = "left";
                }
                string vAlign = _field.Properties["VerticalAlign"].Value.ToString();
                if (vAlign == "")
                {
                    vAlign = "middle";
                }
                string value = PageUtils.ToUpperFirst(vAlign) + PageUtils.ToUpperFirst(align);
                alignment = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), value);
            }
            return alignment;
        }
        public static bool ImportFieldLabel(IFormFieldInfo _field)
        {
            EntityImportDisplayFieldDialog dlg = new EntityImportDisplayFieldDialog(SheetCellModel.DataItem);
            // A confirmed dialog with a null Alias counts as no choice and leaves the field
            // unchanged.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.Alias != null)
            {
                SetFieldLabel(_field, dlg.Alias);
                return true;
            }
            return false;
        }
        public static bool InputFieldLabel(IFormFieldInfo _field)
        {
            if (!_field.Properties.Contains("Text"))
            {
                return false;
            }
            MultilingualField mf = _field.Properties["Text"].Value as MultilingualField;
            // The dialog edits mf in place; on confirmation SetFieldLabel also copies it into
            // FieldLabel, so both properties carry the same text.
            if (VALRELIO.Studio.Controls.Common.MultiLanguageInputDialog.Execute(mf, false, VALRELIO.Studio.Common.Context.StudioGlobalContext.SupportCultures))
            {
                SetFieldLabel(_field, mf);
                return true;
            }
            return false;
        }
        private static void SetFieldLabel(IFormFieldInfo _field, IMultilingualField mf)
        {
            if (_field.Properties.Contains("Text"))
            {
                (_field.Properties["Text"].Value as MultilingualField).Assign(mf);
            }
            if (_field.Properties.Contains("FieldLabel"))
            {
                (_field.Properties["FieldLabel"].Value as MultilingualField).Assign(mf);
            }
        }

        public static string GetText(IFormFieldInfo field)
        {
            string text = "";
            string fieldLabel = "FieldLabel";
            // Labels show their Text property and other fields show FieldLabel. An empty value
            // falls back to the field name, or to a fixed placeholder for labels, and a field
            // lacking the property yields an empty string.
            if (field.Type == VALRELIO.Runtime.Metadata.Model.UI.WebComponentType.Label)
            {
                fieldLabel = "Text";
            }
            if (field.Properties.Contains(fieldLabel))
            {
                MultilingualField value = (MultilingualField)field.Properties[fieldLabel].Value;
                if (value.ToString() == "")
                {
                    text = field.Name;
                    if (field.Type == VALRELIO.Runtime.Metadata.Model.UI.WebComponentType.Label)
                    {
                        text = "<空标签>";
                    }
                }
                else
                {
                    text = value.ToString();
                }
            }
            return text;
        }
    }
}
