/*
 * Lets the user edit a persistent entity's validation rules. The model arrives through ModelToUI,
 * and InitRuleList turns its rules into display rows bound to the grid. Clicking a row previews
 * that rule's text and trigger events in the lower panel. Add, modify and delete come from a
 * command container that feeds both the context menu and the toolbar, reach ExecuteCommand, and
 * either open a rule editor dialog or remove the rule. After every change RuleChanged is raised
 * first and the list is then rebuilt, with the selection placed according to the kind of change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.EntityRule
{
    public partial class RuleListAndPreviewCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Set only in ModelToUI; it is null when the model is not an IPersistentEntityInfo, and
        /// then InitRuleList leaves the grid empty.
        /// </summary>
        private IPersistentEntityInfo _CurrentEntity;
        /// <summary>
        /// The same list instance stays bound for the control's lifetime; InitRuleList clears and
        /// refills it instead of replacing it.
        /// </summary>
        private readonly BindingListEx<PropertyRuleDisplayInfo> _Rules2Show = new BindingListEx<PropertyRuleDisplayInfo>();
        /// <summary>
        /// Raised after a rule is added, edited or deleted, and before the list is rebuilt.
        /// </summary>
        public event IPersistentRuleChangedEventHandler RuleChanged;

        public RuleListAndPreviewCtrl()
        {
            // Must run first, because InitStudioCommandContainer reads toolStrip_RuleActions and
            // sets the grid's context menu, and both are created by the designer code.
            InitializeComponent();
            InitStudioCommandContainer();
            gridControl1.DataSource = _Rules2Show;
        }


        private void grv_RuleList_RowClick(object sender, RowClickEventArgs e)
        {
            #region 右边栏预览规则
            // GetRow returns the bound display row for the clicked handle; RuleInfoPreview ignores
            // a row whose Rule is null.
            var preview = (PropertyRuleDisplayInfo) grv_RuleList.GetRow(e.RowHandle);
            var rule = preview.Rule;
            RuleInfoPreview(rule);
            #endregion
        }

        private void grv_RuleList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Wired to the grid's CellValueChanging, so the new value is copied onto the display
            // row while the check box is still being toggled, before the edit is committed. The
            // value goes through its string form, so "True" and "False" parse and other text
            // throws FormatException.
            var enable = Convert.ToBoolean(e.Value.ToString());
            var display = (PropertyRuleDisplayInfo) grv_RuleList.GetRow(e.RowHandle);
            display.Enable = enable;
        }

        void grv_RuleList_DoubleClick(object sender, EventArgs e)
        {
            // Gives the same result as the Modify command, but it is not gated by GetCommandState.
            ModifyCmd();
        }


        /// <summary>
        /// 增加或编辑规则成功后回调，刷新右边栏规则列表
        /// </summary>
        /// <param name="changedType"></param>
        /// <param name="actedObject"></param>
        void editor_AddOrEditRuleSuccessEvent(RuleChangedType changedType, IRuleInfo actedObject)
        {
            // Callback that the add and edit dialogs raise on success. Outside listeners are told
            // before the rebuild, and the rebuild then uses changedType to choose which row to
            // select.
            if (RuleChanged != null)
            {
                RuleChanged(changedType, actedObject);
            }
            InitRuleList(changedType);
        }

        #region override function


        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // The "as" cast turns a model of any other type into null instead of throwing.
            _CurrentEntity = editorModel as IPersistentEntityInfo;
            // Added is passed so that on first load the last row is selected and previewed.
            InitRuleList(RuleChangedType.Added);
        }


        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            // Only colEnable follows readOnly. Every other column is forced non-editable in both
            // modes, so DoSetReadOnly(false) re-enables only the check box.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grv_RuleList.Columns)
            {
                if (column.Name != "colEnable")
                {
                    column.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    column.OptionsColumn.AllowEdit = !readOnly;
                }
            }
        }

        #endregion


        /// <summary>
        /// 初始化规则列表
        /// </summary>
        ///  <param name="changedType">刷新类型</param>
        private void InitRuleList(RuleChangedType changedType)
        {
            // Captured before the list is cleared, because clearing drops the grid selection. Only
            // the first selected rule is remembered.
            var topRuleSelected = GetTopSelectedRule();
            // Detaching the data source, clearing the list and then reattaching it makes the grid
            // rebind to the emptied list.
            gridControl1.DataSource = null;
            _Rules2Show.Clear();
            gridControl1.DataSource = _Rules2Show;
            // The preview is cleared here so that nothing stale stays on screen when the method
            // returns early.
            triggerEventsCtrl1.TriggerEvents = null;
            txt_RuleDescription.Text = string.Empty;

            if (_CurrentEntity == null)
            {
                return;
            }

            var ruleDisplaysSource = PropertyRuleDisplayInfoCovertor.Convert2DisplayPattern(_CurrentEntity);
            if (ruleDisplaysSource == null || ruleDisplaysSource.Count == 0)
            {
                return;
            }
            // If no row's Rule.Name equals the remembered name, an edit refresh selects the first
            // row.
            int topSelectedIndex = 0;
            for (int i = 0; i < ruleDisplaysSource.Count; i++)
            {
                // Entries without a Rule are not shown.
                if (ruleDisplaysSource[i].Rule != null)
                {
                    // The match is made by Name, so the remembered rule is found among the newly
                    // converted rows even when they are different objects.
                    if (topRuleSelected != null
                        && ruleDisplaysSource[i].Rule.Name == topRuleSelected.Name)
                    {
                        topSelectedIndex = i;
                    }
                    _Rules2Show.Add(ruleDisplaysSource[i]);
                }
            }
            if (grv_RuleList.RowCount > 0)
            {
                switch (changedType)
                {
                    // Deleted falls through to Added, so both select and preview the last row. For
                    // example, with 3 rows the code calls SelectRow(2) and previews the third
                    // entry.
                    case RuleChangedType.Deleted:
                    case RuleChangedType.Added:
                        //刷新选中行并预览(选中最后一行)
                        grv_RuleList.SelectRow(grv_RuleList.RowCount - 1);
                        RuleInfoPreview(ruleDisplaysSource[grv_RuleList.RowCount - 1].Rule);
                        break;
                    // The edited rule keeps its place. If it was the second of 3 rows,
                    // topSelectedIndex is 1 and that row is reselected.
                    case RuleChangedType.Edited:
                        grv_RuleList.SelectRow(topSelectedIndex); //选中被编辑的行
                        RuleInfoPreview(ruleDisplaysSource[topSelectedIndex].Rule);
                        break;
                }

            }


        }

        #region 右边栏相关

        /// <summary>
        /// MultiSelect is on, but only the first selected row counts. The method returns null when
        /// nothing is selected.
        /// </summary>
        private IRuleInfo GetTopSelectedRule()
        {
            var ruleDisplayInfos = GridViewUtils.GetSelectedObjects<PropertyRuleDisplayInfo>(grv_RuleList);
            if (ruleDisplayInfos == null || ruleDisplayInfos.Length == 0)
            {
                return null;
            }
            return ruleDisplayInfos[0].Rule;
        }

        /// <summary>
        /// 属性选择变化，显示改属性所关联的规则
        /// </summary>
        /// <param name="rule"></param>
        private void RuleInfoPreview(IRuleInfo rule)
        {
            // A null rule leaves the preview as it is; InitRuleList has already cleared it before
            // any call made from there.
            if (rule == null)
            {
                return;
            }
            // The description box shows the rule's ToString text, not a separate field.
            txt_RuleDescription.Text = rule.ToString();
            triggerEventsCtrl1.TriggerEvents = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(rule.Events.ToList());
        }


        #endregion


        #region 右键快捷菜单相关

        private void InitStudioCommandContainer()
        {
            //如果toolStrip和菜单都不可见,则不构建及相关操作(针对BPM)
            if (!toolStrip_RuleActions.Enabled || !toolStrip_RuleActions.Visible)
            {
                return;
            }

            var commandContainer = new StudioCommandContainer();
            // Setting Target to this control routes menu clicks to ExecuteCommand and state
            // queries to GetCommandState.
            commandContainer.Target = this;
            // The parent Add command groups nine rule kinds as sub-commands. ExecuteCommand also
            // handles the expression calculation and expression constraint IDs, but they are not
            // registered here.
            var addCmd = new CommonCommands.AddCmd();

            //第一次添加
            addCmd.AddSubCommand(StudioCmdID.cmdidAddAggregationRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddCustomRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddDateTimeRangeRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddNumberRangeRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddPropertyComparisionRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddRegexRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddStringLengthRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddStringRule);
            addCmd.AddSubCommand(StudioCmdID.cmdidAddUniqueRule);

            //添加具体操作
            commandContainer.AddCommand(new AddAggregationRuleCmd());
            commandContainer.AddCommand(new AddCustomRuleCmd());
            commandContainer.AddCommand(new AddDateTimeRangeRuleCmd());
            commandContainer.AddCommand(new AddNumberRangeRuleCmd());
            commandContainer.AddCommand(new AddPropertyComparisionRuleCmd());
            commandContainer.AddCommand(new AddRegexRuleCmd());
            commandContainer.AddCommand(new AddStringLengthRuleCmd());
            commandContainer.AddCommand(new AddStringRuleCmd());
            commandContainer.AddCommand(new AddUniqueRuleCmd());

            commandContainer.AddCommand(addCmd);
            commandContainer.AddCommand(new CommonCommands.ModifyCmd());
            commandContainer.AddCommand(new CommonCommands.DeleteCmd());

            // One container builds both the context menu and the toolbar, so the two share the
            // same commands and the same enabling logic.
            gridControl1.ContextMenuStrip = commandContainer.BuildContextMenu();
            commandContainer.BuildToolStrip(toolStrip_RuleActions);
        }


        private void DeleteRuleCmd()
        {
            // Only the first selected rule is deleted, even when several rows are selected.
            var ruleDisplayInfos = GridViewUtils.GetSelectedObjects<PropertyRuleDisplayInfo>(grv_RuleList);
            if (ruleDisplayInfos == null || ruleDisplayInfos.Length == 0)
            {
                return;
            }
            var rule = ruleDisplayInfos[0].Rule;
            if (rule == null)
            {
                return;
            }
            // Removal uses EditorObject rather than _CurrentEntity, and it stops quietly when that
            // is not a persistent entity.
            var entity = EditorObject as IPersistentEntityInfo;
            if (entity == null)
            {
                return;
            }
            // Rules are removed by name, then listeners are told and the list is rebuilt, which
            // selects the new last row.
            entity.Rules.Remove(rule.Name);
            if (RuleChanged != null)
            {
                RuleChanged(RuleChangedType.Deleted, rule);
            }
            InitRuleList(RuleChangedType.Deleted);
        }


     

        /// <summary>
        /// 创建校验规则
        /// </summary>
        /// <param name="rule"> </param>
        private void CreateRuleCmd(IRuleInfo rule)
        {
            // The editor receives the new blank rule, the entity and the Context. The using block
            // disposes the dialog after ShowDialog returns.
            using (var editor = RuleEditorFactory.CreateAddStateRuleEditor(rule, (IPersistentEntityInfo) EditorObject, Context, string.Empty))
            {
                // If the editor reports no property that matches this rule kind, nothing is shown.
                if (!editor.HasPropertiesMatechedRule)
                {
                    return;
                }
                editor.StartPosition = FormStartPosition.CenterScreen;
                editor.FormCreator = this;
                // This is subscribed before the dialog is shown, so a successful save raises
                // RuleChanged and rebuilds the list while the dialog is still in its using block.
                editor.AddOrEditRuleSucceed += editor_AddOrEditRuleSuccessEvent;
                if (!editor.InitFailed)
                {
                    editor.ShowDialog();
                }
            }
        }


        private void ModifyCmd()
        {
            var ruleDisplayInfos = GridViewUtils.GetSelectedObjects<PropertyRuleDisplayInfo>(grv_RuleList);
            if (ruleDisplayInfos == null || ruleDisplayInfos.Length == 0)
            {
                return;
            }
            var rule = ruleDisplayInfos[0].Rule;
            if (rule == null)
            {
                return;
            }
            // The edit editor is built from the rule and Context only. Unlike add, it does not
            // check for matching properties.
            using (var editor = RuleEditorFactory.CreateEditStateRuleEditor(rule, Context))
            {
                editor.StartPosition = FormStartPosition.CenterScreen;
                editor.FormCreator = this;
                editor.AddOrEditRuleSucceed += editor_AddOrEditRuleSuccessEvent;
                if (!editor.InitFailed)
                {
                    // In read-only mode the dialog still opens, but in read-only state, so a
                    // double-click can still be used to view a rule.
                    if (IsReadOnlyMode)
                    {
                        editor.SetReadOnly(true);
                    }
                    editor.ShowDialog();
                }
            }

        }
        #endregion

        #region IStudioCommandTarget Members

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Any edit still in progress in this control is ended before the command acts on the
            // list.
            UIUtils.EndCurrentEdit(this);
            // IDs not listed, including the parent Add, do nothing here.
            switch (commandId)
            {
                case StudioCmdID.cmdidAddUniqueRule:
                    CreateRuleCmd(new UniqueRuleInfo());
                    break;
                case StudioCmdID.cmdidAddNumberRangeRule:
                    CreateRuleCmd(new NumberRangeRuleInfo());
                    break;
                case StudioCmdID.cmdidAddDateTimeRangeRule:
                    CreateRuleCmd(new DateTimeRangeRuleInfo());
                    break;
                case StudioCmdID.cmdidAddPropertyComparisionRule:
                    CreateRuleCmd(new PropertyComparisionRuleInfo());
                    break;
                case StudioCmdID.cmdidAddStringRule:
                    CreateRuleCmd(new StringRuleInfo());
                    break;
                case StudioCmdID.cmdidAddStringLengthRule:
                    CreateRuleCmd(new StringLengthRuleInfo());
                    break;
                case StudioCmdID.cmdidAddAggregationRule:
                    CreateRuleCmd(new AggregationRuleInfo());
                    break;
                case StudioCmdID.cmdidAddExpressionCalculationRule:
                    CreateRuleCmd(new ExpressionCalculationRuleInfo());
                    break;
                case StudioCmdID.cmdidAddRegexRule:
                    CreateRuleCmd(new RegexRuleInfo());
                    break;
                case StudioCmdID.cmdidAddCustomRule:
                    CreateRuleCmd(new CustomRuleInfo());
                    break;
                case StudioCmdID.cmdidAddExpressionConstraintRule:
                    CreateRuleCmd(new ExpressionConstraintRuleInfo());
                    break;
                case StudioCmdID.cmdidModify:
                    ModifyCmd();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteRuleCmd();
                    break;
            }
        }


        public CommandState GetCommandState(StudioCmdID commandId)
        {
            //只读状态命令都不可用
            if (IsReadOnlyMode)
            {
                return CommandState.Disabled;
            }

            // Any ID not matched below stays Disabled.
            var commandState = CommandState.Disabled;

            switch (commandId)
            {
                // The parent Add and every add sub-command are enabled without regard to
                // selection.
                case StudioCmdID.cmdidAdd:
                case StudioCmdID.cmdidAddUniqueRule:
                case StudioCmdID.cmdidAddNumberRangeRule:
                case StudioCmdID.cmdidAddDateTimeRangeRule:
                case StudioCmdID.cmdidAddPropertyComparisionRule:
                case StudioCmdID.cmdidAddStringRule:
                case StudioCmdID.cmdidAddStringLengthRule:
                case StudioCmdID.cmdidAddAggregationRule:
                case StudioCmdID.cmdidAddExpressionCalculationRule:
                case StudioCmdID.cmdidAddRegexRule:
                case StudioCmdID.cmdidAddCustomRule:
                case StudioCmdID.cmdidAddExpressionConstraintRule:
                    commandState = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidModify:
                    // Modify and Delete each need at least one selected row.
                    commandState = grv_RuleList.GetSelectedRows().Length > 0
                        ? CommandState.Enabled
                        : CommandState.Disabled;
                    break;
                case StudioCmdID.cmdidDelete:
                    commandState = grv_RuleList.GetSelectedRows().Length > 0
                        ? CommandState.Enabled
                        : CommandState.Disabled;
                    break;
            }
            return commandState;
        }

      
        #endregion
}
}
