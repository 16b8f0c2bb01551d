/*
 * Edits the settings specific to a property comparison rule: the property to compare against, the
 * comparison operator and a multilingual error prompt. ModelToUI accepts either an entity, when a
 * rule is being added, or an existing IPropertyComparisionRuleInfo, when one is edited, stores
 * them in the shared _Entity and _EditRule fields, then calls BindProperties to fill the property
 * list. The owner sets FilterProperties and RulePropertyName before handing in the model, because
 * BindProperties reads both. ValidateRequiredInfoBeforeSave reports missing selections, and
 * SetRuleInfo copies the selections onto a rule object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    public partial class PropertyComparisionCtrl : StudioModelEditorBaseCtrl, IControlRuleSpecificInfoSet
    {
        /// <summary>
        /// BindProperties passes this through EntityRuleHelper.GetPropertyName before asking the
        /// helper for the properties that can be compared.
        /// </summary>
        public string RulePropertyName { get; set; }
        /// <summary>
        /// 被比较属性名称
        /// </summary>
        public string PropertyToCompare { get; private set; }

        /// <summary>
        /// 过滤的属性名称，用于自身的过滤，防止使用自身的属性作为被比较属性
        /// </summary>
        private List<string> _FilterProperties = new List<string>();

        /// <summary>
        /// The setter accepts null, in which case BindProperties filters nothing rather than
        /// failing.
        /// </summary>
        public List<string> FilterProperties
        { 
            get {
                return _FilterProperties;
            }
            set
            {
                _FilterProperties = value;
            }
        }

        #region ModeEditorBaseCtrl重载
        /// <summary>
        /// Display text of the edited rule's compared property, found during BindProperties and
        /// used by ModelToUI to restore the selection. It is written only while empty, so later
        /// rebinds of the same control keep the first value found.
        /// </summary>
        private string displayModePropertyName = string.Empty;
        /// <summary>
        /// 构造器
        /// </summary>
        public PropertyComparisionCtrl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it replaces the compare type items the
            // designer added.
            InitControls();
        }

        /// <summary>
        /// 绑定属性
        /// </summary>
        private void BindProperties()
        {
            // Clearing first lets the dialog call this again after the rule property changes
            // without duplicating entries.
            this.cBox_CompareedProperty.Items.Clear();
            VALRELIO.Runtime.Metadata.Model.Entity.IPersistentPropertyInfo[] propertys = EntityRuleHelper.GetMatchedPropertyName((IPersistentEntityInfo)_Entity, EntityRuleHelper.GetPropertyName(RulePropertyName), StudioCmdID.cmdidAddPropertyComparisionRule);
            // With no matching properties the list stays empty, and the edit branch of ModelToUI
            // then skips restoring both selections.
            if (propertys == null || propertys.Length == 0) return;
            string[] pnames = propertys.Select(p => p.Name).ToArray(); 
            string displayMode = string.Empty;
            // Each unfiltered name adds the display text of every property with that name.
            // Example: properties A, B, C with filter [A] give items for B and C only, in the
            // helper's order.
            foreach (string p in pnames)
            {
                if ((_FilterProperties != null && _FilterProperties.Contains(p)))
                    continue;
                foreach (IPersistentPropertyInfo pp in propertys)
                {
                    // While scanning, remember the display text of the property the edited rule
                    // compares against; this only runs for names that passed the filter.
                    if (string.IsNullOrWhiteSpace(displayModePropertyName) &&
                        _EditRule != null && pp.Name == ((VALRELIO.Runtime.Metadata.Model.Entity.Rules.IPropertyComparisionRuleInfo)_EditRule).PropertyToCompare)
                        displayModePropertyName = EntityRuleHelper.ConvertDisplayModel(pp);
                    if (pp == null || p != pp.Name) continue;
                    displayMode = EntityRuleHelper.ConvertDisplayModel(pp);
                    this.cBox_CompareedProperty.Items.Add(displayMode);

                }
            }
            

        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitControls()
        {
            cBox_CompareType.Items.Clear();
            // Filling from the enum names keeps the combo text in step with Enum.Parse in
            // SetRuleInfo and the ToString lookup in ModelToUI.
            cBox_CompareType.DataSource = Enum.GetNames(typeof(ComparisonType));
        }


        /// <summary>
        /// 设置界面维护的规则信息
        /// </summary>
        /// <param name="rule"></param>
        public void SetRuleInfo(IRuleInfo rule)
        {
            // A null rule leaves nothing changed.
            if (rule == null)
                return;
            // Without a selection the rule keeps its existing PropertyToCompare. The operator line
            // after this expects a compare type to be selected, as ValidateRequiredInfoBeforeSave
            // checks, and the prompt written last is the same field object the editor is bound to.
            if (this.cBox_CompareedProperty.SelectedItem != null)
                ((VALRELIO.Runtime.Metadata.Model.Entity.Rules.IPropertyComparisionRuleInfo)rule).PropertyToCompare =
                    EntityRuleHelper.GetPropertyName(this.cBox_CompareedProperty.SelectedItem.ToString());
            ((IPropertyComparisionRuleInfo)rule).ComparisonOperator = (ComparisonType)Enum.Parse(typeof(ComparisonType), cBox_CompareType.SelectedItem.ToString());
            ((IPropertyComparisionRuleInfo)rule).Prompt = mLan_Prompt.BindingField;
        }

        /// <summary>
        /// 保存前验证
        /// </summary>
        /// <returns></returns>
        public bool ValidateRequiredInfoBeforeSave()
        {
            bool result = true;

            // Both checks run even when the first fails, so both combos show their error together;
            // setting an empty message clears an earlier error.
            if (cBox_CompareedProperty.SelectedIndex < 0)
            {
                this.errorProvider.SetError(this.cBox_CompareedProperty, "被比较属性不能为空！");
                result = false;
            }
            else { this.errorProvider.SetError(this.cBox_CompareedProperty, ""); }
            if (cBox_CompareType.SelectedIndex < 0)
            {
                this.errorProvider.SetError(this.cBox_CompareType, "比较类型不能为空！");
                result = false;
                
            }
            else { this.errorProvider.SetError(this.cBox_CompareType, ""); }

            return result;
        }
        #endregion

        /// <summary>
        /// Anything that is neither an IPropertyComparisionRuleInfo nor an IPersistentEntityInfo
        /// returns after the base call with the UI unchanged.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);


            IPropertyComparisionRuleInfo rule = editorModel as IPropertyComparisionRuleInfo;
            if (rule == null)
            {
                IPersistentEntityInfo entity = editorModel as IPersistentEntityInfo;
                   
                if (entity == null)
                    return;
                //新增状态下，编辑实体
                _Entity = entity;
                // Add branch: the list is rebuilt and its first item preselected.
                BindProperties();
                //绑定被比较属性
                if (this.cBox_CompareedProperty.Items.Count > 0)
                    this.cBox_CompareedProperty.SelectedIndex = 0;

                // A fresh prompt field is created only when a Context is set; any exception here
                // is swallowed, leaving the prompt binding as it was.
                try
                {
                    if (Context != null)
                        this.mLan_Prompt.BindingField = new VALRELIO.Runtime.Metadata.Model.MultilingualField();
                }
                catch { }
                return;
            }
            _Entity = EntityRuleHelper.GetEntityOfRule(rule);
            //修改状态下，编辑规则
            _EditRule = rule;
            // _EditRule must be set before this call so BindProperties can capture the compared
            // property's display text.
            BindProperties();

            // Creating the prompt when missing binds the editor to the rule's own field, so text
            // typed into it lands on the rule.
            if (((IConstraintRuleInfo)rule).Prompt == null)
                ((IConstraintRuleInfo)rule).Prompt = new VALRELIO.Runtime.Metadata.Model.MultilingualField();
            mLan_Prompt.BindingField = ((IConstraintRuleInfo)rule).Prompt;

            if (cBox_CompareedProperty.Items.Count == 0) return;

            // Selects by the display text captured in BindProperties, and the operator by its enum
            // name.
            this.cBox_CompareedProperty.SelectedItem = displayModePropertyName;
            this.cBox_CompareType.SelectedItem = rule.ComparisonOperator.ToString();
        }

        private void cBox_CompareedProperty_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps PropertyToCompare in step with the user's pick, converting the display text
            // back to a property name.
            if (this.cBox_CompareedProperty.SelectedItem != null)
                PropertyToCompare = EntityRuleHelper.GetPropertyName(this.cBox_CompareedProperty.SelectedItem.ToString()); ;
        }
    }
}
