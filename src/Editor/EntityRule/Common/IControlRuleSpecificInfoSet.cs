/*
 * Internal contract for rule controls: load a rule's specific settings into the control, then
 * check the required input before the rule is saved.
 */
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 为各种控件设置特有属性所用的接口，该接口包含两个方法，分别是用于初始化设置rule的SQL以及rule对应的控件的内容
    /// 和用于当用户在点击“OK/Yes”(就是要保存用户编辑的规则)时进行的验证
    /// </summary>
    internal interface IControlRuleSpecificInfoSet
    {
        void SetRuleInfo(IRuleInfo rule);

        bool ValidateRequiredInfoBeforeSave();
    }
}
