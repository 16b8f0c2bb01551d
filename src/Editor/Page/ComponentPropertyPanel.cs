/*
 * Builds property editors for page components from a list of rows declared in each subclass
 * constructor. AddProperty picks an editor by value type. It wires the editor's change event to
 * write into the component's property, and adds a handler to the private Loading event that reads
 * the value back. ModelToUI raises Loading with _loading set, so values can be shown without being
 * written back. The subclasses only declare their rows, and a derived class appends its rows after
 * those of its base.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 组件属性面板: 按声明的(标题, 属性名, 类型)逐行放编辑框, 编辑直接写入组件的属性值.
    /// 类型: 布尔为复选框, 整数为数值框, 多语言为当前语言的文本, 枚举为下拉框(存小写的名称, 如布局表的 left / center / right; 未选时不写), 其余为文本.
    /// </summary>
    public class ComponentPropertyPanel : StudioModelEditorBaseCtrl
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        private IBaseComponent _component;
        /// <summary>
        /// True while ModelToUI raises Loading. Write and the multilingual editor check it so that
        /// filling the editors is not taken for user edits.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// One handler per row, added by AddProperty. Raising it copies the component's current
        /// values into every editor.
        /// </summary>
        private event Action<IBaseComponent> Loading;

        public ComponentPropertyPanel()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Controls.Add(table);
        }

        /// <summary>
        /// 加入一行属性编辑
        /// </summary>
        protected void AddProperty(string caption, string propertyName, Type valueType)
        {
            // Every branch both wires a write-back on change and adds a load handler. A new type
            // branch needs both, or its editor will never show or never save.
            Control editor;
            if (valueType == typeof(bool))
            {
                var check = new CheckBox { AutoSize = true };
                check.CheckedChanged += (s, e) => Write(propertyName, check.Checked);
                // Only a boxed true checks the box. A null, missing or string value leaves it
                // unchecked.
                Loading += c => check.Checked = true.Equals(Value(c, propertyName));
                editor = check;
            }
            else if (valueType == typeof(int))
            {
                var number = new NumericUpDown { Maximum = int.MaxValue, Width = 120 };
                number.ValueChanged += (s, e) => Write(propertyName, (int)number.Value);
                // Mono 的数值框把文字改写成原样后, 下一次输入不算作用户编辑, 离开时不取值: 离开时按文字取值
                number.Leave += (s, e) => { decimal typed; if (decimal.TryParse(number.Text, out typed)) number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, typed)); };
                // A missing property loads as 0.
                Loading += c => number.Value = Convert.ToDecimal(Value(c, propertyName) ?? 0, CultureInfo.InvariantCulture);
                editor = number;
            }
            else if (valueType.IsEnum)
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                combo.Items.AddRange(Enum.GetNames(valueType));
                // The name is stored in lower case. Clearing the selection to null writes nothing,
                // so the stored value stays as it was.
                combo.SelectedIndexChanged += (s, e) => { if (combo.SelectedItem != null) Write(propertyName, ((string)combo.SelectedItem).ToLowerInvariant()); };
                // The match ignores case, so a stored lower-case name selects the enum name it
                // came from. When nothing matches, Array.Find returns null and the combo shows no
                // selection.
                Loading += c => combo.SelectedItem = Array.Find(Enum.GetNames(valueType), n => n.Equals(Convert.ToString(Value(c, propertyName)), StringComparison.OrdinalIgnoreCase));
                editor = combo;
            }
            else if (valueType == typeof(MultilingualField))
            {
                var text = new TextBox { Dock = DockStyle.Fill };
                // Unlike the other editors, this writes into the multilingual object itself rather
                // than through Write, so it needs its own _loading check.
                text.TextChanged += (s, e) => { if (!_loading) Multilingual(_component, propertyName).SetValue(Context.CurrentCulture, text.Text); };
                // Loading a component that has no multilingual value stores a new empty one on it,
                // through Multilingual.
                Loading += c => text.Text = Multilingual(c, propertyName).GetValue(Context.CurrentCulture);
                editor = text;
            }
            else
            {
                var text = new TextBox { Dock = DockStyle.Fill };
                text.TextChanged += (s, e) => Write(propertyName, text.Text);
                Loading += c => text.Text = Convert.ToString(Value(c, propertyName));
                editor = text;
            }
            // RowCount++ yields the old count. Rows therefore append in the order AddProperty is
            // called: base constructor first, then derived.
            int row = table.RowCount++;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(editor, 1, row);
        }

        /// <summary>
        /// Returns null when the component has no such property, and every caller accepts null.
        /// </summary>
        private static object Value(IBaseComponent component, string propertyName)
        {
            var property = component.GetProperty(propertyName);
            return property == null ? null : property.Value;
        }

        /// <summary>
        /// 多语言属性值, 没有时建一个
        /// </summary>
        private static MultilingualField Multilingual(IBaseComponent component, string propertyName)
        {
            var field = Value(component, propertyName) as MultilingualField;
            if (field == null)
            {
                field = new MultilingualField();
                // Assigns through the Properties indexer, so the new field replaces any
                // non-multilingual value stored under that name.
                component.Properties[propertyName].Value = field;
            }
            return field;
        }

        private void Write(string propertyName, object value)
        {
            // Skips the write while loading, when no component is set, or when object.Equals finds
            // the new value equal to the stored one.
            if (!_loading && _component != null && !Equals(Value(_component, propertyName), value))
                _component.Properties[propertyName].Value = value;
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _component = (IBaseComponent)editorModel;
            _loading = true;
            // The flag is set before the handlers run and cleared afterwards, so every editor
            // change made inside them is ignored by Write.
            if (Loading != null) Loading(_component);
            _loading = false;
            base.ModelToUI(editorModel);
        }
    }

    /// <summary>
    /// 字段标签(多语言)与标签宽度
    /// </summary>
    public class FieldLabelPropertyCtrl : ComponentPropertyPanel
    {
        public FieldLabelPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("隐藏标签:", "HideLabel", typeof(bool));
        }
    }

    /// <summary>
    /// 输入字段的通用属性: 可为空, 只读, 提示文字
    /// </summary>
    public class InputFieldPropertyCtrl : ComponentPropertyPanel
    {
        public InputFieldPropertyCtrl()
        {
            AddProperty("允许为空:", "AllowBlank", typeof(bool));
            AddProperty("只　　读:", "ReadOnly", typeof(bool));
            AddProperty("提示文字:", "EmptyText", typeof(MultilingualField));
        }
    }

    public class TextFieldPropertyCtrl : ComponentPropertyPanel
    {
        public TextFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("允许为空:", "AllowBlank", typeof(bool));
            AddProperty("只　　读:", "ReadOnly", typeof(bool));
            AddProperty("最大长度:", "MaxLength", typeof(int));
            AddProperty("校验正则:", "Regex", typeof(string));
        }
    }

    public class TextAreaPropertyCtrl : TextFieldPropertyCtrl
    {
        public TextAreaPropertyCtrl()
        {
            AddProperty("高　　度:", "Height", typeof(int));
        }
    }

    public class NumberFieldPropertyCtrl : ComponentPropertyPanel
    {
        public NumberFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("允许为空:", "AllowBlank", typeof(bool));
            AddProperty("小数位数:", "DecimalPrecision", typeof(int));
            AddProperty("最 小 值:", "MinValue", typeof(string));
            AddProperty("最 大 值:", "MaxValue", typeof(string));
        }
    }

    public class CurrencyFieldPropertyCtrl : NumberFieldPropertyCtrl
    {
        public CurrencyFieldPropertyCtrl()
        {
            AddProperty("货币符号:", "CurrencySymbol", typeof(string));
        }
    }

    public class DateFieldPropertyCtrl : ComponentPropertyPanel
    {
        public DateFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("允许为空:", "AllowBlank", typeof(bool));
            AddProperty("日期格式:", "Format", typeof(string));
        }
    }

    public class TimeFieldPropertyCtrl : DateFieldPropertyCtrl
    {
        public TimeFieldPropertyCtrl()
        {
            AddProperty("分钟间隔:", "Increment", typeof(int));
        }
    }

    public class EnumFieldPropertyCtrl : ComponentPropertyPanel
    {
        public EnumFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("枚举类型:", "EnumType", typeof(string));
            AddProperty("允许多选:", "MultiSelect", typeof(bool));
        }
    }

    public class DictFieldPropertyCtrl : ComponentPropertyPanel
    {
        public DictFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("字典编号:", "DictID", typeof(string));
            AddProperty("只选叶子:", "LeafOnly", typeof(bool));
        }
    }

    public class CheckBoxPropertyControl : ComponentPropertyPanel
    {
        public CheckBoxPropertyControl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("文　　字:", "BoxLabel", typeof(MultilingualField));
            AddProperty("默认选中:", "Checked", typeof(bool));
        }
    }

    public class FormLabelPropertyCtrl : ComponentPropertyPanel
    {
        public FormLabelPropertyCtrl()
        {
            AddProperty("文　　字:", "Text", typeof(MultilingualField));
            AddProperty("对　　齐:", "TextAlign", typeof(AlignType));
        }
    }

    public class FormSeparatorPropertyCtrl : ComponentPropertyPanel
    {
        public FormSeparatorPropertyCtrl()
        {
            AddProperty("标　　题:", "Title", typeof(MultilingualField));
        }
    }

    public class DisplayFieldPropertyCtrl : ComponentPropertyPanel
    {
        public DisplayFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("显示格式:", "Format", typeof(string));
        }
    }

    public class ImageFieldPropertyCtrl : ComponentPropertyPanel
    {
        public ImageFieldPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("图片宽度:", "ImageWidth", typeof(int));
            AddProperty("图片高度:", "ImageHeight", typeof(int));
        }
    }

    public class IconComboPropertyCtrl : ComponentPropertyPanel
    {
        public IconComboPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(MultilingualField));
            AddProperty("允许为空:", "AllowBlank", typeof(bool));
        }
    }
}
