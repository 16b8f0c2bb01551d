/*
 * Lists a page's data rules for one data-source path, and optionally one field, in a grid. Users
 * can add any of eight rule kinds, edit a rule in a dialog, delete it, or toggle Enabled inline.
 * Toolbar and context-menu commands reach ExecuteCommand, which routes them to AddRule, EditRule
 * or DeleteRule. Those methods change pageInfo.DataRules and raise OnRuleAdded, but do not rebuild
 * the grid themselves. InitGrid rebuilds it and reads the isEdit and row fields those methods set
 * to decide which row to select. InitGrid must run before any command, because commands use
 * pageInfo and selectItemPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.EntityRule.Commands;

using VALRELIO.Studio.Common.Utils;
using DevExpress.XtraGrid.Views.Grid;

using VALRELIO.Studio.Editor.Utils;


using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    /// <summary>
    /// 页面数据规则编辑器
    /// </summary>
    public partial class RulesGridCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Set by InitGrid. Used for unique naming and passed into RuleEditDialog.
        /// </summary>
        private IPageInfo pageInfo;
        private string selectItemPath;

        /// <summary>
        /// Focused row handle saved by EditRule and reselected by InitGrid when isEdit is true.
        /// </summary>
        private int row; 
        /// <summary>
        /// Set just before OnRuleAdded is raised: true after an edit, false after an add or delete.
        /// If no handler is attached, it keeps its old value.
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// Raised with null sender and args after an add, a delete or a confirmed edit, not only
        /// after an add.
        /// </summary>
        public event EventHandler OnRuleAdded;
    
        public RulesGridCtrl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the container attaches to gridRules and
            // tsbCmd.
            InitStudioCommandContainer();
        }

        #region "命令"

        #region 命令设置

        /// <summary>
        /// 命令容器
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            cmdContainer.Target = this;

            // Groups the eight add IDs under one Add entry. Each ID has a matching command
            // registered below and a matching case in ExecuteCommand.
            CommonCommands.AddCmd command = new CommonCommands.AddCmd();
            command.AddSubCommand(StudioCmdID.cmdidAddCustomRule);
            command.AddSubCommand(StudioCmdID.cmdidAddDateTimeRangeRule);
            command.AddSubCommand(StudioCmdID.cmdidAddNumberRangeRule);
            command.AddSubCommand(StudioCmdID.cmdidAddPropertyComparisionRule);
            command.AddSubCommand(StudioCmdID.cmdidAddRegexRule);
            command.AddSubCommand(StudioCmdID.cmdidAddStringLengthRule);
            command.AddSubCommand(StudioCmdID.cmdidAddStringRule);
            command.AddSubCommand(StudioCmdID.cmdidAddExpressionConstraintRule);

            cmdContainer.AddCommand(new AddCustomRuleCmd());
            cmdContainer.AddCommand(new AddDateTimeRangeRuleCmd());
            cmdContainer.AddCommand(new AddNumberRangeRuleCmd());
            cmdContainer.AddCommand(new AddPropertyComparisionRuleCmd());
            cmdContainer.AddCommand(new AddRegexRuleCmd());
            cmdContainer.AddCommand(new AddStringLengthRuleCmd());
            cmdContainer.AddCommand(new AddStringRuleCmd());
            cmdContainer.AddCommand(new AddExpressionConstraintRuleCmd());
            cmdContainer.AddCommand(command);
            cmdContainer.AddCommand(new CommonCommands.ModifyCmd());
            cmdContainer.AddCommand(new CommonCommands.DeleteCmd());

            // The same container builds both the context menu and the toolbar, so both show the
            // same commands.
            this.gridRules.ContextMenuStrip = cmdContainer.BuildContextMenu();
            cmdContainer.BuildToolStrip(this.tsbCmd);
        }
        #endregion

        #region 实现IStudioCommandTarget接口

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any pending cell edit, such as a half-finished Enabled checkbox, before a
            // command reads the grid.
            UIUtils.EndCurrentEdit(this);

            // IDs without a case do nothing.
            switch (commandId)
            {
                case StudioCmdID.cmdidDelete:
                    DeleteRule();
                    break;
                case StudioCmdID.cmdidModify:
                    EditRule();
                    break;
                case StudioCmdID.cmdidAddNumberRangeRule:
                    AddRule(new NumberRangeRuleInfo( ));
                    break;
                case StudioCmdID.cmdidAddDateTimeRangeRule:
                    AddRule(new DateTimeRangeRuleInfo());
                    break;
                case StudioCmdID.cmdidAddStringRule:
                    AddRule(new StringRuleInfo());
                    break;
                case StudioCmdID.cmdidAddStringLengthRule:
                    AddRule(new StringLengthRuleInfo());
                    break;
                case StudioCmdID.cmdidAddPropertyComparisionRule:
                    AddRule(new PropertyComparisionRuleInfo());
                    break;
                case StudioCmdID.cmdidAddRegexRule:
                    AddRule(new RegexRuleInfo());
                    break;
                case StudioCmdID.cmdidAddCustomRule:
                    AddRule(new CustomRuleInfo());
                    break;
                case StudioCmdID.cmdidAddExpressionConstraintRule:
                    AddRule(new ExpressionConstraintRuleInfo());
                    break;
            }
        }

        /// <summary>
        /// Only Delete has a computed state. Every other ID, including Modify, is always Enabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidDelete:
                    return deleteCmdState;
                default:
                    return CommandState.Enabled;

            }
        }

        /// <summary>
        /// Checks only the first selected row. With cell multi-select and rows 2 and 5 selected,
        /// only row 2's rule decides. It is Disabled when nothing is selected or when that rule is
        /// IsRef or IsInherited.
        /// </summary>
        private CommandState deleteCmdState
        {
            get
            {

                int[] rownums = gvRules.GetSelectedRows();
                if (rownums.Count() == 0)
                {
                    return CommandState.Disabled;
                }
                object row = gvRules.GetRow(rownums[0]);
                var rule = ((RuleGridModel)row).Rule;
                if (rule.IsRef || rule.IsInherited)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 初始化 
        /// </summary>
        /// <param name="_pageInfo"></param>
        /// <param name="_selectItemPath"></param>
        /// <param name="_fieldName"></param>
        public void InitGrid(IPageInfo _pageInfo, string _selectItemPath, string _fieldName = "")
        {
            // Stored before filtering, so later commands work against the same page and path.
            this.pageInfo = _pageInfo;
            this.selectItemPath = _selectItemPath;

            List<IDataRuleInfo> rules;
            // An empty field name keeps every rule for the data source. Otherwise both the data
            // source and the property name must match exactly.
            if (_fieldName != "")
            {
                rules = _pageInfo.Rules
                    .Where(r => r.DataSource == _selectItemPath && r.PropertyName == _fieldName)
                    .Cast<IDataRuleInfo>().ToList();
            }
            else
            {
                rules = _pageInfo.Rules.Where(r => r.DataSource == _selectItemPath).Cast<IDataRuleInfo>().ToList();
            }

            List<RuleGridModel> gridsource = new List<RuleGridModel>();
            //在重新赋值数据之前,清空原来的数据源
            this.gridRules.DataSource = null;

            foreach (var rule in rules)
            {
                gridsource.Add(new RuleGridModel(rule));
            }

            this.gridRules.DataSource = gridsource;
            // With no matching rules, nothing is selected.
            if (rules.Count > 0)
            {
                if (isEdit)  //编辑后要定位的行号
                {
                    // After an edit, the handle saved in EditRule is selected again.
                    gvRules.SelectRow(row);
                    gvRules.FocusedRowHandle = row;
                }
                else //新添加的行号
                {
                    // After an add or delete, the last row is selected. For example, with 4 rules,
                    // handle 3 is selected.
                    gvRules.SelectRow(rules.Count - 1);
                    gvRules.FocusedRowHandle = rules.Count - 1;
                }
            }
        }

        #region 增删改

        private void AddRule(IDataRuleInfo rule)
        {
            ((IMetadataObject)rule).Name = EditorUtils.GetUniqueName(this.pageInfo.Rules.ToArray(), "UIDataRule");
            // The false flag marks a new rule; EditRule passes true.
            RuleEditDialog dialog = new RuleEditDialog(pageInfo, selectItemPath, Context, rule, false);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The rule is added only when the dialog returns OK. On cancel, the new object is
                // discarded.
                pageInfo.DataRules.Add(rule);

               if (OnRuleAdded != null)
                {
                    isEdit = false;
                    this.OnRuleAdded(null, null);
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void DeleteRule()
        {
            // Acts on the focused row, while deleteCmdState checks the first selected row.
            object row = gvRules.GetFocusedRow();
            if (row == null)
                return;

            var rule = ((RuleGridModel)row).Rule; 

            // Removes the rule from the page model. The grid keeps showing it until InitGrid runs
            // again.
            pageInfo.DataRules.Remove(rule);

           if (OnRuleAdded != null)
            {
                isEdit = false;
                this.OnRuleAdded(null, null);
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        void EditRule()
        {
            // The handle is stored before the null check, so the field changes even when no row is
            // focused.
            this.row = gvRules.FocusedRowHandle;
            object row = gvRules.GetFocusedRow();
            if (row == null)
                return;

            var rule = ((RuleGridModel)row).Rule;

            // Nothing is added to any list on OK; only the event is raised.
            RuleEditDialog dialog = new RuleEditDialog(pageInfo, selectItemPath, Context, rule, true);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (this.OnRuleAdded != null)
                {
                    isEdit = true;
                    this.OnRuleAdded(null, null);
                }
            }

        }
        #endregion

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRules_DoubleClick(object sender, EventArgs e)
        {
            // Follows the same path as Modify, but skips the EndCurrentEdit call that
            // ExecuteCommand makes.
            EditRule();
        }

        /// <summary>
        /// 显示编辑器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvRules_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Only visible column 0, Enabled, may open an editor. The designer also marks the
            // other columns non-editable.
            if (gvRules.FocusedColumn.VisibleIndex != 0)
            {
                e.Cancel = true;
                return;
            }
            int row = gvRules.FocusedRowHandle;
            // Rules from an entity cannot have Enabled toggled. Inherited rules can, although they
            // cannot be deleted.
            bool isRef = ((RuleGridModel)gvRules.GetRow(row)).Rule.IsRef;
            //来自实体的规则不可编辑
            if (isRef)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
        }

        /// <summary>
        /// 修改值后存储
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvRules_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Matches by column Name, so renaming colEnabled would silently stop this write-back.
            if (e.Column.Name != "colEnabled")
                return;

            var gridModel = (RuleGridModel)gvRules.GetRow(e.RowHandle);

            // Writes on CellValueChanging, so Rule.Enabled follows each checkbox click before the
            // edit commits. The bound Enabled setter writes the same value again on commit.
            gridModel.Rule.Enabled = (bool)e.Value;
        }

        /// <summary>
        /// UI模型
        /// </summary>
        private class RuleGridModel
        {
            public IDataRuleInfo Rule;

            public RuleGridModel(IDataRuleInfo _rule)
            {
                Rule = _rule;
                this.RuleTypeName = _rule.RuleTypeName;
                this.RuleDiscription = _rule.ToString();
            }

            public string PropertyName
            {
                get
                {
                    // An empty property name shows as "-". For example, Description "Age" with no
                    // property name gives "Age (-)", and an empty Description gives just the name.
                    string _propertyName = "-";
                    if (!string.IsNullOrEmpty(Rule.PropertyName))
                    {
                        _propertyName = Rule.PropertyName;
                    }

                    string _propertyDescription = Rule.Description.ToString();
                    if (_propertyDescription != "")
                    {
                        return _propertyDescription + " (" + _propertyName + ")";
                    }
                    else
                    {
                        return _propertyName;
                    }
                }
            }

            public string RuleTypeName { get; set; }
            
            public string IsRef
            {
                get
                {
                    if (Rule.IsRef)
                    {
                        // Text shown in the 来自实体 column: a check mark for entity rules, "-"
                        // otherwise.
                        return "√";
                    }
                    else
                    {
                        return "-";
                    }

                }
            }

            public string RuleDiscription { get; set; }

            /// <summary>
            /// Bound to colEnabled. Reads and writes go straight to the rule, so grid edits change
            /// the page model directly.
            /// </summary>
            public bool Enabled
            {
                get
                {
                    return Rule.Enabled;
                }
                set
                {
                    Rule.Enabled = value;
                }
            }
        }
    }
}
