/*
 * Edits the error prompt of a unique rule through a multilingual editor. ModelToUI takes either a
 * unique rule or a persistent entity and binds a field to the editor. SetRuleInfo later writes the
 * editor's bound field back into the rule's Prompt, and save validation always passes.
 */
#region Using Directives

using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Common.Utils;

#endregion

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.UniqueRule
{
    public partial class UniqueRulePromtCtrl : StudioModelEditorBaseCtrl, IControlRuleSpecificInfoSet
    {
        /// <summary>
        /// Owning entity, taken either from the model itself or from the rule through
        /// EntityRuleHelper.
        /// </summary>
        private IPersistentEntityInfo _Persistent = null;

        public UniqueRulePromtCtrl()
        {
            InitializeComponent();
        }

        public bool ValidateRequiredInfoBeforeSave()
        {
            return true;
        }

        /// <summary>
        /// A null rule is ignored. Otherwise the rule's Prompt becomes the editor's current
        /// BindingField object, whether that field came from the rule or was created new for an
        /// entity.
        /// </summary>
        public void SetRuleInfo(IRuleInfo rule)
        {
            if (rule == null)
            {
                return;
            }

            ((IConstraintRuleInfo)((IUniqueRuleInfo)rule)).Prompt = mLan_Prompt.BindingField;
        }

        protected override void ModelToUI(object editorModel)
        {
            IUniqueRuleInfo rule = editorModel as IUniqueRuleInfo;
            if (rule == null)
            {
                IPersistentEntityInfo persistent = editorModel as IPersistentEntityInfo;
                if (persistent == null)
                {
                    return;
                }

                // For an entity model, a blank field is bound only when a Context is set, and any
                // exception from the binding is swallowed.
                try
                {
                    if(this.Context != null)
                    {
                        this.mLan_Prompt.BindingField = new MultilingualField();
                    }
                }
                catch{}
                _Persistent = persistent;
                return;
            }

            _Persistent = EntityRuleHelper.GetEntityOfRule(rule);
            // A missing prompt is created on the rule first, so the editor is bound to the rule's
            // own field object rather than to null.
            if (((IConstraintRuleInfo)rule).Prompt == null)
            {
                ((IConstraintRuleInfo)rule).Prompt = new MultilingualField();
            }
            this.mLan_Prompt.BindingField = ((IConstraintRuleInfo)rule).Prompt;
        }
    }
}
