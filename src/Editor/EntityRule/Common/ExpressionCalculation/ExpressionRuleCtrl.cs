/*
 * Rule settings shared by calculation rules and expression constraint rules, holding one
 * expression row. LoadRule lists the entity's property names and shows the expression of whichever
 * rule type it receives. SaveRule writes the trimmed text back to that rule. Validation requires
 * non-empty text in which every [name] reference names a property of the entity.
 */
using System.Linq;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Editor.EntityComponent.ExpressionEditor;
using VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common.ExpressionCalculation
{
    /// <summary>
    /// 表达式规则设置(计算规则和表达式约束规则): 表达式中以 [属性名] 引用实体的属性, 引用的属性须存在
    /// </summary>
    public class ExpressionRuleCtrl : RuleSettingCtrl
    {
        /// <summary>
        /// Captures the text between brackets; "[Price]*[Qty]" yields "Price" and "Qty".
        /// </summary>
        private static readonly Regex PropertyRef = new Regex(@"\[([^\]]+)\]");
        private readonly ExpressionEditorCtrl _editor;

        /// <param name="isConstraint">表达式约束规则(有提示信息), 否则为计算规则</param>
        public ExpressionRuleCtrl(bool isConstraint)
            : base(isConstraint)
        {
            _editor = AddRow("表达式:", new ExpressionEditorCtrl { Height = 90 });
        }

        protected override void LoadRule(IRuleInfo rule)
        {
            if (Entity != null)
                _editor.SetProperties(Entity.GetAllProperties().Select(p => p.Name));
            // When adding, the rule is null, both type tests fail, and the box starts empty.
            _editor.Expression = rule is IExpressionConstraintRuleInfo ? ((IExpressionConstraintRuleInfo)rule).Expression
                : rule is IExpressionCalculationRuleInfo ? ((IExpressionCalculationRuleInfo)rule).Expression : string.Empty;
        }

        protected override void SaveRule(IRuleInfo rule)
        {
            // Any rule that is not an expression constraint rule is cast as a calculation rule.
            if (rule is IExpressionConstraintRuleInfo)
                ((IExpressionConstraintRuleInfo)rule).Expression = _editor.Expression.Trim();
            else
                ((IExpressionCalculationRuleInfo)rule).Expression = _editor.Expression.Trim();
        }

        public override bool ValidateRequiredInfoBeforeSave()
        {
            string expression = _editor.Expression.Trim();
            if (expression.Length == 0)
                return false;
            // Without an entity, references cannot be checked, so any non-empty text passes. With
            // an entity, "[Price]*[Qtty]" fails if no property is named "Qtty".
            return Entity == null || PropertyRef.Matches(expression).Cast<Match>().All(m => Entity[m.Groups[1].Value] != null);
        }
    }
}
