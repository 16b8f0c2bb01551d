/*
 * Provides the dialog for creating or editing a uniqueness rule, combining shared base settings, a
 * prompt control, a list of united unique properties and trigger events. Both constructors give
 * Context to each specific control and load them, from the entity for a new rule or from the rule
 * when editing. ValidateRequiredInfoBeforeSave runs the base checks and then rejects a united
 * property list that repeats the rule's own property, marking panel2 with an error icon. Save
 * passes a fresh UniqueRuleInfo to SaveRule, and the CreatRule and EditRule overrides copy both
 * specific controls into the rule after the base steps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.UniqueRule;
//***************************************************************************
//*  描述: 唯一规则实现界面
//***************************************************************************
namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    /// <summary>
    /// 唯一规则编辑界面
    /// </summary>
    public class UniqueRuleDialog : RuleEditorBaseForm
    {
        /// <summary>
        /// 新建一个唯一规则
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        /// <param name="propertyName"></param>
        public UniqueRuleDialog(IPersistentEntityInfo entity, VALRELIO.Studio.Common.Context.StudioContext context,string propertyName="")
            : base(entity, context)
        {
            InitializeComponent();
            InitCommonControls(entity, context, ruleBaseSettingsCtrl1, triggerEventsCtrl1, AddUniqueRuleCmd.CmdId, propertyName);
            unitedUniquePropertiesCtrl1.Context = context;
            // Both specific controls load from the base form's _PersistentEntity field and need
            // Context set first, because the designer leaves it null.
            unitedUniquePropertiesCtrl1.ModelToEditor(_PersistentEntity);

            uniqueRulePromtCtrl1.Context = context;
            uniqueRulePromtCtrl1.ModelToEditor(_PersistentEntity);
        }

        /// <summary>
        /// 修改一个唯一规则模型
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="context"></param>
        public UniqueRuleDialog(IRuleInfo rule, VALRELIO.Studio.Common.Context.StudioContext context)
            : base(rule, context)
        {
            InitializeComponent();
            InitCommonControls(rule, context, ruleBaseSettingsCtrl1, triggerEventsCtrl1);
            // The rule's own property is added to FilterProperties once, before the control loads
            // the rule. The Contains check keeps repeated construction from adding duplicates. The
            // new-rule constructor does not do this.
            if (!unitedUniquePropertiesCtrl1.FilterProperties.Contains(rule.PropertyName))
            {
                unitedUniquePropertiesCtrl1.FilterProperties.Add(rule.PropertyName);
            }
            unitedUniquePropertiesCtrl1.Context = context;
            unitedUniquePropertiesCtrl1.ModelToEditor(rule);

            uniqueRulePromtCtrl1.Context = context;
            uniqueRulePromtCtrl1.ModelToEditor(rule);
        }

        /// <summary>
        /// 编辑时规则
        /// </summary>
        /// <param name="baseSettingCtrl"></param>
        /// <param name="triggerEventsCtrl"></param>
        /// <returns></returns>
        protected override bool EditRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl)
        {
            if (!base.EditRule(baseSettingCtrl, triggerEventsCtrl))
            {
                return false;
            }
            // Both controls write into the same rule, and only after the base step succeeds.
            unitedUniquePropertiesCtrl1.SetRuleInfo(_RuleEdit);
            uniqueRulePromtCtrl1.SetRuleInfo(_RuleEdit);
            return true;
        }

        /// <summary>
        /// 创建时规则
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
            // Settings go onto the instance that the base step left in createdRule.
            unitedUniquePropertiesCtrl1.SetRuleInfo(createdRule);
            uniqueRulePromtCtrl1.SetRuleInfo(createdRule);
            return true;
        }

        /// <summary>
        /// 保存规则前,验证提交的数据
        /// </summary>
        /// <returns></returns>
        public override bool ValidateRequiredInfoBeforeSave()
        {
            // Any earlier error mark is cleared first, so a stale message does not remain when
            // base validation fails.
            errorProvider1.SetError(panel2, string.Empty);

            bool validateFlg = base.ValidateRequiredInfoBeforeSave();
            if (!validateFlg)
                return false;
            // The rule's property name comes from the base-settings control through
            // EntityRuleHelper. A blank result is reported in a message box rather than on panel2.
            string ruleProperty = EntityRuleHelper.GetPropertyName(ruleBaseSettingsCtrl1.PropertyName);
            var props = unitedUniquePropertiesCtrl1.UnitedProperties;
            if (string.IsNullOrWhiteSpace(ruleProperty))
            {
                UIUtils.ShowError("规则属性不能为空");
                return false;
            }
            // With no united properties there is nothing to conflict with, so the rule passes. The
            // blank-name check above still runs first.
            if (props==null || props.Count==0)
                return true;

            // Null entries are skipped. The comparison uses ==, so it is ordinal and
            // case-sensitive. Example: with rule property "Code" and united properties {Name,
            // Code}, the loop finds Code, stops and returns false; "code" would not match.
            foreach (PropertyOrEventDisplayInfo info in props)
            {
                if (info!=null && info.PropertyOrEventName==ruleProperty)
                {
                    validateFlg = false;
                    break;
                }
            }
            if (!validateFlg)
            {
                // The message is attached to panel2, which hosts the united properties list, so
                // the icon appears beside the offending list.
                errorProvider1.SetError(panel2, string.Format("联合唯一属性中不能包含规则属性{0}！", ruleProperty));
            }
            else
            {
                errorProvider1.SetError(panel2, string.Empty);
            }
            return validateFlg;
        }

        /// <summary>
        /// 点击保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // A new UniqueRuleInfo is passed by ref, and the dialog closes only after a successful
            // save.
            IRuleInfo createdRule = new UniqueRuleInfo();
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
            // Cancel also has DialogResult.Cancel and is the form's CancelButton.
            Close();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Here components is created in InitializeComponent and owns errorProvider1, so
            // disposing it also releases the error provider.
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
            this.components = new System.ComponentModel.Container();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.unitedUniquePropertiesCtrl1 = new UnitedUniquePropertiesCtrl();
            this.ruleBaseSettingsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl();
            this.triggerEventsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl();
            this.uniqueRulePromtCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.UniqueRule.UniqueRulePromtCtrl();
            this.pnl_BaseSetting = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pbl_FormActions = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnl_BaseSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pbl_FormActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(333, 15);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 29;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(252, 15);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 28;
            this.btn_Save.Text = "确定";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // unitedUniquePropertiesCtrl1
            // 
            this.unitedUniquePropertiesCtrl1.Context = null;
            this.unitedUniquePropertiesCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitedUniquePropertiesCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.unitedUniquePropertiesCtrl1.IsReadOnlyMode = false;
            this.unitedUniquePropertiesCtrl1.Location = new System.Drawing.Point(0, 0);
            this.unitedUniquePropertiesCtrl1.Name = "unitedUniquePropertiesCtrl1";
            this.unitedUniquePropertiesCtrl1.Size = new System.Drawing.Size(410, 131);
            this.unitedUniquePropertiesCtrl1.TabIndex = 30;
            this.unitedUniquePropertiesCtrl1.ToolBarEnable = true;
            this.unitedUniquePropertiesCtrl1.ToolBarVisible = true;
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
            this.ruleBaseSettingsCtrl1.TabIndex = 1;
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
            this.triggerEventsCtrl1.Size = new System.Drawing.Size(410, 131);
            this.triggerEventsCtrl1.TabIndex = 0;
            this.triggerEventsCtrl1.ToolBarEnable = true;
            this.triggerEventsCtrl1.ToolBarVisible = true;
            this.triggerEventsCtrl1.TriggerEvents = null;
            // 
            // uniqueRulePromtCtrl1
            // 
            this.uniqueRulePromtCtrl1.Context = null;
            this.uniqueRulePromtCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uniqueRulePromtCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.uniqueRulePromtCtrl1.IsReadOnlyMode = false;
            this.uniqueRulePromtCtrl1.Location = new System.Drawing.Point(0, 0);
            this.uniqueRulePromtCtrl1.Name = "uniqueRulePromtCtrl1";
            this.uniqueRulePromtCtrl1.Size = new System.Drawing.Size(410, 66);
            this.uniqueRulePromtCtrl1.TabIndex = 31;
            // 
            // pnl_BaseSetting
            // 
            this.pnl_BaseSetting.Controls.Add(this.ruleBaseSettingsCtrl1);
            this.pnl_BaseSetting.Location = new System.Drawing.Point(37, 7);
            this.pnl_BaseSetting.Name = "pnl_BaseSetting";
            this.pnl_BaseSetting.Size = new System.Drawing.Size(410, 122);
            this.pnl_BaseSetting.TabIndex = 46;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uniqueRulePromtCtrl1);
            this.panel1.Location = new System.Drawing.Point(37, 135);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 66);
            this.panel1.TabIndex = 47;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.unitedUniquePropertiesCtrl1);
            this.panel2.Location = new System.Drawing.Point(37, 207);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(410, 131);
            this.panel2.TabIndex = 48;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.triggerEventsCtrl1);
            this.panel3.Location = new System.Drawing.Point(37, 344);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(410, 131);
            this.panel3.TabIndex = 49;
            // 
            // pbl_FormActions
            // 
            this.pbl_FormActions.Controls.Add(this.btn_Save);
            this.pbl_FormActions.Controls.Add(this.btn_Cancel);
            this.pbl_FormActions.Location = new System.Drawing.Point(37, 481);
            this.pbl_FormActions.Name = "pbl_FormActions";
            this.pbl_FormActions.Size = new System.Drawing.Size(410, 41);
            this.pbl_FormActions.TabIndex = 50;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // UniqueRuleDialog
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(493, 538);
            this.Controls.Add(this.pbl_FormActions);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_BaseSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UniqueRuleDialog";
            this.ShowIcon = false;
            this.Text = "唯一性规则";
            this.pnl_BaseSetting.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pbl_FormActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl triggerEventsCtrl1;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl ruleBaseSettingsCtrl1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private UnitedUniquePropertiesCtrl unitedUniquePropertiesCtrl1;
        private VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.UniqueRule.UniqueRulePromtCtrl uniqueRulePromtCtrl1;
        private System.Windows.Forms.Panel pnl_BaseSetting;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Also serves as the error provider's target for the united-properties conflict message.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pbl_FormActions;
        /// <summary>
        /// Set to NeverBlink, so the error icon stays still while the error text is set.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;

    }
}
