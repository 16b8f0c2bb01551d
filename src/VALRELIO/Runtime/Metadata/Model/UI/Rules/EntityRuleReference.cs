/*
 * Wraps an entity rule as a read-only page rule: the constructor copies the name, description,
 * property and enabled flag once, then marks the result as a reference.
 */
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Runtime.Metadata.Model.UI.Rules
{
    /// <summary>
    /// 页面引用的实体规则(只读): 名称、说明、属性和启用状态取自实体规则
    /// </summary>
    public class EntityRuleReference : DataRuleInfo
    {
        private readonly IRuleInfo _rule;

        public EntityRuleReference(IRuleInfo rule)
        {
            _rule = rule;
            Name = rule.Name;
            Description.Assign(rule.Description);
            PropertyName = rule.PropertyName;
            Enabled = rule.Enable;
            IsRef = true;
        }

        public override string RuleTypeName
        {
            get { return "实体规则"; }
        }

        /// <summary>
        /// The text comes from the wrapped entity rule, not from the fields copied in the
        /// constructor.
        /// </summary>
        public override string ToString()
        {
            return _rule.ToString();
        }
    }
}
