/*
 * Expression text box with a list of property names beside it; double-clicking a name inserts it
 * as [name] at the caret. SetProperties replaces the list's contents, and Expression reads or
 * replaces the raw text.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.EntityComponent.ExpressionEditor
{
    /// <summary>
    /// 表达式编辑框: 表达式文本, 双击属性列表把 [属性名] 插入到光标处
    /// </summary>
    public class ExpressionEditorCtrl : UserControl
    {
        private readonly TextBox _expression = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly ListBox _properties = new ListBox { Dock = DockStyle.Right, Width = 120 };

        public ExpressionEditorCtrl()
        {
            Controls.Add(_expression);
            // Docking is applied from the last added control backwards, so the list takes its
            // right-hand strip first and the text box fills the rest.
            Controls.Add(_properties);
            _properties.DoubleClick += (sender, e) => InsertProperty(_properties.SelectedItem as string);
        }

        public string Expression
        {
            get { return _expression.Text; }
            // Null is stored as an empty string.
            set { _expression.Text = value ?? string.Empty; }
        }

        public void SetProperties(IEnumerable<string> names)
        {
            _properties.Items.Clear();
            foreach (string name in names)
                _properties.Items.Add(name);
        }

        /// <summary>
        /// 在光标处插入 [属性名], 光标移到其后
        /// </summary>
        public void InsertProperty(string name)
        {
            if (string.IsNullOrEmpty(name))
                return;
            string text = "[" + name + "]";
            int pos = _expression.SelectionStart;
            // Selected text is replaced by the token. For example, with "a+b" and "b" selected
            // (start 2, length 1), inserting "Qty" gives "a+[Qty]".
            _expression.Text = _expression.Text.Remove(pos, _expression.SelectionLength).Insert(pos, text);
            // Assigning Text resets the caret, so it is moved past the token: 2 + 5 = 7 in that
            // example.
            _expression.SelectionStart = pos + text.Length;
        }
    }
}
