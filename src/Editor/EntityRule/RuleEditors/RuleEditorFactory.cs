/*
 * Picks and builds the dialog for editing one entity rule, based on which rule interface the given
 * rule implements. The two public entry points differ only in the entity and property name they
 * pass down. The edit entry passes no entity, so the dialog is built from the existing rule. The
 * add entry passes an entity and property name, so the dialog is built for a new rule on that
 * entity and only the rule's type matters. CreateEditorByIRuleType maps the rule type to one of
 * the Create*Dialog methods through a RuleEditorCreateHandler delegate and calls it once.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Context;
#endregion

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 规则编辑器工厂类
    /// </summary>
    public class RuleEditorFactory
    {
        /// <summary>
        /// 创建一个修改状态的规则编辑器
        /// </summary>
        /// <param name="rule">一个规则实例对象，可以通过这个对象所属的类型来确定需要显示的编辑器类型</param>
        /// <param name="context">框架上下文</param>
        /// <returns></returns>
        public static Common.RuleEditorBaseForm CreateEditStateRuleEditor(IRuleInfo rule, StudioContext context)
        {
            Common.RuleEditorBaseForm editor = null;
            // A null entity here is what selects the edit-mode constructor in every Create*Dialog
            // method below.
            editor = CreateEditorByIRuleType(rule, context, null, "");
            return editor;
        }

        /// <summary>
        /// 创建一个添加状态的规则编辑器
        /// </summary>
        /// <param name="rule">一个规则实例对象，可以通过这个对象所属的类型来确定需要显示的编辑器类型</param>
        /// <param name="context">框架上下文</param>
        /// <returns></returns>
        public static Common.RuleEditorBaseForm CreateAddStateRuleEditor(IRuleInfo rule, IPersistentEntityInfo entity, StudioContext context,string propertyName = "")
        {
            Common.RuleEditorBaseForm editor = null;
            // If entity is null, this call gives the same edit-mode dialog as
            // CreateEditStateRuleEditor, because the creators choose their constructor only by
            // whether entity is null.
            editor = CreateEditorByIRuleType(rule, context, entity, propertyName);
            return editor;
        }

        /// <summary>
        /// 通过传入的规则类型实例和上下文环境生成规则编辑器
        /// </summary>
        /// <param name="rule">规则类型实例</param>
        /// <param name="context">上下文环境</param>
        /// <param name="entity">实体，此参数决定对话框是通过add还是edit模式创建的，null表示edit模式(add的话该参数对对话框中的“相关实体”赋值)</param>
        /// <param name="propertyName">规则作用属性名称(只有通过add模式创建的对话框此参数才有值)</param>
        /// <returns></returns>
        private static Common.RuleEditorBaseForm CreateEditorByIRuleType(IRuleInfo rule, StudioContext context,IPersistentEntityInfo entity = null,string propertyName = "")
        {
            RuleEditorCreateHandler createHandler = null;
            // The checks run top to bottom and the first matching interface wins. If a rule type
            // implements more than one of these interfaces, reordering the branches changes which
            // dialog opens.
            if (rule is IAggregationRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateAggregationRuleDialog);
            }
            else if (rule is ICustomRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateCustomRuleDialog);
            }
            else if (rule is IDateTimeRangeRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateDateTimeRangeRuleDialog);
            }
            else if (rule is IExpressionCalculationRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateExpressionCalculationRuleDialog);
            }
            else if (rule is INumberRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateNumberRangeDialog);
            }
            else if (rule is IPropertyComparisionRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreatePropertyComparisionDialog);
            }
            else if (rule is IRegexRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateRegexRuleDialog);
            }
            else if (rule is IStringLengthRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateStringLengthRuleDialog);
            }
            else if (rule is IStringRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateStringRuleDialog);
            }
            else if (rule is IUniqueRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateUniqueRuleDialog);
            }
            else if (rule is IExpressionConstraintRuleInfo)
            {
                createHandler = new RuleEditorCreateHandler(CreateExpressionConstraintRuleDialog);
            }
            else
            {
                // Every rule that matches none of the interfaces ends here. A null rule also
                // matches nothing, and rule.ToString() then throws a NullReferenceException
                // instead of this message.
                throw new Exception(string.Format("未知的规则类型{0}",rule.ToString()));
            }

            if (createHandler == null)
            {
                return null;
            }

            // The chosen creator gets all four arguments. Its own null check on entity decides
            // between editing the passed rule and creating a rule for entity and propertyName.
            return createHandler(rule, context,entity,propertyName);
        }

        private static RuleEditors.ExpressionConstraintRule.ExpressionConstraintRuleDialog CreateExpressionConstraintRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            // Every creator below follows this same split. A null entity means edit mode, so the
            // dialog takes the existing rule. Otherwise it is add mode, and the dialog takes the
            // entity and propertyName while the rule argument is not passed on.
            if (entity == null)
            {
                return new ExpressionConstraintRule.ExpressionConstraintRuleDialog(rule, context);
            }
            else
            {
                // In add mode the rule instance only served to choose this dialog type in
                // CreateEditorByIRuleType; its contents do not reach the dialog.
                return new ExpressionConstraintRule.ExpressionConstraintRuleDialog(entity, context, propertyName);
            }
        }

        private static UniqueRuleDialog CreateUniqueRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new UniqueRuleDialog(rule, context);
            }
            else
            {
                return new UniqueRuleDialog(entity, context, propertyName);
            }
        }

        private static NumberRangeDialog CreateNumberRangeDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new NumberRangeDialog(rule, context);
            }
            else
            {
                return new NumberRangeDialog(entity, context, propertyName);
            }
        }

        /// <summary>
        /// Unlike the two creators above, this one and those after it are public, so callers can
        /// open a specific dialog directly and get the same entity-based choice of constructor.
        /// </summary>
        public static DateTimeRangeRuleDialog CreateDateTimeRangeRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new DateTimeRangeRuleDialog(rule, context);
            }
            else
            {
                return new DateTimeRangeRuleDialog(entity, context, propertyName);
            }
        }
        public static PropertyComparisionDialog CreatePropertyComparisionDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                // Edit mode: the dialog is handed the existing rule to show and change.
                return new PropertyComparisionDialog(rule, context);
            }
            else
            {
                return new PropertyComparisionDialog(entity, context, propertyName);
            }
        }
        public static StringRuleDialog CreateStringRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new StringRuleDialog(rule, context);
            }
            else
            {
                return new StringRuleDialog(entity, context, propertyName);
            }
        }
        /// <summary>
        /// The string-length branch leads here. This dialog works with StringLengthRuleCtrl, which
        /// fills an IStringLengthRuleInfo from its boxes.
        /// </summary>
        public static StringLengthRuleDialog CreateStringLengthRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new StringLengthRuleDialog(rule, context);
            }
            else
            {
                return new StringLengthRuleDialog(entity, context, propertyName);
            }
        }
        public static RegexRuleDialog CreateRegexRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new RegexRuleDialog(rule, context);
            }
            else
            {
                return new RegexRuleDialog(entity, context, propertyName);
            }
        }
        public static ExpressionCalculationRuleDialog CreateExpressionCalculationRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new ExpressionCalculationRuleDialog(rule, context);
            }
            else
            {
                return new ExpressionCalculationRuleDialog(entity, context, propertyName);
            }
        }
        public static CustomRuleDialog CreateCustomRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new CustomRuleDialog(rule, context);
            }
            else
            {
                return new CustomRuleDialog(entity, context, propertyName);
            }
        }
        /// <summary>
        /// Reached for IAggregationRuleInfo, the first check in CreateEditorByIRuleType, so an
        /// aggregation rule gets this dialog even if it also implements a later interface.
        /// </summary>
        public static AggregationRuleDialog CreateAggregationRuleDialog(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "")
        {
            if (entity == null)
            {
                return new AggregationRuleDialog(rule, context);
            }
            else
            {
                // Add mode: propertyName is the property the new rule will apply to, and may be
                // the empty default.
                return new AggregationRuleDialog(entity, context, propertyName);
            }
        }
    }
}
