/*
 * A dialog that hosts the shared base-settings and trigger-event panels above a rule-specific
 * editor control supplied by the subclass. Both constructors run the same order: store the
 * specific control, lay out the form, hand the shared panels to the base form, then load the
 * specific control from the entity or the rule. CreatRule and EditRule extend the base steps: they
 * let the base apply the shared settings first, then write the specific settings into the same
 * rule.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 规则编辑对话框: 基本设置、专有设置、触发事件三栏, 确定时保存规则.
    /// 以实体构造时添加新规则, 以规则构造时编辑该规则.
    /// </summary>
    public abstract class SpecificRuleDialog : RuleEditorBaseForm
    {
        private readonly RuleBaseSettingsCtrl _baseSettings = new RuleBaseSettingsCtrl { Dock = DockStyle.Top, Height = 122 };
        private readonly TriggerEventsCtrl _triggerEvents = new TriggerEventsCtrl { Dock = DockStyle.Top, Height = 150, ToolBarEnable = true, ToolBarVisible = true };
        private readonly StudioModelEditorBaseCtrl _specific;

        protected SpecificRuleDialog(IPersistentEntityInfo entity, StudioContext context, StudioModelEditorBaseCtrl specific, StudioCmdID cmdId, string propertyName, string title)
            : base(entity, context)
        {
            // _specific must be assigned before BuildLayout, which docks and adds it.
            _specific = specific;
            BuildLayout(title);
            InitCommonControls(entity, context, _baseSettings, _triggerEvents, cmdId, propertyName);
            // The context is set before ModelToEditor so the control has it while loading; the add
            // path loads from the entity, not from a rule.
            _specific.Context = context;
            _specific.ModelToEditor(_PersistentEntity);
        }

        protected SpecificRuleDialog(IRuleInfo rule, StudioContext context, StudioModelEditorBaseCtrl specific, string title)
            : base(rule, context)
        {
            _specific = specific;
            BuildLayout(title);
            InitCommonControls(rule, context, _baseSettings, _triggerEvents);
            _specific.Context = context;
            _specific.ModelToEditor(rule);
        }

        /// <summary>添加时新建的规则对象</summary>
        protected abstract IRuleInfo NewRule();

        private void BuildLayout(string title)
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var ok = new Button { Text = "确定", Location = new System.Drawing.Point(250, 8) };
            // Only Cancel carries a DialogResult. OK closes the form itself in btn_Save_Click, and
            // only after a successful save.
            var cancel = new Button { Text = "取消", Location = new System.Drawing.Point(331, 8), DialogResult = DialogResult.Cancel };
            ok.Click += btn_Save_Click;
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // Docking is resolved from the last-added control backwards. The buttons take the
            // bottom, base settings take the top, trigger events sit below them, and the specific
            // control, added first, fills what remains.
            _specific.Dock = DockStyle.Fill;
            Controls.Add(_specific);
            Controls.Add(_triggerEvents);
            Controls.Add(_baseSettings);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(430, 500);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            Text = title;
        }

        protected override bool EditRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl)
        {
            if (!base.EditRule(baseSettingCtrl, triggerEventsCtrl))
                return false;
            ((IControlRuleSpecificInfoSet)_specific).SetRuleInfo(_RuleEdit);
            return true;
        }

        protected override bool CreatRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl, ref IRuleInfo createdRule)
        {
            if (!base.CreatRule(baseSettingCtrl, triggerEventsCtrl, ref createdRule))
                return false;
            ((IControlRuleSpecificInfoSet)_specific).SetRuleInfo(createdRule);
            return true;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // A fresh rule object is built on every click and passed by reference, so SaveRule can
            // use or replace it. When SaveRule returns false the dialog stays open for correction.
            IRuleInfo createdRule = NewRule();
            if (SaveRule(_baseSettings, _triggerEvents, ref createdRule))
                Close();
        }
    }
}
