/*
 * Edits page data items and data fields. DataItemCtrl shows name, current-language caption and a
 * read-only type for a data item or data field. DataFieldsCtrl also edits basic type, length,
 * allow-blank and multilingual for a data field. Both follow the same pattern: the edited object
 * is cleared, the inputs are filled, the name path is registered, and then the object is set, so
 * that only user edits reach the model.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    /// <summary>
    /// 数据项(或单值关联字段): 名称, 标题(当前语言), 数据类型
    /// </summary>
    public class DataItemCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbType = new TextBox { Dock = DockStyle.Top, ReadOnly = true };
        private IMetadataObject _item;

        public DataItemCtrl()
        {
            Controls.Add(tbType);
            Controls.Add(new Label { Text = "数据类型:", Dock = DockStyle.Top });
            Controls.Add(tbAlias);
            Controls.Add(new Label { Text = "标　　题:", Dock = DockStyle.Top });
            Controls.Add(tbName);
            Controls.Add(new Label { Text = "名　　称:", Dock = DockStyle.Top });
            // Empty or blank names are ignored, and the previous name stays.
            tbName.Validated += (s, e) => { if (_item != null && tbName.Text.Trim() != "") _item.Name = tbName.Text.Trim(); };
            tbAlias.TextChanged += (s, e) => { if (_item != null) _item.Alias.SetValue(Context.CurrentCulture, tbAlias.Text); };
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            EditorObject = editorModel;
            _item = null;
            var item = (IMetadataObject)editorModel;
            // The model must be either a data item or a data field; anything else fails this cast.
            var type = item is IDataItem ? ((IDataItem)item).DataType : ((IDataFieldInfo)item).DataType;
            tbName.Text = item.Name;
            tbName.ReadOnly = item.IsInherited;
            tbAlias.Text = item.Alias.GetValue(Context.CurrentCulture);
            // Shows the basic type alone, or the basic type, a space and the full type name when
            // one is set.
            tbType.Text = type.BasicType + (string.IsNullOrEmpty(type.FullTypeName) ? "" : " " + type.FullTypeName);
            RegistMapping(MetadataPath.Combine(item.ObjectPath, "Name"), tbName);
            _item = item;
        }
    }

    /// <summary>
    /// 数据字段: 名称, 标题, 基本类型, 长度, 可为空, 多语言
    /// </summary>
    public class DataFieldsCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        /// <summary>
        /// The caption is written for the current culture only.
        /// </summary>
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox cmbType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown nudLength = new NumericUpDown { Dock = DockStyle.Top, Maximum = int.MaxValue };
        private readonly CheckBox cbAllowBlank = new CheckBox { Text = "可为空", Dock = DockStyle.Top };
        private readonly CheckBox cbI18n = new CheckBox { Text = "多语言", Dock = DockStyle.Top };
        private IDataFieldInfo _field;

        public DataFieldsCtrl()
        {
            Controls.Add(cbI18n);
            Controls.Add(cbAllowBlank);
            Controls.Add(nudLength);
            Controls.Add(new Label { Text = "长　　度:", Dock = DockStyle.Top });
            Controls.Add(cmbType);
            Controls.Add(new Label { Text = "数据类型:", Dock = DockStyle.Top });
            Controls.Add(tbAlias);
            Controls.Add(new Label { Text = "标　　题:", Dock = DockStyle.Top });
            Controls.Add(tbName);
            Controls.Add(new Label { Text = "名　　称:", Dock = DockStyle.Top });
            cmbType.Items.AddRange(Enum.GetNames(typeof(BasicDataType)));
            tbName.Validated += (s, e) => { if (_field != null && tbName.Text.Trim() != "") _field.Name = tbName.Text.Trim(); };
            tbAlias.TextChanged += (s, e) => { if (_field != null) _field.Alias.SetValue(Context.CurrentCulture, tbAlias.Text); };
            // The selected name is parsed back into BasicDataType and replaces only the basic
            // type; the rest of the data type is kept.
            cmbType.SelectedIndexChanged += (s, e) => { if (_field != null) _field.DataType.BasicType = (BasicDataType)Enum.Parse(typeof(BasicDataType), (string)cmbType.SelectedItem); };
            nudLength.ValueChanged += (s, e) => { if (_field != null) _field.Length = (int)nudLength.Value; };
            cbAllowBlank.CheckedChanged += (s, e) => { if (_field != null) _field.AllowBlank = cbAllowBlank.Checked; };
            cbI18n.CheckedChanged += (s, e) => { if (_field != null) _field.IsI18n = cbI18n.Checked; };
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            EditorObject = editorModel;
            _field = null;
            var field = (IDataFieldInfo)editorModel;
            tbName.Text = field.Name;
            tbName.ReadOnly = cmbType.Enabled = !field.IsCustomField || field.IsInherited;
            // Final state: the type combo can be changed only for a custom, non-inherited field.
            // The name is read-only for fields that are not custom or are inherited.
            cmbType.Enabled = field.IsCustomField && !field.IsInherited;
            tbAlias.Text = field.Alias.GetValue(Context.CurrentCulture);
            cmbType.SelectedItem = Enum.GetName(typeof(BasicDataType), field.DataType.BasicType);
            // A negative length shows as 0, for example -1 shows as 0. The model keeps -1 until
            // the user changes the box, because _field is still null at this point.
            nudLength.Value = Math.Max(0, field.Length);
            cbAllowBlank.Checked = field.AllowBlank;
            cbI18n.Checked = field.IsI18n;
            RegistMapping(MetadataPath.Combine(field.ObjectPath, "Name"), tbName);
            _field = field;
        }
    }
}
