/*
 * Dialog that creates or edits a custom rule by combining base settings, trigger events, a
 * type-name control and the argument grid. The entity constructor is for creating a rule and the
 * rule constructor for editing one. Each sets the two custom controls' Context and loads them from
 * its model. Save hands a new CustomRuleInfo to the base SaveRule. The CreatRule and EditRule
 * overrides let both custom controls write their parts into the rule only after the base step
 * succeeds.
 */
using System;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;


namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

    public class CustomRuleDialog : RuleEditorBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Panel pnl_SpecificSetting;
        private TriggerEventsCtrl triggerEventsCtrl1;
        private System.Windows.Forms.Panel pnl_BaseSetting;
        private RuleBaseSettingsCtrl ruleBaseSettingsCtrl1;
        private System.Windows.Forms.Panel pnl_TriggerEvents;
        private System.Windows.Forms.Panel pbl_FormActions;
        private System.Windows.Forms.Panel pnl_TypeName;
        private CustomRuleArgumentsCtrl customRuleArgumentsCtrl1;
        private CustomRuleTypeNameCtrl customRuleTypeNameCtrl1;

        public CustomRuleDialog(
            VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo entity,
            VALRELIO.Studio.Common.Context.StudioContext context,
            string propertyName = "")
            : base(entity, context)
        {
            InitializeComponent();
            // Passes AddCustomRuleCmd.CmdId and the optional property name to the shared setup of
            // base settings and trigger events.
            this.InitCommonControls(entity, context, ruleBaseSettingsCtrl1, triggerEventsCtrl1, AddCustomRuleCmd.CmdId, propertyName);
            
            this.customRuleArgumentsCtrl1.Context = context;
            // The controls receive the base's `_PersistentEntity`, not a rule, so the argument
            // grid starts empty on a detached collection.
            customRuleArgumentsCtrl1.ModelToEditor(this._PersistentEntity);
            customRuleTypeNameCtrl1.Context = context;
            customRuleTypeNameCtrl1.ModelToEditor(this._PersistentEntity);
        }

        public CustomRuleDialog(
            VALRELIO.Runtime.Metadata.Model.Entity.Rules.IRuleInfo rule,
            VALRELIO.Studio.Common.Context.StudioContext context)
            : base(rule, context)
        {
            InitializeComponent();
            this.InitCommonControls(rule, context, ruleBaseSettingsCtrl1, triggerEventsCtrl1);

            this.customRuleArgumentsCtrl1.Context = context;
            // Given the rule itself, the argument grid edits that rule's Arguments collection
            // directly.
            customRuleArgumentsCtrl1.ModelToEditor(rule);
            customRuleTypeNameCtrl1.Context = context;
            customRuleTypeNameCtrl1.ModelToEditor(rule);
        }

        protected override bool EditRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl)
        {
            // If the base edit fails, the custom controls write nothing.
            if (!base.EditRule(baseSettingCtrl, triggerEventsCtrl))
                return false;

            // The arguments control copies only when its model is an entity. For a dialog opened
            // on a rule, this call changes nothing, because the edits already went into the rule.
            this.customRuleArgumentsCtrl1.SetRuleInfo(this._RuleEdit);
            this.customRuleTypeNameCtrl1.SetRuleInfo(this._RuleEdit);
            return true;
        }

        protected override bool CreatRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl, ref IRuleInfo createdRule)
        {
            // createdRule is the rule produced by the base through ref, and the custom controls
            // fill in their parts on that object.
            if (!base.CreatRule(baseSettingCtrl, triggerEventsCtrl, ref createdRule))
                return false;

            this.customRuleArgumentsCtrl1.SetRuleInfo(createdRule);
            this.customRuleTypeNameCtrl1.SetRuleInfo(createdRule);
            return true;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            IRuleInfo rule = new CustomRuleInfo() as IRuleInfo;
            // The rule is passed by ref so the base may replace it. The dialog closes only when
            // saving succeeds and stays open otherwise.
            if (this.SaveRule(ruleBaseSettingsCtrl1, triggerEventsCtrl1, ref rule))
            {
                this.Close();
            }            
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing the controls' values to any rule.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.pnl_SpecificSetting = new System.Windows.Forms.Panel();
            this.customRuleArgumentsCtrl1 = new CustomRuleArgumentsCtrl();
            this.pnl_BaseSetting = new System.Windows.Forms.Panel();
            this.ruleBaseSettingsCtrl1 = new RuleBaseSettingsCtrl();
            this.pnl_TriggerEvents = new System.Windows.Forms.Panel();
            this.triggerEventsCtrl1 = new TriggerEventsCtrl();
            this.pbl_FormActions = new System.Windows.Forms.Panel();
            this.pnl_TypeName = new System.Windows.Forms.Panel();
            this.customRuleTypeNameCtrl1 = new CustomRuleTypeNameCtrl();
            this.pnl_SpecificSetting.SuspendLayout();
            this.pnl_BaseSetting.SuspendLayout();
            this.pnl_TriggerEvents.SuspendLayout();
            this.pbl_FormActions.SuspendLayout();
            this.pnl_TypeName.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(254, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 36;
            this.btn_Save.Text = "确定";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(335, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 37;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // pnl_SpecificSetting
            // 
            this.pnl_SpecificSetting.Controls.Add(this.customRuleArgumentsCtrl1);
            this.pnl_SpecificSetting.Location = new System.Drawing.Point(38, 238);
            this.pnl_SpecificSetting.Name = "pnl_SpecificSetting";
            this.pnl_SpecificSetting.Size = new System.Drawing.Size(410, 152);
            this.pnl_SpecificSetting.TabIndex = 48;
            // 
            // customRuleArgumentsCtrl1
            // 
            this.customRuleArgumentsCtrl1.Context = null;
            this.customRuleArgumentsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customRuleArgumentsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.customRuleArgumentsCtrl1.IsReadOnlyMode = false;
            this.customRuleArgumentsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.customRuleArgumentsCtrl1.Name = "customRuleArgumentsCtrl1";
            this.customRuleArgumentsCtrl1.Size = new System.Drawing.Size(410, 152);
            this.customRuleArgumentsCtrl1.TabIndex = 0;
            // 
            // pnl_BaseSetting
            // 
            this.pnl_BaseSetting.Controls.Add(this.ruleBaseSettingsCtrl1);
            this.pnl_BaseSetting.Location = new System.Drawing.Point(38, 12);
            this.pnl_BaseSetting.Name = "pnl_BaseSetting";
            this.pnl_BaseSetting.Size = new System.Drawing.Size(410, 122);
            this.pnl_BaseSetting.TabIndex = 49;
            // 
            // ruleBaseSettingsCtrl1
            // 
            this.ruleBaseSettingsCtrl1.Context = null;
            this.ruleBaseSettingsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleBaseSettingsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ruleBaseSettingsCtrl1.IsEditMode = false;
            this.ruleBaseSettingsCtrl1.IsReadOnlyMode = false;
            this.ruleBaseSettingsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.ruleBaseSettingsCtrl1.Name = "ruleBaseSettingsCtrl1";
            this.ruleBaseSettingsCtrl1.PropertyName = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddToolBarItem;
            this.ruleBaseSettingsCtrl1.Size = new System.Drawing.Size(410, 122);
            this.ruleBaseSettingsCtrl1.SpecifiedRuleCmdId = null;
            this.ruleBaseSettingsCtrl1.TabIndex = 35;
            // 
            // pnl_TriggerEvents
            // 
            this.pnl_TriggerEvents.Controls.Add(this.triggerEventsCtrl1);
            this.pnl_TriggerEvents.Location = new System.Drawing.Point(38, 396);
            this.pnl_TriggerEvents.Name = "pnl_TriggerEvents";
            this.pnl_TriggerEvents.Size = new System.Drawing.Size(410, 152);
            this.pnl_TriggerEvents.TabIndex = 50;
            // 
            // triggerEventsCtrl1
            // 
            this.triggerEventsCtrl1.Context = null;
            this.triggerEventsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.triggerEventsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.triggerEventsCtrl1.IsReadOnlyMode = false;
            this.triggerEventsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.triggerEventsCtrl1.Name = "triggerEventsCtrl1";
            this.triggerEventsCtrl1.PersistentEntity = null;
            this.triggerEventsCtrl1.Size = new System.Drawing.Size(410, 152);
            this.triggerEventsCtrl1.TabIndex = 34;
            this.triggerEventsCtrl1.ToolBarEnable = true;
            this.triggerEventsCtrl1.ToolBarVisible = true;
            this.triggerEventsCtrl1.TriggerEvents = null;
            // 
            // pbl_FormActions
            // 
            this.pbl_FormActions.Controls.Add(this.btn_Save);
            this.pbl_FormActions.Controls.Add(this.btn_Cancel);
            this.pbl_FormActions.Location = new System.Drawing.Point(38, 548);
            this.pbl_FormActions.Name = "pbl_FormActions";
            this.pbl_FormActions.Size = new System.Drawing.Size(410, 41);
            this.pbl_FormActions.TabIndex = 51;
            // 
            // pnl_TypeName
            // 
            this.pnl_TypeName.Controls.Add(this.customRuleTypeNameCtrl1);
            this.pnl_TypeName.Location = new System.Drawing.Point(38, 140);
            this.pnl_TypeName.Name = "pnl_TypeName";
            this.pnl_TypeName.Size = new System.Drawing.Size(410, 92);
            this.pnl_TypeName.TabIndex = 52;
            // 
            // customRuleTypeNameCtrl1
            // 
            this.customRuleTypeNameCtrl1.Context = null;
            this.customRuleTypeNameCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customRuleTypeNameCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.customRuleTypeNameCtrl1.IsReadOnlyMode = false;
            this.customRuleTypeNameCtrl1.Location = new System.Drawing.Point(0, 0);
            this.customRuleTypeNameCtrl1.Name = "customRuleTypeNameCtrl1";
            this.customRuleTypeNameCtrl1.Size = new System.Drawing.Size(410, 92);
            this.customRuleTypeNameCtrl1.TabIndex = 0;
            // 
            // CustomRuleDialog
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(486, 589);
            this.Controls.Add(this.pnl_TypeName);
            this.Controls.Add(this.pnl_SpecificSetting);
            this.Controls.Add(this.pnl_BaseSetting);
            this.Controls.Add(this.pnl_TriggerEvents);
            this.Controls.Add(this.pbl_FormActions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomRuleDialog";
            this.ShowIcon = false;
            this.Text = "自定义规则";
            this.pnl_SpecificSetting.ResumeLayout(false);
            this.pnl_BaseSetting.ResumeLayout(false);
            this.pnl_TriggerEvents.ResumeLayout(false);
            this.pbl_FormActions.ResumeLayout(false);
            this.pnl_TypeName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
