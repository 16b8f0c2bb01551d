/*
 * Form for adding or editing a property comparison rule, combining shared base settings and
 * trigger events with PropertyComparisionCtrl for the rule-specific fields. The entity constructor
 * prepares an add and the rule constructor an edit; both wire the common controls through
 * InitCommonControls, give the specific control the context, then hand it the model. When the base
 * settings change, the specific control is rebound so the rule's own property is excluded. Saving
 * goes through base.SaveRule, and the EditRule and CreatRule overrides add the specific settings
 * only after their base step succeeds.
 */
using System;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{

    /// <summary>
    /// 属性比较规则编辑对话框
    /// </summary>
    public partial class PropertyComparisionDialog : RuleEditorBaseForm
    {
      

        /// <summary>
        /// 添加属性比较规则构造器
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="context"></param>
        /// <param name="propertyName"></param>
        public PropertyComparisionDialog(
            VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo entity, VALRELIO.Studio.Common.Context.StudioContext context, string propertyName = "")
            : base(entity, context)
        {
            InitializeComponent();

            // Add path: the add command id and the optional property name go to the shared setup
            // of the base settings and trigger event controls.
            InitCommonControls(entity, context, this.ruleBaseSettingsCtrl1, this.triggerEventsCtrl1, AddPropertyComparisionRuleCmd.CmdId, propertyName);
            // Context is set before the model is handed over because ModelToUI creates a prompt
            // field only when a Context exists.
            this.propertyComparisionCtrl1.Context = context;
            this.propertyComparisionCtrl1.ModelToEditor(_PersistentEntity);
    
        }

        /// <summary>
        /// 修改属性比较规则构造器
        /// </summary>
        /// <param name="rule">待编辑的属性比较规则</param>
        /// <param name="context"></param>
        public PropertyComparisionDialog(
           VALRELIO.Runtime.Metadata.Model.Entity.Rules.IRuleInfo rule, VALRELIO.Studio.Common.Context.StudioContext context)
            : base(rule,context)
        {
            
            InitializeComponent();

            // Edit path: the rule itself goes to the shared setup and then to the specific
            // control, which takes the edit branch of ModelToUI.
            InitCommonControls(rule,context,this.ruleBaseSettingsCtrl1,this.triggerEventsCtrl1);

            this.propertyComparisionCtrl1.Context = context;
            this.propertyComparisionCtrl1.ModelToEditor(rule);
        }

        /// <summary>
        /// 更改规则基本设置的控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void RuleBaseSettingsCtrl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.RuleBaseSettingsCtrl_PropertyChanged(sender, e);

            // Filter and RulePropertyName are updated before rebinding because BindProperties
            // reads both; filtering the rule's own property keeps it out of the compared property
            // list.
            this.propertyComparisionCtrl1.FilterProperties.Clear();
            this.propertyComparisionCtrl1.FilterProperties.Add(EntityRuleHelper.GetPropertyName(this._PropertyName));
            this.propertyComparisionCtrl1.RulePropertyName = _PropertyName;
            // Rebinds through the entity branch, so the first remaining property is preselected
            // and, when Context is set, a new prompt field is bound.
            this.propertyComparisionCtrl1.ModelToEditor(_PersistentEntity);
        }

        /// <summary>
        /// 修改规则
        /// </summary>
        /// <param name="baseSettingCtrl"></param>
        /// <param name="triggerEventsCtrl"></param>
        /// <returns></returns>
        protected override bool EditRule(VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl baseSettingCtrl, VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl triggerEventsCtrl)
        {
            // A false base result stops here and leaves the rule's comparison fields untouched.
            if (!base.EditRule(baseSettingCtrl, triggerEventsCtrl))
                return false;
            this.propertyComparisionCtrl1.SetRuleInfo(_RuleEdit);
            return true;

        }

        /// <summary>
        /// 创建规则
        /// </summary>
        /// <param name="baseSettingCtrl"></param>
        /// <param name="triggerEventsCtrl"></param>
        /// <returns></returns>
        protected override bool CreatRule(VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl baseSettingCtrl, VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl triggerEventsCtrl,
            ref IRuleInfo createdRule)
        {
            // createdRule is passed by ref, so SetRuleInfo fills whichever rule object the base
            // call leaves in it.
            if (!base.CreatRule(baseSettingCtrl, triggerEventsCtrl, ref createdRule))
                return false;
            this.propertyComparisionCtrl1.SetRuleInfo(createdRule);
            return true;

        }

        /// <summary>
        /// 保存规则，调用父类基本方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // A fresh PropertyComparisionRuleInfo is offered as the rule to create; the ref
            // parameter lets SaveRule replace it.
            IRuleInfo createdRule = new PropertyComparisionRuleInfo();
            // The dialog closes only when SaveRule reports success, so a failed save keeps the
            // user's input on screen.
            if ((base.SaveRule(ruleBaseSettingsCtrl1, triggerEventsCtrl1, ref createdRule)))
                Close();
          
        }

        /// <summary>
        /// 取消保存，关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // btn_Cancel also carries DialogResult.Cancel from the designer, so a modal caller
            // sees Cancel.
            this.Close();
        }

    }

    
}
