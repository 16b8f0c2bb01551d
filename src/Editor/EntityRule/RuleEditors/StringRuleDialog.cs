/*
 * Provides the dialog for creating or editing a string matching rule, stacking the shared
 * base-settings control, the string-specific StringRuleCtrl and the trigger-events control above
 * the OK and Cancel buttons. One constructor prepares a new rule for an entity and the other loads
 * an existing rule. On save the dialog hands a fresh StringRuleInfo to the base form's SaveRule.
 * Its CreatRule and EditRule overrides let the base steps run first and then copy the string
 * settings into the rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
//***************************************************************************
//*  描述: 字符串匹配约束规则实现界面
//***************************************************************************
namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 字符串规则匹配窗体
    /// </summary>
    public class StringRuleDialog : RuleEditorBaseForm
    {

        /// <summary>
        /// 新建一个字符串规则
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        /// <param name="propertyName"></param>
        public StringRuleDialog(IPersistentEntityInfo entity, VALRELIO.Studio.Common.Context.StudioContext context,string propertyName="")
            : base(entity,  context)
        {
            InitializeComponent();
            // New-rule path: passes the add-string-rule command id and the optional property name,
            // which the edit constructor does not pass.
            InitCommonControls(entity, context, ruleBaseSettingsCtrl1, triggerEventsCtrl1,
                AddStringRuleCmd.CmdId, propertyName);
            // The designer leaves Context null, so it must be assigned here before the control is
            // used.
            this.stringRuleCtrl1.Context = context;
            // Loads from the base form's _PersistentEntity field, not from the entity argument.
            stringRuleCtrl1.ModelToEditor(_PersistentEntity);
        }

        /// <summary>
        /// 修改一个字符串规则模型
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="context"></param>
        public StringRuleDialog(IRuleInfo rule, VALRELIO.Studio.Common.Context.StudioContext context)
            : base(rule, context)
        {
            InitializeComponent();
            InitCommonControls(rule, context, ruleBaseSettingsCtrl1, triggerEventsCtrl1);
            stringRuleCtrl1.Context = context;
            // The existing rule, not the entity, is loaded into the string control.
            stringRuleCtrl1.ModelToEditor(rule);
        }
        /// <summary>
        /// 编辑规则
        /// </summary>
        /// <param name="baseSettingCtrl"></param>
        /// <param name="triggerEventsCtrl"></param>
        /// <returns></returns>
        protected override bool EditRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl)
        {
            // String settings are written only after the base settings and trigger events have
            // been applied. A false result from the base stops here and leaves the rule without
            // string settings.
            if (!base.EditRule(baseSettingCtrl, triggerEventsCtrl))
            {
                return false;
            }
            stringRuleCtrl1.SetRuleInfo(_RuleEdit);
            return true;
        }
        /// <summary>
        /// 生成规则
        /// </summary>
        /// <param name="baseSettingCtrl"></param>
        /// <param name="triggerEventsCtrl"></param>
        /// <param name="createdRule"></param>
        /// <returns></returns>
        protected override bool CreatRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl, ref IRuleInfo createdRule)
        {
            if (!base.CreatRule(baseSettingCtrl, triggerEventsCtrl, ref createdRule))
            {
                return false;
            }
            // createdRule is the object the base step left in the ref argument, so the string
            // settings land on whatever instance it returned.
            stringRuleCtrl1.SetRuleInfo(createdRule);
            return true;
        }
        /// <summary>
        /// 点击保存规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // A new StringRuleInfo is passed by ref as the rule to fill. The form closes only when
            // SaveRule returns true, so a failed save keeps the user's input on screen.
            IRuleInfo createdRule = new StringRuleInfo();
            if (SaveRule(ruleBaseSettingsCtrl1, triggerEventsCtrl1, ref createdRule))
            {
                Close();
            }
        }
        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel also has DialogResult.Cancel and is the form's CancelButton, so Esc ends up
            // here too.
            Close();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面代码初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.triggerEventsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl();
            this.pnl_BaseSetting = new System.Windows.Forms.Panel();
            this.ruleBaseSettingsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl();
            this.pnl_TriggerEvents = new System.Windows.Forms.Panel();
            this.pnl_SpecificSetting = new System.Windows.Forms.Panel();
            this.stringRuleCtrl1 = new StringRuleCtrl();
            this.btn_Save = new System.Windows.Forms.Button();
            this.pbl_FormActions = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.pnl_BaseSetting.SuspendLayout();
            this.pnl_TriggerEvents.SuspendLayout();
            this.pnl_SpecificSetting.SuspendLayout();
            this.pbl_FormActions.SuspendLayout();
            this.SuspendLayout();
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
            this.triggerEventsCtrl1.Size = new System.Drawing.Size(410, 168);
            this.triggerEventsCtrl1.TabIndex = 34;
            this.triggerEventsCtrl1.ToolBarEnable = true;
            this.triggerEventsCtrl1.ToolBarVisible = true;
            this.triggerEventsCtrl1.TriggerEvents = null;
            // 
            // pnl_BaseSetting
            // 
            this.pnl_BaseSetting.Controls.Add(this.ruleBaseSettingsCtrl1);
            this.pnl_BaseSetting.Location = new System.Drawing.Point(39, 11);
            this.pnl_BaseSetting.Name = "pnl_BaseSetting";
            this.pnl_BaseSetting.Size = new System.Drawing.Size(410, 122);
            this.pnl_BaseSetting.TabIndex = 45;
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
            this.pnl_TriggerEvents.Location = new System.Drawing.Point(39, 278);
            this.pnl_TriggerEvents.Name = "pnl_TriggerEvents";
            this.pnl_TriggerEvents.Size = new System.Drawing.Size(410, 168);
            this.pnl_TriggerEvents.TabIndex = 46;
            // 
            // pnl_SpecificSetting
            // 
            this.pnl_SpecificSetting.Controls.Add(this.stringRuleCtrl1);
            this.pnl_SpecificSetting.Location = new System.Drawing.Point(39, 139);
            this.pnl_SpecificSetting.Name = "pnl_SpecificSetting";
            this.pnl_SpecificSetting.Size = new System.Drawing.Size(410, 133);
            this.pnl_SpecificSetting.TabIndex = 44;
            // 
            // stringRuleCtrl1
            // 
            this.stringRuleCtrl1.Context = null;
            this.stringRuleCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringRuleCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.stringRuleCtrl1.IsReadOnlyMode = false;
            this.stringRuleCtrl1.Location = new System.Drawing.Point(0, 0);
            this.stringRuleCtrl1.Name = "stringRuleCtrl1";
            this.stringRuleCtrl1.Size = new System.Drawing.Size(410, 133);
            this.stringRuleCtrl1.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(254, 14);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 36;
            this.btn_Save.Text = "确定";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // pbl_FormActions
            // 
            this.pbl_FormActions.Controls.Add(this.btn_Save);
            this.pbl_FormActions.Controls.Add(this.btn_Cancel);
            this.pbl_FormActions.Location = new System.Drawing.Point(39, 452);
            this.pbl_FormActions.Name = "pbl_FormActions";
            this.pbl_FormActions.Size = new System.Drawing.Size(410, 41);
            this.pbl_FormActions.TabIndex = 47;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(335, 14);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 37;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // StringRuleDialog
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(493, 506);
            this.Controls.Add(this.pnl_BaseSetting);
            this.Controls.Add(this.pnl_TriggerEvents);
            this.Controls.Add(this.pnl_SpecificSetting);
            this.Controls.Add(this.pbl_FormActions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StringRuleDialog";
            this.ShowIcon = false;
            this.Text = "字符串匹配规则";
            this.pnl_BaseSetting.ResumeLayout(false);
            this.pnl_TriggerEvents.ResumeLayout(false);
            this.pnl_SpecificSetting.ResumeLayout(false);
            this.pbl_FormActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl triggerEventsCtrl1;
        private System.Windows.Forms.Panel pnl_BaseSetting;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl ruleBaseSettingsCtrl1;
        private System.Windows.Forms.Panel pnl_TriggerEvents;
        private System.Windows.Forms.Panel pnl_SpecificSetting;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Panel pbl_FormActions;
        private System.Windows.Forms.Button btn_Cancel;
        /// <summary>
        /// Hosted in pnl_SpecificSetting, which sits between the base-settings panel and the
        /// trigger-events panel.
        /// </summary>
        private StringRuleCtrl stringRuleCtrl1;

    }
}
