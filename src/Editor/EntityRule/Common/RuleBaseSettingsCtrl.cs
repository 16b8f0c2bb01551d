/*
 * Edits the shared settings of an entity rule: which property the rule applies to, where it runs
 * (server only, or client and server) and whether it is enabled. ModelToUI is the entry point. In
 * edit mode the model is an existing IRuleInfo, whose entity and values are loaded. Otherwise the
 * model is the entity itself, and the control is prepared for a new rule. Both paths fill the
 * property drop-down through InitProperties, so SpecifiedRuleCmdId, IsEditMode, PropertyName and
 * PropertyFilter must be set before the model is assigned. Afterwards,
 * ValidateRequiredInfoBeforeSave and SetRuleInfo read the UI choices and write them back into a
 * rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Resources;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Extensibility;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 规则向导页面的基础设置
    /// </summary>
    public partial class RuleBaseSettingsCtrl : StudioModelEditorBaseCtrl, IControlRuleSpecificInfoSet
    {
        #region 私有变量

        /// <summary>
        /// Placeholder entry that InitProperties puts at the top of the list for custom rules, so
        /// that no property has to be chosen; it is copied into the display list unchanged.
        /// </summary>
        private readonly string EMPTYPROPERTY = "";
        /// <summary>
        /// 实体，规则基础信息所绑定的目标对象，所有规则都会附加在此实体上。
        /// </summary>
        private IPersistentEntityInfo _Entity;
        /// <summary>
        /// 显示模型下属性名称
        /// </summary>
        private string displayModePropertyName = string.Empty;
        /// <summary>
        /// 是否加载失败
        /// </summary>
        private bool _InitFailed = false;

        /// <summary>
        /// 是否有匹配的属性
        /// </summary>
        private bool _HasMatechedProperties = true;

        /// <summary>
        /// Decides in ModelToUI whether the model is an existing rule to load or an entity on which
        /// a new rule is being prepared.
        /// </summary>
        private bool _IsEditMode;

        /// <summary>
        /// Optional; when set, InitProperties keeps only the names for which Accept returns true,
        /// in their original order; when null, every matched name is kept.
        /// </summary>
        public IEntityRulePropertyFilter PropertyFilter;

        #endregion

        #region 构造及初始化
        public RuleBaseSettingsCtrl()
        {
            InitializeComponent();
            this.InitControls();
        }

        #region InitControls 初始位置等控件
        private void InitControls()
        {
            // Must run after InitializeComponent because it overwrites the Tag values set there;
            // GetExecuteEnvironment casts these tags to RunAt. The client-and-server choice is
            // stored as RunAt.Client, and EditRule maps Client back to that button.
            rBtn_Server.Tag = RunAt.Server;
            rBtn_ServerAndClient.Tag = RunAt.Client;
        }
        #endregion

        #region 事件

        private void cBox_Property_SelectedIndexChanged(object sender, EventArgs e)
        {
            _PropertyName = cBox_Property.SelectedItem as string;

            // Raised only when there are subscribers; the sender is the combo box, and the
            // argument carries the selected display text as its property name.
            if (PropertyChanged != null)
            {
                var copy = _PropertyName;
                this.PropertyChanged(sender, new PropertyChangedEventArgs(copy));
            }
        }
        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// 是否在加载指定的实体时因为没有匹配的属性而返回
        /// </summary>
        public bool InitFailed
        {
            // Set by EditRule or CreateRule whenever InitProperties returns false.
            get
            {
                return _InitFailed;
            }
        }

        /// <summary>
        /// 实体上是否具有与规则类型匹配的属性，false为没有匹配的属性，提示用户先创建属性再创建规则
        /// </summary>
        public bool HasMatechedProperties
        {
            // Set to false by InitProperties when no names are left, either before or after the
            // filter is applied.
            get { return _HasMatechedProperties; }
            private set { _HasMatechedProperties = value; }
        }

       
        /// <summary>
        /// Decides which properties match, which validation path is taken and whether the run
        /// location is locked; in edit mode a null value is filled from the rule.
        /// </summary>
        public StudioCmdID? SpecifiedRuleCmdId { get; set; }

        /// <summary>
        /// 是否是编辑模式，如果是编辑模式就从传入的规则中读取值
        /// </summary>
        public bool IsEditMode
        {
            get
            {
                return _IsEditMode;
            }
            set
            {
                _IsEditMode = value;
            }
        }


        private string _PropertyName = string.Empty;
        /// <summary>
        /// A null value is stored as an empty string, so CreateRule's null check passes and
        /// InitProperties can read propertyName.Length.
        /// </summary>
        public string PropertyName
        {
            get { return _PropertyName; }
            set
            {
                if (value == null)
                {
                    _PropertyName = string.Empty;
                }
                else
                {
                    _PropertyName = value;
                }
            }
        }

        /// <summary>
        /// Read from the radio buttons on each access rather than cached.
        /// </summary>
        public RunAt ExecuteEnvironment
        {
            get { return GetExecuteEnvironment(); }
        }
        #endregion
        private IMultilingualField _CustomRuleName = new MultilingualField();

        #region 公共方法

        #region 实现IControlRuleSpecificInfoSet接口，供规则的编辑控件间接调用

        /// <summary>
        /// 的编辑控件应该通过此方法访问页面的对规则的公共设置
        /// </summary>
        /// <param name="rule">需要设置的规则</param>
        public void SetRuleInfo(IRuleInfo rule)
        {
            // A null rule is ignored silently.
            if (rule == null)
            {
                return;
            }
            // A name that does not start with "Rule" is replaced by a unique name built from the
            // entity's existing rules, so _Entity must already be set by ModelToUI.
            if (!rule.Name.StartsWith("Rule"))
            {
                rule.Name = EditorUtils.GetUniqueName(this._Entity.Rules.ToArray(), "Rule");
            }
            rule.Enable = cBox_Enable.Checked;
            rule.PropertyName = EntityRuleHelper.GetPropertyName(this.PropertyName);//目的是为了设置的属性名，不需要属性名的前缀，因为空间创建了这个规则，在规则中前缀就没什么意义，反而会画蛇添足  like: textedit_Code
            rule.RunAt = this.ExecuteEnvironment;
        }

        /// <summary>
        /// 创建规则之前应该调用此方法验证一些基本信息是否已经正确
        /// </summary>
        /// <returns></returns>
        public bool ValidateRequiredInfoBeforeSave()
        {
            // Custom rules and expression constraint rules skip the property check: the custom
            // list may hold the empty entry, and for expression rules the combo box is disabled.
            if (this.SpecifiedRuleCmdId != null)
            {
                if (this.SpecifiedRuleCmdId == StudioCmdID.cmdidAddCustomRule || this.SpecifiedRuleCmdId == StudioCmdID.cmdidAddExpressionConstraintRule)
                {
                    return this.ValidateRuleNameAvailable();
                }
            }
            if (this.cBox_Property.SelectedIndex < 0)
            {
                this.errorProvider.SetError(cBox_Property, "属性不能为空！");
                return false;
            }
            this.errorProvider.SetError(cBox_Property, "");
            return this.ValidateRuleNameAvailable();
        }
        #endregion

        #endregion

        #region 私有方法

        protected override void ModelToUI(object editorModel)
        {
            // The base call runs first; after that, edit mode requires the model to be an
            // IRuleInfo, and any other model returns without applying the run-location lock below.
            base.ModelToUI(editorModel);
            if (_IsEditMode)
            {
                var rule = editorModel as IRuleInfo;
                if (rule == null)
                {
                    return;
                }

                if (this.SpecifiedRuleCmdId == null)
                {
                    //编辑模式，兼容代码，暂时强制设置SpecifiedRuleCmd目的是解决文件设置适以及自增约束规则失效的问题
                    StudioCmdID cmdID;
                    if (Enum.TryParse(EntityRuleHelper.GetRuleCmdId(rule), out cmdID))
                    {
                        this.SpecifiedRuleCmdId = cmdID;
                    }
                }

                // The entity must be resolved before EditRule, because InitProperties queries
                // _Entity.
                this._Entity = EntityRuleHelper.GetEntityOfRule(rule);
                this.EditRule(rule);
            }
            else
            {
                // A direct cast: a non-null model that is not an IPersistentEntityInfo throws
                // InvalidCastException.
                this._Entity = (IPersistentEntityInfo)editorModel;
                this.CreateRule(this.SpecifiedRuleCmdId, this.PropertyName);
            }

            // Unique, aggregation and custom rules are forced to run on the server and both
            // buttons are disabled. Because this runs after EditRule, it overrides the RunAt that
            // EditRule loaded into the UI.
            if (this.SpecifiedRuleCmdId != null)
            {
                switch (this.SpecifiedRuleCmdId.Value)
                {
                    case StudioCmdID.cmdidAddUniqueRule:
                    case StudioCmdID.cmdidAddAggregationRule:
                    case StudioCmdID.cmdidAddCustomRule:
                        this.rBtn_Server.Checked = true;
                        this.rBtn_Server.Enabled = false;
                        this.rBtn_ServerAndClient.Enabled = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 从界面上获取规则执行环境信息
        /// </summary>
        private RunAt GetExecuteEnvironment()
        {
            RunAt Result;
            // The server button is the default, so if neither button is checked the server
            // button's tag is returned.
            RadioButton btnChecked = this.rBtn_Server;
            if (this.rBtn_ServerAndClient.Checked)
            {
                btnChecked = this.rBtn_ServerAndClient;
            }
            try
            {
                Result = (RunAt)btnChecked.Tag;
            }
            catch (Exception ex)
            {
                // A failed cast, or a null Tag, is rethrown with the control name, button text,
                // target type and the original error.
                throw new Exception(string.Format("{0}{1}的属性Tag无法转换成{2}类型，错误信息：{3}", this.Name, btnChecked.Text, typeof(RunAt).ToString(), ex.ToString()));
            }
            return Result;
        }

        #region 公共规则状态加载

        /// <summary>
        /// 编辑模式加载规则信息
        /// </summary>
        /// <param name="rule">规则</param>
        private void EditRule(IRuleInfo rule)
        {
            if (rule == null)
            {
                throw new Exception(this.Name + ".EditRule方法的参数rule不能为null");
            }
            // Unlike the TryParse in ModelToUI, Enum.Parse throws if the rule's command id string
            // names no StudioCmdID. The id comes from the rule, not from SpecifiedRuleCmdId.
            var ruleCmdId = (StudioCmdID)Enum.Parse(typeof(StudioCmdID), EntityRuleHelper.GetRuleCmdId(rule));
            // On failure only _InitFailed is set, and the remaining controls keep their previous
            // state.
            if (!InitProperties(ruleCmdId, rule.PropertyName))
            {
                this._InitFailed = true;
                return;
            }
            if (this.cBox_Property.Items.Count > 0)
            {
                // displayModePropertyName was found by InitProperties from rule.PropertyName;
                // FindStringExact returns -1 when there is no match, which leaves nothing
                // selected.
                this.cBox_Property.SelectedIndex = this.cBox_Property.FindStringExact(this.displayModePropertyName);
            }
            // A RunAt that is neither Server nor Client leaves both buttons unchecked.
            rBtn_Server.Checked = rule.RunAt == RunAt.Server;
            rBtn_ServerAndClient.Checked = rule.RunAt == RunAt.Client;
            // Clearing first prevents a second "Checked" binding on reload, which WinForms
            // rejects; the binding then writes the checkbox state straight back to rule.Enable.
            cBox_Enable.DataBindings.Clear();
            cBox_Enable.DataBindings.Add("Checked", rule, "Enable");
        }
        /// <summary>
        /// 创建模式准备规则信息
        /// </summary>
        /// <param name="ruleCmdId">创建的规则的命令ID</param>
        /// <param name="propertyName">默认选择的属性，如果为空则默认选择符合条件的第一个属性</param>
        private void CreateRule(StudioCmdID? ruleCmdId, string propertyName = "")
        {
            if (propertyName == null)
            {
                throw new Exception(this.Name + ".CreateRule方法的参数propertyName不能为null");
            }
            // The flag is overwritten on each call, so a successful create resets an earlier
            // failure.
            this._InitFailed = !this.InitProperties(ruleCmdId, propertyName);
        }


        /// <summary>
        /// Returns false when nothing can be offered or the requested property is unavailable. It
        /// returns true for expression constraint rules (combo disabled, list untouched) and also
        /// when nothing matches at all; in that last case no error is shown, HasMatechedProperties
        /// is not changed and the list is left as it was.
        /// </summary>
        private bool InitProperties(StudioCmdID? specifiedRuleCmdId, string propertyName)
        {
            if (specifiedRuleCmdId == StudioCmdID.cmdidAddExpressionConstraintRule)
            {
                this.cBox_Property.Enabled = false;
                return true;
            }

            ////取到的是匹配规则的属性
            IPersistentPropertyInfo[] members = EntityRuleHelper.GetMatchedPropertyName(this._Entity, string.Empty, specifiedRuleCmdId);
            if (members == null || members.Length == 0)
            {
                return true;
            }

            string[] names = (from p in members select p.Name).ToArray();

            // For custom rules the empty entry goes first, for example members A, B give "", A, B.
            if (specifiedRuleCmdId != null && specifiedRuleCmdId.Value == StudioCmdID.cmdidAddCustomRule)
            {
                List<string> nameList = names.ToList();
                nameList.Insert(0, EMPTYPROPERTY);
                names = nameList.ToArray();
            }


            if (names == null || names.Length == 0)
            {
                UIUtils.ShowError("没有与规则类型匹配的属性，请先创建属性再创建规则！");
                this._HasMatechedProperties = false;
                return false;
            }
            // A requested name missing from the matched names fails. Edit mode reports the entity
            // and property, create mode with a command reports the property and rule type, and
            // create mode without a command shows no message.
            if (propertyName.Length > 0 && !names.Contains(propertyName))
            {
                if (this.IsEditMode)
                {
                    UIUtils.ShowError(string.Format("实体({0})中不存在属性{1}，或属性{1}的类型与当前规则类型不匹配。", this._Entity.FullName, propertyName));
                }
                else if(specifiedRuleCmdId!=null)
                {
                    UIUtils.ShowError(string.Format("无法在属性{0}上建立{1}类型的规则。", propertyName, specifiedRuleCmdId.Value.ToString()));
                }
                return false;
            }



            #region 经过过滤器过滤
            // Each name, including the empty entry, is passed to the filter together with the
            // entity, so the filter can also drop the empty entry.
            if (this.PropertyFilter != null)
            {
                List<string> tempPropertyNames = new List<string>();
                Array.ForEach(names, (name) =>
                {
                    if (this.PropertyFilter.Accept(this._Entity, name))
                    {
                        tempPropertyNames.Add(name);
                    }
                });
                names = tempPropertyNames.ToArray();
            }
            #endregion
            if (names == null || names.Length == 0)
            {
                UIUtils.ShowError("没有与规则类型匹配的属性，请先创建属性再创建规则！");
                this._HasMatechedProperties = false;
                return false;
            }
            
            string displayModelName = string.Empty;
            var displayModeNames = new List<string>();
            // Maps each kept name to its member's display form, skipping duplicate display forms,
            // for example names A, B become display(A), display(B). The member that matches the
            // requested property sets displayModePropertyName once, is taken from the full matched
            // list rather than only the filtered names, and is not overwritten on later loads.
            foreach (string name in names)
            {
                if (name == EMPTYPROPERTY)
                {
                    displayModeNames.Add(EMPTYPROPERTY);
                }
                foreach (var member in members)
                {
                    if (!string.IsNullOrWhiteSpace(propertyName) && string.IsNullOrWhiteSpace(this.displayModePropertyName) && member.Name == EntityRuleHelper.GetPropertyName(propertyName))
                    {
                        this.displayModePropertyName = EntityRuleHelper.ConvertDisplayModel(member);
                    }

                    if (member != null && name == member.Name)
                    {

                        displayModelName = EntityRuleHelper.ConvertDisplayModel(member);

                        if (!displayModeNames.Contains(displayModelName))
                        {
                            displayModeNames.Add(displayModelName);
                        }
                    }
                }
            }

            // DataSource has to be cleared before Items.Clear, because WinForms does not allow
            // Items to be changed while a data source is bound.
            this.cBox_Property.DataSource = null;
            this.cBox_Property.Items.Clear();
            this.cBox_Property.DataSource = displayModeNames;
            return true;
        }

        #endregion

        /// <summary>
        /// 验证当前操作是否可以更改规则名称
        /// </summary>
        /// <returns></returns>
        private bool ValidateRuleNameAvailable()
        {
            // Both validation paths end here, so their result depends only on the property check.
            return true;
            //规则名称已经在创建规则的时候自动设置为规则xxxx  xxxx为序号
        }

        #endregion

        private void txt_Name_TextChanged(object sender, EventArgs e)
        {
            //更名验证失效
            this.ValidateRuleNameAvailable();
        }


        #region Form Designer
        /// <summary>
        /// Subscribers receive the combo box as sender, not this control.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
