/*
 * Factory delegate that builds a rule editor form from a rule and a studio context; the entity and
 * property name are optional parameters with default values.
 */
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    public delegate RuleEditorBaseForm RuleEditorCreateHandler(IRuleInfo rule, StudioContext context, IPersistentEntityInfo entity = null, string propertyName = "");
}
