/*
 * Dialog for expression constraint rules. Both constructors pass an ExpressionRuleCtrl in
 * constraint mode, which adds a prompt row. The first constructor adds a rule to an entity,
 * optionally for a given property, using the add command id. The second edits an existing rule.
 * NewRule supplies an empty rule of this type.
 */
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common.ExpressionCalculation;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.ExpressionConstraintRule
{
    /// <summary>
    /// 表达式约束规则对话框: 表达式不成立时给出提示
    /// </summary>
    public class ExpressionConstraintRuleDialog : SpecificRuleDialog
    {
        private const string Title = "表达式约束规则";

        public ExpressionConstraintRuleDialog(IPersistentEntityInfo entity, StudioContext context, string propertyName = "")
            : base(entity, context, new ExpressionRuleCtrl(true), AddExpressionConstraintRuleCmd.CmdId, propertyName, Title)
        {
            Name = "ExpressionConstraintRuleDialog";
        }

        public ExpressionConstraintRuleDialog(IRuleInfo rule, StudioContext context)
            : base(rule, context, new ExpressionRuleCtrl(true), Title)
        {
            Name = "ExpressionConstraintRuleDialog";
        }

        protected override IRuleInfo NewRule()
        {
            return new ExpressionConstraintRuleInfo();
        }
    }
}
