/*
 * Shows a date level's referenced values in a grid and keeps that grid in step with the model.
 * ModelToUI rebuilds a binding list of ReferencedValueDisplay wrappers from
 * IDateLevelInfo.ReferencedValue, and a ListChanged handler copies adds and deletes made on that
 * list back into the model. Toolbar and context-menu commands reach ExecuteCommand. Create and
 * modify open a dialog and then reload the grid, delete removes from the model and then reloads,
 * and move up or down reorders the binding list. GetCommandState enables commands based on
 * read-only mode and the grid selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;


using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Listener;

using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;

using ListChangedEventArgs = VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs;



namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// 时间粒度参考值控件
    /// </summary>
    public class DateLevelReferencedValueCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// 时间粒度信息
        /// </summary>
        IDateLevelInfo levelInfo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_RefValueList;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colValueCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.ToolStrip toolStrip_RuleActions;
        private DevExpress.XtraGrid.Columns.GridColumn colRefferencedType;

        /// <summary>
        /// 绑定的参考值列表数据
        /// </summary>
        BindingListEx<ReferencedValueDisplay> _ReferValueDisplayInfo = new BindingListEx<ReferencedValueDisplay>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public DateLevelReferencedValueCtrl()
        {
            // InitializeComponent has to run first, because the command setup reads the tool strip
            // and the grid, and the data source binding needs gridControl1 to exist.
            InitializeComponent();
            // Builds the commands only if the tool strip is enabled and visible at this point;
            // otherwise the grid gets no context menu and the tool strip stays empty.
            InitStudioCommandContainer();
            this.gridControl1.DataSource = this._ReferValueDisplayInfo;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="editorModel">编辑的Model</param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // Kept in a field so that the command handlers and the ListChanged handler can reach
            // the model being edited.
            levelInfo = editorModel as IDateLevelInfo;

            // The handler is detached while the list is rebuilt, so that Clear and the Adds below
            // are not copied back into the model. Without this, every reload would duplicate or
            // remove model entries.
            this._ReferValueDisplayInfo.ListChanged -= _properties_ListChanged;
            this._ReferValueDisplayInfo.Clear();
            ReferencedValueDisplay disValue = null;
            foreach (var item in levelInfo.ReferencedValue)
            {
                disValue = new ReferencedValueDisplay(item);
                this._ReferValueDisplayInfo.Add(disValue);
            }
            // Removing the handler before adding it again keeps exactly one subscription, however
            // many times ModelToUI runs.
            this._ReferValueDisplayInfo.ListChanged += _properties_ListChanged; 
        }

        /// <summary>
        /// Copies structural changes made on the binding list into levelInfo.ReferencedValue, using
        /// the wrapped model object of each display row. Any action other than Add or Delete is
        /// ignored.
        /// </summary>
        private void _properties_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // An index of -1 appends to the model. Any other index inserts at that same
                    // position, so the model order matches the grid order.
                    if (e.Index == -1)
                    {
                        levelInfo.ReferencedValue.Add(((ReferencedValueDisplay)e.NewValue).ReferencedDateLevelValue);
                    }
                    else
                    {
                        levelInfo.ReferencedValue.Insert(e.Index, ((ReferencedValueDisplay)e.NewValue).ReferencedDateLevelValue);
                    }
                    break;
                case ActionType.Delete:
                    levelInfo.ReferencedValue.Remove(((ReferencedValueDisplay)e.OldValue).ReferencedDateLevelValue);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 初始化STUDIO命令
        /// </summary>
        void InitStudioCommandContainer()
        {
            if (!this.toolStrip_RuleActions.Enabled || !this.toolStrip_RuleActions.Visible)
            {
                return;
            }

            StudioCommandContainer commandContainer = new StudioCommandContainer();
            commandContainer.Target = this;
            commandContainer.AddCommand(new CommonCommands.AddCmd());
            commandContainer.AddCommand(new CommonCommands.ModifyCmd());
            commandContainer.AddCommand(new CommonCommands.DeleteCmd());
            commandContainer.AddCommand(new CommonCommands.MoveUpCmd());
            commandContainer.AddCommand(new CommonCommands.MoveDownCmd());

            this.gridControl1.ContextMenuStrip = commandContainer.BuildContextMenu();
            commandContainer.BuildToolStrip(this.toolStrip_RuleActions);
        }

        #region Command实现
        /// <summary>
        /// 删除命令
        /// </summary>
        private void DeleteCmd()
        {
            // With multiselect on, only the first selected row is deleted.
            ReferencedValueDisplay[] selected = GridViewUtils.GetSelectedObjects<ReferencedValueDisplay>(this.grv_RefValueList);
            if (selected == null || selected.Length == 0)
            {
                return;
            }

            var item = selected[0].ReferencedDateLevelValue;
            if (item == null)
            {
                return;
            }
            // The value is removed from the model directly rather than from the binding list. The
            // rebuild that follows then drops its row while the handler is detached, so the value
            // is removed only once.
            this.levelInfo.ReferencedValue.Remove(item);
            this.ModelToUI(this.levelInfo);
        }
        /// <summary>
        /// 创建命令
        /// </summary>
        private void CreateCmd()
        {
            // Without a loaded date level there is no model to pass to the dialog or to reload
            // from.
            if (this.levelInfo == null)
            {
                return;
            }

            // A null display value tells CreateOrEditReferValue to open the dialog in create mode.
            CreateOrEditReferValue(null);
        }
        /// <summary>
        /// 修改命令
        /// </summary>
        private void ModifyCmd()
        {
            ReferencedValueDisplay[] selected = GridViewUtils.GetSelectedObjects<ReferencedValueDisplay>(this.grv_RefValueList);
            if (selected == null || selected.Length == 0)
            {
                return;
            }
            // Only the first selected row is edited; with no selection the method does nothing.
            var item = selected[0];

            CreateOrEditReferValue(item);
        }

        /// <summary>
        /// 向上移动一行
        /// </summary>
        private void MoveUp()
        {
            // Works on the binding list and the grid's selected rows, not on the model itself.
            GridViewUtils.MoveUpSelected<ReferencedValueDisplay>(this._ReferValueDisplayInfo, this.grv_RefValueList);
        }

        /// <summary>
        /// 向下移动一行
        /// </summary>
        private void MoveDown()
        {
            GridViewUtils.MoveDownSelected<ReferencedValueDisplay>(this._ReferValueDisplayInfo, this.grv_RefValueList); 
        }
        /// <summary>
        /// 创建或编辑参考值
        /// </summary>
        /// <param name="displayValue"></param>
        private void  CreateOrEditReferValue(ReferencedValueDisplay displayValue)
        {
            // When nothing is passed, editTarget and index stay null and -1, which marks a new
            // value for the dialog.
            IReferencedDateLevelValue editTarget = displayValue == null ? null : displayValue.ReferencedDateLevelValue;
            // The index is taken before the dialog opens, because ModelToUI creates new wrapper
            // objects and IndexOf would fail to find the old one afterwards.
            int index = displayValue == null ? -1 : this._ReferValueDisplayInfo.IndexOf(displayValue);
            using (var dlg = new AddDateLevelRefferValueDialog(levelInfo, editTarget, this.Context))
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                // A cancelled dialog leaves both the grid and the selection as they were.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The dialog is given levelInfo and the edited value, so the grid is rebuilt from
                // the model to show whatever the dialog changed.
                this.ModelToUI(levelInfo);
                // When editing, the same row is selected again; when creating, the last row is
                // selected. For example, with 3 rows and a new value added, Count is 4 and row 3
                // is selected.
                int setSelect = displayValue != null ? index : this._ReferValueDisplayInfo.Count - 1;
                this.grv_RefValueList.SelectRow(setSelect);
            }
        }

        #endregion

        #region IStudioCommandTarget 成员
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId"></param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any pending cell edit before a command reads or changes the list.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    CreateCmd();
                    break;
                case StudioCmdID.cmdidModify:
                    ModifyCmd();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteCmd();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
                // Clipboard commands are accepted but do nothing here.
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidPaste:
                default:
                    break;
            }
        }
        /// <summary>
        /// 获取命令的状态
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Read-only mode disables every command, whatever the selection.
            if (this.IsReadOnlyMode)
            {
                return CommandState.Disabled;
            }

            CommandState cs = CommandState.Disabled;
            switch (commandId)
            {
                // All of these add IDs report as enabled, but ExecuteCommand acts only on
                // cmdidAdd.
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
                    cs = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                case StudioCmdID.cmdidModify:
                    {
                        // Delete, move and modify are enabled only while at least one grid row is
                        // selected.
                        cs = (this.grv_RefValueList.GetSelectedRows().Length > 0) ? CommandState.Enabled : CommandState.Disabled;
                    }
                    break;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidPaste:
                default:
                    cs = CommandState.Disabled;
                    break;
            }
            return cs;
        }
        #endregion

        /// <summary>
        /// 双击修改参考值
        /// </summary>
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click edits the first selected row and does nothing if no row is selected.
            ModifyCmd();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it was created, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面组件
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grv_RefValueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefferencedType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValueCollection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolStrip_RuleActions = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_RefValueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridControl1);
            this.groupBox1.Controls.Add(this.toolStrip_RuleActions);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 302);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "粒度参照值";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 42);
            this.gridControl1.MainView = this.grv_RefValueList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(494, 257);
            this.gridControl1.TabIndex = 11;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_RefValueList});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // grv_RefValueList
            // 
            this.grv_RefValueList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.grv_RefValueList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.grv_RefValueList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTitle,
            this.colRefferencedType,
            this.colValueCollection});
            this.grv_RefValueList.GridControl = this.gridControl1;
            this.grv_RefValueList.Name = "grv_RefValueList";
            this.grv_RefValueList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_RefValueList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_RefValueList.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.grv_RefValueList.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.grv_RefValueList.OptionsCustomization.AllowColumnMoving = false;
            this.grv_RefValueList.OptionsCustomization.AllowFilter = false;
            this.grv_RefValueList.OptionsCustomization.AllowGroup = false;
            this.grv_RefValueList.OptionsMenu.EnableColumnMenu = false;
            this.grv_RefValueList.OptionsMenu.EnableFooterMenu = false;
            this.grv_RefValueList.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_RefValueList.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grv_RefValueList.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_RefValueList.OptionsSelection.MultiSelect = true;
            this.grv_RefValueList.OptionsView.RowAutoHeight = true;
            this.grv_RefValueList.OptionsView.ShowDetailButtons = false;
            this.grv_RefValueList.OptionsView.ShowGroupPanel = false;
            this.grv_RefValueList.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 82;
            // 
            // colTitle
            // 
            this.colTitle.AppearanceCell.Options.UseTextOptions = true;
            this.colTitle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colTitle.Caption = "粒度值";
            this.colTitle.FieldName = "Value";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 1;
            this.colTitle.Width = 76;
            // 
            // colRefferencedType
            // 
            this.colRefferencedType.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefferencedType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colRefferencedType.Caption = "参照类型";
            this.colRefferencedType.FieldName = "ReferTypeName";
            this.colRefferencedType.Name = "colRefferencedType";
            this.colRefferencedType.OptionsColumn.AllowEdit = false;
            this.colRefferencedType.Visible = true;
            this.colRefferencedType.VisibleIndex = 2;
            this.colRefferencedType.Width = 64;
            // 
            // colValueCollection
            // 
            this.colValueCollection.Caption = "参照值";
            this.colValueCollection.FieldName = "ReferValue";
            this.colValueCollection.Name = "colValueCollection";
            this.colValueCollection.OptionsColumn.AllowEdit = false;
            this.colValueCollection.Visible = true;
            this.colValueCollection.VisibleIndex = 3;
            this.colValueCollection.Width = 253;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // toolStrip_RuleActions
            // 
            this.toolStrip_RuleActions.Location = new System.Drawing.Point(3, 17);
            this.toolStrip_RuleActions.Name = "toolStrip_RuleActions";
            this.toolStrip_RuleActions.Size = new System.Drawing.Size(494, 25);
            this.toolStrip_RuleActions.TabIndex = 10;
            this.toolStrip_RuleActions.Text = "toolStrip1";
            // 
            // DateLevelReferencedValueCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DateLevelReferencedValueCtrl";
            this.Size = new System.Drawing.Size(500, 302);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_RefValueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 显示的参考值
    /// </summary>
    internal class ReferencedValueDisplay
    {
        /// <summary>
        /// The wrapped model object. The ListChanged handler and the delete and edit commands use
        /// it to map a grid row back to the model.
        /// </summary>
        public IReferencedDateLevelValue ReferencedDateLevelValue { get; private set; }

        public string Name { get; private set; }

        public string Value { get; private set; }

        /// <summary>
        /// 参照类型
        /// </summary>
        public ReferencedDateLevelType ReferType { get; private set; }

        /// <summary>
        /// 参考类型的文本
        /// </summary>
        public string ReferTypeName { get; private set; }

        /// <summary>
        /// 参照值
        /// </summary>
        public string ReferValue { get; private set; }

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private ReferencedValueDisplay()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="referDateValue">需要显示的对象</param>
        public ReferencedValueDisplay(IReferencedDateLevelValue referDateValue)
        {
            this.ReferencedDateLevelValue = referDateValue;
            //赋值其他属性
            this.Name = this.ReferencedDateLevelValue.Name;
            // The alias text is resolved for the current UI culture, so the "Value" column follows
            // the user's language.
            this.Value = this.ReferencedDateLevelValue.Alias.GetValue(CultureInfo.CurrentCulture);
            // The reference type is read from the date level two Owner steps up, so every row
            // under one date level shows the same type. The cast throws if that owner is not an
            // IDateLevelInfo.
            this.ReferType = ((IDateLevelInfo)((IReferencedDateLevelValue)this.ReferencedDateLevelValue).Owner.Owner).ReferencedType;
            // Looks up the display text for the type in a table keyed by ReferencedDateLevelType.
            this.ReferTypeName = BIHelper.REFERRENCEDATELEVELS[ReferType];
            // Computed once in the constructor, so later changes to the model value show only
            // after ModelToUI rebuilds the rows.
            this.ReferValue = GetValueList(this.ReferencedDateLevelValue);

        }
        /// <summary>
        /// 得到参考值的Value值
        /// </summary>
        /// <param name="target">目标参考值</param>
        /// <returns></returns>
        private string GetValueList(IReferencedDateLevelValue target)
        {
            // Keys are sorted ascending so the text follows key order rather than storage order.
            // For example, keys {3, 1, 2} produce the values for 1, 2 and 3 in that order. An
            // empty collection gives an empty string.
            int[] arr = target.ValueCollection.Keys.OrderBy(n => n).ToArray();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                sb.Append(target.ValueCollection.Values[arr[i]].GetValue(CultureInfo.CurrentCulture));
                // A comma goes between entries only, with none after the last; for example
                // "a,b,c".
                if (i != arr.Length - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }
    }
}
