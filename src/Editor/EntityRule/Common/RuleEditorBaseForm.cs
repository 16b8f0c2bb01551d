/*
 * Provides a base form for entity-rule editors that creates a new rule for an entity or edits an
 * existing rule. Each constructor hooks Load and Disposed so that the shared
 * StudioCommandContainer.parentControl points at this form while it is loaded and goes back to
 * FormCreator when the form is disposed. A subclass calls one InitCommonControls overload: the
 * entity overload clears _IsEditMode, and the rule overload sets it. Both overloads load the
 * shared base-settings and trigger-events controls. SaveRule then validates the form and every
 * nested IControlRuleSpecificInfoSet control, dispatches to EditRule or CreatRule by _IsEditMode,
 * and raises AddOrEditRuleSucceed when that step returns true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    public class RuleEditorBaseForm : StudioForm, IControlRuleSpecificInfoSet
    {
        /// <summary>
        /// Holds the rule's property name: propertyName in add mode, rule.PropertyName in edit
        /// mode, and afterwards whatever the base-settings control reports through PropertyChanged.
        /// </summary>
        protected string  _PropertyName = string.Empty;
        public RuleEditorBaseForm()
            : base()
        {
           
        }

        /// <summary>
        /// Copied from baseSettingCtrl.InitFailed right after ModelToEditor runs in either
        /// InitCommonControls overload.
        /// </summary>
        private bool _InitFailed;
        /// <summary>
        /// Starts true, and only the entity (add-mode) overload of InitCommonControls overwrites it
        /// from the base-settings control.
        /// </summary>
        private bool _HasPropertiesMatechedRule = true;
        public bool InitFailed { get { return _InitFailed; } }
        public bool HasPropertiesMatechedRule
        {
            get { return _HasPropertiesMatechedRule; }
            set { _HasPropertiesMatechedRule = value; }
        }
        /// <summary>
        /// The control that opened this form; when the form is disposed it becomes the command
        /// container's parent again, but only if it is a UserControl or a Form.
        /// </summary>
        public object FormCreator;
        public EventHandler EnableFormToolStripAndContextMenuStripAutoState
        {
            get
            {
                // Points the shared command container at this form, so toolbar and context-menu
                // state follows the form while it is shown.
                return (sender, e) => { StudioCommandContainer.parentControl = this; };
            }
        }
        public EventHandler DisposeFormToolStripAndContextMenuStripAutoState
        {
            get
            {
                // A null FormCreator, or one that is neither a UserControl nor a Form, leaves
                // parentControl unchanged.
                return (sender, e) =>
                {
                    if (FormCreator == null)
                    {
                        return;
                    }
                    if (FormCreator is UserControl)
                    {
                        StudioCommandContainer.parentControl = ((UserControl)FormCreator);
                        return;
                    }
                    if (FormCreator is Form)
                    {
                        StudioCommandContainer.parentControl = ((Form)FormCreator);
                    }

                };
            }
        }
        /// <summary>
        /// Set only by the rule overload of InitCommonControls, and it is the instance EditRule
        /// writes into.
        /// </summary>
        protected IRuleInfo  _RuleEdit;
        protected IPersistentEntityInfo _PersistentEntity;
        protected StudioContext _Context;
        /// <summary>
        /// Chooses between EditRule (true) and CreatRule (false) in SaveRule.
        /// </summary>
        protected bool _IsEditMode;
        /// <summary>
        /// Validates its arguments but keeps only the context; the entity itself is taken in later
        /// by InitCommonControls.
        /// </summary>
        public RuleEditorBaseForm(IPersistentEntityInfo entity, StudioContext context)
        {
            Load += EnableFormToolStripAndContextMenuStripAutoState;
            Disposed += DisposeFormToolStripAndContextMenuStripAutoState;
           
            if (entity == null || context == null)
            {
                throw new Exception("构造函数UniqueRuleCtrl的参数不能为null");
            }
            _Context = context;

        }

        public RuleEditorBaseForm(IRuleInfo rule, StudioContext context)
        {
            Load += EnableFormToolStripAndContextMenuStripAutoState;
            Disposed += DisposeFormToolStripAndContextMenuStripAutoState;
            if (rule == null || context == null)
            {
                throw new Exception("构造函数UniqueRuleCtrl的参数不能为null");
            }
            _Context = context;

        }

        /// <summary>
        /// Add-mode setup. Context, property name, edit flag and optional command id are assigned
        /// to the settings control before ModelToEditor loads the entity, so they are in place when
        /// it loads.
        /// </summary>
        protected void InitCommonControls(IPersistentEntityInfo entity, StudioContext context,
           RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl, StudioCmdID? cmdId, string propertyName = "")
        {
            baseSettingCtrl.PropertyChanged += RuleBaseSettingsCtrl_PropertyChanged;
            if (entity == null || context == null)
            {
                throw new Exception("构造函数UniqueRuleCtrl的参数不能为null");
            }
            _PersistentEntity = entity;
            _IsEditMode = false;
            _PropertyName = propertyName;

            baseSettingCtrl.Context = context;
            baseSettingCtrl.PropertyName = _PropertyName;
            baseSettingCtrl.IsEditMode = _IsEditMode;
            // A null cmdId leaves SpecifiedRuleCmdId at whatever value the control already had.
            if (cmdId.HasValue)
            {
                baseSettingCtrl.SpecifiedRuleCmdId = cmdId.Value;
            }
            baseSettingCtrl.ModelToEditor(_PersistentEntity);
            _InitFailed = baseSettingCtrl.InitFailed;
            
            HasPropertiesMatechedRule = baseSettingCtrl.HasMatechedProperties;

            if (triggerEventsCtrl != null)
            {
                triggerEventsCtrl.Context = context;
                triggerEventsCtrl.PersistentEntity = _PersistentEntity;
                // Assigning TriggerEvents fills the event list at once through the control's
                // setter, so a new rule starts with the entity's default trigger events.
                triggerEventsCtrl.TriggerEvents = EntityRuleHelper.GetDisplayDefaultTriggerEvent(_PersistentEntity);
                triggerEventsCtrl.ModelToEditor(_PersistentEntity);
            }

        }

        /// <summary>
        /// Edit-mode setup. The rule must not be null, since rule.PropertyName is read without a
        /// check, and the owning entity is looked up from the rule.
        /// </summary>
        protected void InitCommonControls(IRuleInfo rule, StudioContext context,
        RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl)
        {
            baseSettingCtrl.PropertyChanged += RuleBaseSettingsCtrl_PropertyChanged;

            _RuleEdit = rule;
            _IsEditMode = true;
            _PersistentEntity = EntityRuleHelper.GetEntityOfRule(rule);
            _PropertyName = rule.PropertyName;

            baseSettingCtrl.IsEditMode = true;
            baseSettingCtrl.Context = context;
            baseSettingCtrl.ModelToEditor(rule);
            _InitFailed = baseSettingCtrl.InitFailed;

            if (triggerEventsCtrl != null)
            {
                triggerEventsCtrl.PersistentEntity = _PersistentEntity;
                triggerEventsCtrl.Context = context;
                triggerEventsCtrl.ModelToEditor(rule);
            }

        }
        public event RuleEditorFormActSucceedEventHandler AddOrEditRuleSucceed;
        protected void OnAddOrEditRuleSucceed(RuleChangedType changedType, IRuleInfo actedObject)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            RuleEditorFormActSucceedEventHandler temp = AddOrEditRuleSucceed;
            if (temp != null)
            {
                temp(changedType, actedObject);
            }
        }


        /// <summary>
        /// Writes the editors' values into the existing _RuleEdit; an override that returns false
        /// makes SaveRule show the edit-failure message and skip the success event.
        /// </summary>
        protected virtual bool EditRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl)
        {
            baseSettingCtrl.SetRuleInfo(_RuleEdit);
            if (triggerEventsCtrl != null)
            {
                triggerEventsCtrl.SetRuleInfo(_RuleEdit);
            }

            return true;
        }
        /// <summary>
        /// The caller supplies the new rule instance through createdRule; it is filled from both
        /// controls and then appended to the entity's Rules, which needs _PersistentEntity from the
        /// add-mode init.
        /// </summary>
        protected virtual bool CreatRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl, ref IRuleInfo createdRule)
        {
            baseSettingCtrl.SetRuleInfo(createdRule);
            if (triggerEventsCtrl != null)
            {
                triggerEventsCtrl.SetRuleInfo(createdRule);
            }
            _PersistentEntity.Rules.Add(createdRule);

            return true;

        }


        /// <summary>
        /// Keeps _PropertyName in step with the property chosen in the base-settings control.
        /// </summary>
        protected virtual void RuleBaseSettingsCtrl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _PropertyName = e.PropertyName;
        }
        /// <summary>
        /// In edit mode actedRule is replaced by _RuleEdit, so the caller and the event handlers
        /// both receive the edited instance; in add mode it is the instance CreatRule filled.
        /// </summary>
        protected bool SaveRule(RuleBaseSettingsCtrl baseSettingCtrl, TriggerEventsCtrl triggerEventsCtrl, ref IRuleInfo actedRule)
        {
            if (!ValidateRequiredInfoBeforeSaveRule())
            {
                UIUtils.ShowError("规则信息填写有误！");
                return false;
            }
            RuleChangedType changedType = RuleChangedType.Added;
            bool ret = false;
            string opName = "编辑";
            if (_IsEditMode)
            {
                ret = EditRule(baseSettingCtrl, triggerEventsCtrl);
                actedRule = _RuleEdit;
                changedType = RuleChangedType.Edited;
            }
            else
            {
                opName = "创建";
                ret = CreatRule(baseSettingCtrl, triggerEventsCtrl, ref actedRule);
                changedType = RuleChangedType.Added;
            }

            if (ret)
            {
                OnAddOrEditRuleSucceed(changedType, actedRule);
            }
            else
            {
                UIUtils.ShowError(string.Format("规则{0}失败！", opName));
            }

            return true;
        }

        /// <summary>
        /// Runs the form's own virtual check first, then walks each top-level control recursively,
        /// stopping at the first control that reports invalid.
        /// </summary>
        protected bool ValidateRequiredInfoBeforeSaveRule()
        {
            bool valid = ValidateRequiredInfoBeforeSave();
            if (!valid)
            {
                return false;
            }
            if (this.Controls == null && Controls.Count == 0)
            {
                return true;
            }

            foreach (Control c in Controls)
            {
                valid = ValidateControlsRequiredInfo(c);
                if (!valid)
                {
                    break;
                }
            }
            return valid;
        }
        /// <summary>
        /// Depth-first: the control itself is checked if it implements IControlRuleSpecificInfoSet,
        /// then its children, and false from any descendant ends the walk.
        /// </summary>
        protected bool ValidateControlsRequiredInfo(Control contrl)
        {
            bool valid = true;
            if (contrl  is IControlRuleSpecificInfoSet)
            {
                valid = ((IControlRuleSpecificInfoSet)contrl).ValidateRequiredInfoBeforeSave();
                if (!valid)
                {
                    return false;
                }
            }
            if (contrl.HasChildren)
            {
                foreach (Control c in contrl.Controls)
                {
                    valid = ValidateControlsRequiredInfo(c);
                    if (!valid)
                    {
                        break;
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// A control without children is simply disabled. Inside a container, grids lock column
        /// editing and their context menu, text boxes become ReadOnly, and buttons, numeric editors
        /// and tool strips are disabled. Other nested containers are recursed into, and other
        /// leaves except labels are disabled. The container passed in keeps its own Enabled state.
        /// </summary>
        private   void SetControlReadOnly(Control c, bool isReadOnly)
        {
            if (c == null)
            {
                return;
            }
            if (!c.HasChildren)
            {
                c.Enabled = !isReadOnly;
                return;
            }
            foreach (Control control in c.Controls)
            {
                if (control is DevExpress.XtraGrid.GridControl)
                {
                    //设置表格列
                    var dgv = control as DevExpress.XtraGrid.GridControl;
                    // The grid's MainView is cast with as, and the column loop expects a GridView.
                    var gv = dgv.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in gv.Columns)
                    {
                        col.OptionsColumn.AllowEdit = !isReadOnly;
                    }
                    //设置右键菜单
                    if (dgv.ContextMenuStrip != null)
                    {
                        dgv.ContextMenuStrip.Enabled = !isReadOnly;
                    }
                }
                else if (control is Button)
                {
                    control.Enabled = !isReadOnly;
                }
                else if (control is TextBox)
                {
                    ((TextBox)control).ReadOnly = isReadOnly;
                }
                else if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).Enabled = !isReadOnly;
                }
                else if (control is ToolStrip)
                {
                    control.Enabled = !isReadOnly;
                }
                else if (control.HasChildren)
                {
                    SetControlReadOnly(control, isReadOnly);
                }
                else
                {
                    if (!(control is Label))
                    {
                        control.Enabled = !isReadOnly;
                    }
                }
            }
        }
        /// <summary>
        /// Applies the read-only walk to each top-level control of the form; passing false reverses
        /// it.
        /// </summary>
        public void SetReadOnly(bool isReadOnly)
        {
            foreach (Control c in this.Controls)
            {
                SetControlReadOnly(c, isReadOnly);
            }
        }
        /// <summary>
        /// The form-level hook run first by ValidateRequiredInfoBeforeSaveRule; the default
        /// accepts, and subclasses override it to add their own checks.
        /// </summary>
        public virtual bool ValidateRequiredInfoBeforeSave()
        {
            return true;
        }


        public void SetRuleInfo(VALRELIO.Runtime.Metadata.Model.Entity.Rules.IRuleInfo rule)
        {
        }
    }
}
