/*
 * Delegate that reports a rule change: its RuleChangedType and the affected rule info.
 */
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.EntityRule
{
    public delegate void IPersistentRuleChangedEventHandler(RuleChangedType changedType, IRuleInfo changedObject);
}
