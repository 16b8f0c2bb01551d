/*
 * Callback signature that carries the kind of change and the rule info it applied to.
 */
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    public delegate void RuleEditorFormActSucceedEventHandler(RuleChangedType changedType, IRuleInfo actedObject);
}
