/*
 * Base for rule-specific settings: a two-column table to which subclasses append label and control
 * pairs with AddRow, plus a prompt row for constraint rules. ModelToUI accepts a rule when editing
 * or an entity when adding. It derives Entity from that model and then calls LoadRule. SetRuleInfo
 * copies the prompt onto the rule it is given and calls SaveRule, while validation is left to
 * subclasses.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 规则专有设置的编辑控件: 逐行的标签和输入控件, 约束规则另有提示信息.
    /// 添加规则时加载实体(规则为 null), 编辑时加载规则.
    /// </summary>
    public abstract class RuleSettingCtrl : StudioModelEditorBaseCtrl, IControlRuleSpecificInfoSet
    {
        private readonly TableLayoutPanel _table;
        private readonly MultiLanguageEditorCtrl _prompt;

        protected RuleSettingCtrl(bool hasPrompt)
        {
            _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Controls.Add(_table);
            Size = new System.Drawing.Size(410, 133);
            // The prompt row is added in the base constructor, so it always sits above the rows
            // that subclass constructors add.
            if (hasPrompt)
                _prompt = AddRow("提示信息:", new MultiLanguageEditorCtrl());
        }

        /// <summary>规则所属(或将属于)的实体</summary>
        protected IPersistentEntityInfo Entity { get; private set; }

        protected T AddRow<T>(string label, T control) where T : Control
        {
            // With two columns, cells fill in order, so each label lands in column 0 and its
            // control in column 1 of the same row.
            _table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Dock = DockStyle.Fill;
            _table.Controls.Add(control);
            return control;
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            var rule = editorModel as IRuleInfo;
            Entity = rule != null ? rule.GetEntityOfRule() : editorModel as IPersistentEntityInfo;
            if (_prompt != null)
            {
                var constraint = rule as IConstraintRuleInfo;
                // A constraint rule without a prompt gets an empty one, so the editor binds to the
                // rule's own field and edits go straight into it.
                if (constraint != null && constraint.Prompt == null)
                    constraint.Prompt = new MultilingualField();
                // When adding, a detached field is bound instead, and SetRuleInfo later copies it
                // onto the new rule.
                _prompt.BindingField = constraint != null ? constraint.Prompt : new MultilingualField();
            }
            LoadRule(rule);
        }

        /// <summary>显示规则的设置; 添加规则时 rule 为 null</summary>
        protected abstract void LoadRule(IRuleInfo rule);

        /// <summary>把界面上的设置写入规则</summary>
        protected abstract void SaveRule(IRuleInfo rule);

        public void SetRuleInfo(IRuleInfo rule)
        {
            // A null rule is ignored.
            if (rule == null)
                return;
            if (_prompt != null)
                ((IConstraintRuleInfo)rule).Prompt = _prompt.BindingField;
            SaveRule(rule);
        }

        public abstract bool ValidateRequiredInfoBeforeSave();
    }
}
