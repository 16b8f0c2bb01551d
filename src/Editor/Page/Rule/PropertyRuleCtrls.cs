/*
 * Provides the editors for constraint rules that apply to one field of a data item. The abstract
 * base builds a two-column caption/input table whose first row is the field picker. Each subclass
 * constructor adds its own rows, then calls AddCommonRows to append the negate and prompt rows.
 * Loading runs subclass fields first, then the base fields. Saving runs the base ValidateInput and
 * SetRuleInfo first, then the subclass values. The dialog calls SetRuleInfo only after
 * ValidateInput succeeds, so the subclasses assume a field is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    /// <summary>
    /// 作用于一个字段的约束规则的编辑器: 字段, 取反, 提示(当前语言), 以及各规则自己的输入行
    /// </summary>
    public abstract class PropertyRuleCtrl : RuleEditorBase
    {
        /// <summary>
        /// Auto-sizing table: a 90-pixel caption column and an input column that takes the rest of
        /// the width.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        protected readonly ComboBox cmbProperty = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly CheckBox cbNegated = new CheckBox { Text = "条件取反", AutoSize = true };
        private readonly TextBox tbPrompt = new TextBox { Dock = DockStyle.Fill };

        protected PropertyRuleCtrl()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The base constructor runs before any subclass constructor, so the field row is
            // always row 0.
            AddRow("字　　段:", cmbProperty);
            Controls.Add(table);
        }

        protected void AddRow(string caption, Control control)
        {
            // The post-increment returns the old count as the new row's index: the first call uses
            // row 0 and leaves RowCount at 1.
            int row = table.RowCount++;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// 各规则的输入行之后加入取反与提示两行
        /// </summary>
        protected void AddCommonRows()
        {
            AddRow("", cbNegated);
            AddRow("提　　示:", tbPrompt);
        }

        public override void InitFields(IDataItem dataItem)
        {
            DataItem = dataItem;
            cmbProperty.Items.Clear();
            if (dataItem != null)
                cmbProperty.Items.AddRange(dataItem.Fields.Where(f => !f.PrimaryKey && f.DataItem == null).Select(f => (object)f.Name).ToArray());
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            var rule = (IConstraintRuleInfo)editorModel;
            cmbProperty.SelectedItem = rule.PropertyName;
            cbNegated.Checked = rule.IsNegated;
            tbPrompt.Text = rule.Prompt.GetValue(Context.CurrentCulture);
            base.ModelToUI(editorModel);
        }

        public override bool ValidateInput()
        {
            // An empty message clears the error marker.
            errorProvider.SetError(cmbProperty, cmbProperty.SelectedItem == null ? "请选择字段" : "");
            return cmbProperty.SelectedItem != null;
        }

        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            var constraint = (IConstraintRuleInfo)rule;
            constraint.PropertyName = (string)cmbProperty.SelectedItem;
            constraint.IsNegated = cbNegated.Checked;
            // Only the current culture's prompt is replaced; texts in other languages stay.
            constraint.Prompt.SetValue(Context.CurrentCulture, tbPrompt.Text);
        }
    }

    /// <summary>
    /// 数值范围: 下界、上界及边界方式, 界值须是字段数值类型的数
    /// </summary>
    public class NumberRangeSettingCtrl : PropertyRuleCtrl
    {
        private readonly TextBox tbLower = new TextBox { Width = 120 };
        private readonly TextBox tbUpper = new TextBox { Width = 120 };
        private readonly ComboBox cmbLower = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly ComboBox cmbUpper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };

        public NumberRangeSettingCtrl()
        {
            AddRow("下　　界:", tbLower);
            AddRow("下界方式:", cmbLower);
            AddRow("上　　界:", tbUpper);
            AddRow("上界方式:", cmbUpper);
            AddCommonRows();
            // Both bound combos use the same bound-type list as their source.
            ListControlHelper.Init(cmbLower, RuleHelper.BoundType_Source, false);
            ListControlHelper.Init(cmbUpper, RuleHelper.BoundType_Source, false);
        }

        private NumberType FieldNumberType
        {
            // Looks up the selected field's number type. It needs a field to be selected, so
            // ValidateInput checks the base first.
            get { return DataItem.Fields[(string)cmbProperty.SelectedItem].DataType.BasicType.Convert2NumberType(); }
        }

        protected override void ModelToUI(object editorModel)
        {
            var rule = (NumberRangeRuleInfo)editorModel;
            tbLower.Text = rule.Lower;
            tbUpper.Text = rule.Upper;
            cmbLower.SelectedValue = rule.LowerBound;
            cmbUpper.SelectedValue = rule.UpperBound;
            base.ModelToUI(editorModel);
        }

        public override bool ValidateInput()
        {
            if (!base.ValidateInput()) return false;
            bool ok = true;
            foreach (var pair in new[] { Tuple.Create(tbLower, cmbLower), Tuple.Create(tbUpper, cmbUpper) })
            {
                // A bound set to Ignore skips the number check. For example, lower "abc" with
                // Ignore passes, while "abc" with any other bound type fails.
                bool valid = (BoundType)pair.Item2.SelectedValue == BoundType.Ignore || pair.Item1.Text.Trim().ValidateNumberAvailable(FieldNumberType);
                errorProvider.SetError(pair.Item1, valid ? "" : "不是有效的" + FieldNumberType + "数值");
                // Uses &= rather than stopping early, so both the lower and upper boxes show their
                // error marks in one pass.
                ok &= valid;
            }
            return ok;
        }

        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            base.SetRuleInfo(rule);
            var range = (NumberRangeRuleInfo)rule;
            // The number type is taken from the field chosen at save time, so it follows any
            // change of field.
            range.NumberType = FieldNumberType;
            range.Lower = tbLower.Text.Trim();
            range.Upper = tbUpper.Text.Trim();
            range.LowerBound = (BoundType)cmbLower.SelectedValue;
            range.UpperBound = (BoundType)cmbUpper.SelectedValue;
        }
    }

    /// <summary>
    /// 字符串规则: 操作符与比较的文字
    /// </summary>
    public class StringRuleCtrl : PropertyRuleCtrl
    {
        private readonly ComboBox cmbOperator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly TextBox tbValue = new TextBox { Dock = DockStyle.Fill };
        private readonly CheckBox cbIgnoreCase = new CheckBox { Text = "忽略大小写", AutoSize = true };

        public StringRuleCtrl()
        {
            AddRow("操 作 符:", cmbOperator);
            AddRow("文　　字:", tbValue);
            AddRow("", cbIgnoreCase);
            AddCommonRows();
            ListControlHelper.Init(cmbOperator, RuleHelper.StringOperator_Source, false);
        }

        protected override void ModelToUI(object editorModel)
        {
            var rule = (IStringRuleInfo)editorModel;
            cmbOperator.SelectedValue = rule.Operator;
            tbValue.Text = rule.Value;
            cbIgnoreCase.Checked = rule.IgnoreCase;
            base.ModelToUI(editorModel);
        }

        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            base.SetRuleInfo(rule);
            var text = (IStringRuleInfo)rule;
            text.Operator = (StringOperator)cmbOperator.SelectedValue;
            text.Value = tbValue.Text;
            text.IgnoreCase = cbIgnoreCase.Checked;
        }
    }

    /// <summary>
    /// 属性比较: 与同一数据项的另一字段比较
    /// </summary>
    public class PropertyComparisionCtrl : PropertyRuleCtrl
    {
        private readonly ComboBox cmbComparison = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly ComboBox cmbOther = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };

        public PropertyComparisionCtrl()
        {
            AddRow("比　　较:", cmbComparison);
            AddRow("比较字段:", cmbOther);
            AddCommonRows();
            ListControlHelper.Init(cmbComparison, RuleHelper.ComparisonType_Source, false);
        }

        public override void InitFields(IDataItem dataItem)
        {
            base.InitFields(dataItem);
            cmbOther.Items.Clear();
            // The comparison field is picked from the same plain-field list.
            cmbOther.Items.AddRange(cmbProperty.Items.Cast<object>().ToArray());
        }

        protected override void ModelToUI(object editorModel)
        {
            var rule = (IPropertyComparisionRuleInfo)editorModel;
            cmbComparison.SelectedValue = rule.Comparison;
            cmbOther.SelectedItem = rule.OtherPropertyName;
            base.ModelToUI(editorModel);
        }

        public override bool ValidateInput()
        {
            // The other field must be chosen and must differ from the ruled field. A field
            // compared with itself is rejected.
            bool other = cmbOther.SelectedItem != null && !Equals(cmbOther.SelectedItem, cmbProperty.SelectedItem);
            errorProvider.SetError(cmbOther, other ? "" : "请选择另一个字段");
            // The base check runs regardless of the result here, so both error markers are
            // updated.
            return base.ValidateInput() && other;
        }

        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            base.SetRuleInfo(rule);
            var comparision = (IPropertyComparisionRuleInfo)rule;
            comparision.Comparison = (ComparisonType)cmbComparison.SelectedValue;
            comparision.OtherPropertyName = (string)cmbOther.SelectedItem;
        }
    }

    /// <summary>
    /// 正则表达式规则
    /// </summary>
    public class RegexRuleCtrl : PropertyRuleCtrl
    {
        private readonly TextBox tbPattern = new TextBox { Dock = DockStyle.Fill };

        public RegexRuleCtrl()
        {
            AddRow("正则表达式:", tbPattern);
            AddCommonRows();
        }

        protected override void ModelToUI(object editorModel)
        {
            tbPattern.Text = ((IRegexRuleInfo)editorModel).Pattern;
            base.ModelToUI(editorModel);
        }

        public override bool ValidateInput()
        {
            string error = "";
            try
            {
                // Builds the pattern only to test it. Its ArgumentException message becomes the
                // error text.
                new System.Text.RegularExpressions.Regex(tbPattern.Text);
            }
            catch (ArgumentException ex)
            {
                error = ex.Message;
            }
            errorProvider.SetError(tbPattern, error);
            return base.ValidateInput() && error.Length == 0;
        }

        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            base.SetRuleInfo(rule);
            ((IRegexRuleInfo)rule).Pattern = tbPattern.Text;
        }
    }

    /// <summary>
    /// 表达式规则(约束或计算): 表达式文字
    /// </summary>
    public class ExpressionCtrl : PropertyRuleCtrl
    {
        private readonly TextBox tbExpression = new TextBox { Dock = DockStyle.Fill, Multiline = true, Height = 80 };

        public ExpressionCtrl()
        {
            AddRow("表 达 式:", tbExpression);
            AddCommonRows();
        }

        protected override void ModelToUI(object editorModel)
        {
            tbExpression.Text = ((IExpressionRuleInfo)editorModel).Expression;
            base.ModelToUI(editorModel);
        }

        public override bool ValidateInput()
        {
            // Does not call the base check, so an expression rule may be saved with no field
            // selected.
            errorProvider.SetError(tbExpression, tbExpression.Text.Trim().Length == 0 ? "请输入表达式" : "");
            return tbExpression.Text.Trim().Length > 0;
        }

        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            // The field, negate flag and prompt are written only when a field is selected;
            // otherwise the rule keeps its previous values.
            if (cmbProperty.SelectedItem != null) base.SetRuleInfo(rule);
            ((IExpressionRuleInfo)rule).Expression = tbExpression.Text.Trim();
        }
    }

    /// <summary>
    /// 非空规则: 只需字段与提示
    /// </summary>
    public class NotNullRuleCtrl : PropertyRuleCtrl
    {
        /// <summary>
        /// Only the field row and the common rows.
        /// </summary>
        public NotNullRuleCtrl()
        {
            AddCommonRows();
        }
    }

    /// <summary>
    /// 聚合规则: 子数据项字段的聚合值约束, 字段与提示
    /// </summary>
    public class AggregationRuleCtrl : PropertyRuleCtrl
    {
        /// <summary>
        /// Same rows as the not-null editor.
        /// </summary>
        public AggregationRuleCtrl()
        {
            AddCommonRows();
        }
    }
}
