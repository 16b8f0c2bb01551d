/*
 * Shows a business form's activities in a DevExpress grid and lets the user add, copy, delete,
 * reorder and extend them through one command container that builds both a context menu and
 * toolbar buttons. ModelToUI fills a display binding list from the form's Activities, and a
 * ListChanged handler then copies later adds and removes back into that collection, so changes
 * made through the list reach the model. Selection changes raise an event carrying the previously
 * and newly selected activity, and deletion raises its own event. ExecuteCommand commits any
 * pending grid edit before dispatching, and GetCommandState ties most commands to having a
 * selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.BizForm.AuthItem;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands;
using VALRELIO.Studio.Metadata;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    /// <summary>
    /// Event data for a selection change, pairing the activity reported last time with the one now
    /// selected.
    /// </summary>
    public class BizFormListPropertyItemSelectIndexChangedEventArgs<T>
    {
        public T OldValue { get; private set; }

        public T NewValue { get; private set; }

        /// <summary>
        /// The previous item comes first and the current item second, which is the reverse of the
        /// order the properties are assigned in.
        /// </summary>
        public BizFormListPropertyItemSelectIndexChangedEventArgs(T lastSelectedItem, T currentSelectedItem)
        {
            NewValue = currentSelectedItem;
            OldValue = lastSelectedItem;
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
    public class BizActivityListCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        public event BizActivityDeletedEventHandler BizActivityDeleted;

        public event BizActivitySelectIndexChangedEventHandler BizActivitySelectIndexChanged;

        #region Property
        /// <summary>
        /// Row source for the grid, bound in the constructor; each entry wraps one activity, and
        /// with sorting disabled its order is the grid's row order.
        /// </summary>
        BindingListEx<BizActivityInfoForDisplay> _BizActivitiesForDisplay = new BindingListEx<BizActivityInfoForDisplay>();
        /// <summary>
        /// Remembered after each selection event and passed as OldValue in the next one; ModelToUI
        /// does not reset it, so the first event after loading another form still reports the
        /// earlier form's activity.
        /// </summary>
        private IBizActivityInfo _LastSelectedActivityfo;
        /// <summary>
        /// Form being edited, set only by ModelToUI; Create reads it without a check, so commands
        /// need a loaded form first.
        /// </summary>
        private VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo _BizForm;
        #endregion
        #region Constructor
        public BizActivityListCtrl()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it reads the toolbar's state and
            // attaches the grid's context menu.
            InitStudioCommandContainer();

            this.gridControl1.DataSource = _BizActivitiesForDisplay;
        }
        void InitStudioCommandContainer()
        {
            // When the toolbar is disabled or hidden at construction, neither the context menu nor
            // the toolbar buttons are built.
            if (!this.toolStrip_BizActivityActions.Enabled || !toolStrip_BizActivityActions.Visible)
            {
                return;
            }
            StudioCommandContainer cc = new StudioCommandContainer();
            // Commands query and execute through this control's IStudioCommandTarget methods.
            cc.Target = this;
            cc.AddCommand(new AddCmd());
            cc.AddCommand(new MakeCopyCmd());
            cc.AddCommand(new AddBizAuthItemExtDataCmd());
            cc.AddCommand(new DeleteCmd());
            cc.AddCommand(new MoveUpCmd());
            cc.AddCommand(new MoveDownCmd());

            this.gridControl1.ContextMenuStrip = cc.BuildContextMenu();
            cc.BuildToolStrip(toolStrip_BizActivityActions);

        }
        #endregion
        #region Command Operation
        void Delete()
        {
            GridViewUtils.DeleteSelected(grv_BizActivities);
            // Raised after the removal regardless of how many rows were removed.
            OnBizActivityDeleted();
        }
        void Create()
        {
            // Clearing first makes the new row the only selection at the end.
            this.grv_BizActivities.ClearSelection();
            // Snapshot of current activities, used both for unique names and for the default
            // check.
            IBizActivityInfo[] bizActivityInfos = _BizActivitiesForDisplay.Select(display => { return display.ActivityInfo; }).ToArray();
            var newBizActivity = new BizActivityInfo()
            {
                Name = EditorUtils.GetUniqueName(bizActivityInfos, "Activity"),
                FlowNodeType = string.Empty,
            };
            newBizActivity.Alias.SetValue(System.Globalization.CultureInfo.CurrentCulture, "业务活动");
            bool existDefault = false;
            if (bizActivityInfos != null)
            {
                foreach (var view in bizActivityInfos)
                {
                    if (view.IsDefaultActivity)
                    {
                        existDefault = true;
                        break;
                    }
                }
            }
            // The new activity becomes default only when none exists, so the first activity added
            // to an empty list is the default.
            newBizActivity.IsDefaultActivity = !existDefault;

            // A form with pages gets a page activity aimed at its first page; otherwise it gets a
            // service activity on the master entity.
            if (this._BizForm.Pages != null && this._BizForm.Pages.Count > 0)
            {
                newBizActivity.ActivityType = BizActivityType.Page;
                // For a BizPageInfo the target page's full name is used, plus its first state's
                // name when it has states.
                if (this._BizForm.Pages[0] is BizPageInfo)
                {
                    //EXT模式
                    newBizActivity.MetadataObjectName = ((BizPageInfo)this._BizForm.Pages[0]).TargetPage.FullName;
                    if (((BizPageInfo)this._BizForm.Pages[0]).TargetPage.States != null && ((BizPageInfo)this._BizForm.Pages[0]).TargetPage.States.Count > 0)
                    {
                        newBizActivity.PageState = ((BizPageInfo)this._BizForm.Pages[0]).TargetPage.States[0].Name;
                    }
                }
                else
                {
                    //HTML模式
                    newBizActivity.MetadataObjectName = this._BizForm.Pages[0].FullName;
                }
            }
            else
            {
                newBizActivity.ActivityType = BizActivityType.Service;
                // MasterEntity must be a BizEntityInfo here, or the cast throws; the entity's
                // first operation, if any, becomes the operation.
                newBizActivity.MetadataObjectName = ((BizEntityInfo)this._BizForm.MasterEntity).TargetEntity.FullName;
                if (((BizEntityInfo)this._BizForm.MasterEntity).TargetEntity.Operations != null && ((BizEntityInfo)this._BizForm.MasterEntity).TargetEntity.Operations.Count > 0)
                {
                    newBizActivity.OperationName = ((BizEntityInfo)this._BizForm.MasterEntity).TargetEntity.Operations[0].Name;
                }
            }
            // The title is made unique against the same snapshot.
            newBizActivity.Alias.SetValue(System.Globalization.CultureInfo.CurrentCulture, EditorUtils.GetUniqueName(bizActivityInfos, "Title"));
            // Inserting at Count appends; ListChanged then inserts at that index in the form, e.g.
            // with three activities, Activities.Insert(3, ...), which also appends while both
            // lists match.
            _BizActivitiesForDisplay.Insert(_BizActivitiesForDisplay.Count, new BizActivityInfoForDisplay(newBizActivity));
            // Selecting the new last row fires SelectionChanged, so listeners receive the new
            // activity.
            this.grv_BizActivities.SelectRow(_BizActivitiesForDisplay.Count - 1);
        }
        void AddExtData()
        {
            BizActivityInfoForDisplay[] selecteds = GridViewUtils.GetSelectedObjects<BizActivityInfoForDisplay>(grv_BizActivities);
            if (selecteds == null || selecteds.Length == 0)
            {
                UIUtils.ShowError("请先选择业务活动！");
                return;
            }
            // Only the first selected activity is edited, and the dialog is disposed when it
            // closes.
            using (BizAuthItemExtDataDialog frm = new BizAuthItemExtDataDialog(this.Context, selecteds[0].ActivityInfo))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }
        void MakeCopyCmd()
        {
            BizActivityInfoForDisplay[] selecteds = GridViewUtils.GetSelectedObjects<BizActivityInfoForDisplay>(grv_BizActivities);
            if (selecteds == null || selecteds.Length == 0)
            {
                return;
            }
            if (_BizForm == null)
            {
                return;
            }
            // Names are checked against the list as it stood before copying, since this snapshot
            // is taken once.
            IBizActivityInfo[] bizActivityInfos = _BizActivitiesForDisplay.Select(display => { return display.ActivityInfo; }).ToArray();
            foreach (var bizActivityForDisplay in selecteds)
            {
                if (bizActivityForDisplay == null || bizActivityForDisplay.ActivityInfo == null)
                    continue;
                IBizActivityInfo clone = bizActivityForDisplay.ActivityInfo.DeepClone();
                // A copy is never the default, so the existing default stays the only one.
                clone.IsDefaultActivity = false;
                clone.Name = EditorUtils.GetUniqueName(bizActivityInfos, clone.Name);
                _BizActivitiesForDisplay.Insert(_BizActivitiesForDisplay.Count, new BizActivityInfoForDisplay(clone));
                // Selection is cleared on every pass, so after the loop only the last copy is
                // selected; each SelectRow can raise a selection event.
                this.grv_BizActivities.ClearSelection();
                this.grv_BizActivities.SelectRow(_BizActivitiesForDisplay.Count - 1);
            }
        }
        void MoveUp()
        {
            GridViewUtils.MoveUpSelected(_BizActivitiesForDisplay, grv_BizActivities);
        }
        void MoveDown()
        {
            GridViewUtils.MoveDownSelected(_BizActivitiesForDisplay, grv_BizActivities);
        }
        #endregion
        #region IStudioCommandTarget Members
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits an open cell edit before the command changes the list.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    Create();
                    break;
                case StudioCmdID.cmdidAddBizAuthItemExtData:
                    AddExtData();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case StudioCmdID.cmdidMakeCopy:
                    MakeCopyCmd();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            CommandState state = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    state = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                case StudioCmdID.cmdidMakeCopy:
                case StudioCmdID.cmdidAddBizAuthItemExtData:
                    // Every command except Add needs at least one selected row.
                    state = (grv_BizActivities.GetSelectedRows().Length > 0 ? CommandState.Enabled : CommandState.Disabled);
                    break;
                default:
                    state = CommandState.Disabled;
                    break;
            }
            return state;
        }
        #endregion

        void grv_BizActivities_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            BizActivityInfoForDisplay[] selecteds = GridViewUtils.GetSelectedObjects<BizActivityInfoForDisplay>(grv_BizActivities);
            // An empty selection returns quietly, so clearing the selection raises no event and
            // leaves the last item unchanged.
            if (selecteds == null || selecteds.Length == 0)
            {
                return;
            }

            if (selecteds[0].ActivityInfo == null)
            {
                UIUtils.ShowError("系统错误，所选的活动为空！");
                return;
            }

            // With multi-select on, only the first selected activity is reported.
            IBizActivityInfo curItem = selecteds[0].ActivityInfo;
            // The event is raised before the last item is updated, so it still carries the
            // previous activity as OldValue.
            OnBizActivitySelectIndexChanged(sender, new BizFormListPropertyItemSelectIndexChangedEventArgs<IBizActivityInfo>(_LastSelectedActivityfo, curItem));
            _LastSelectedActivityfo = curItem;
        }
        private void OnBizActivityDeleted()
        {
            if (BizActivityDeleted != null)
            {
                BizActivityDeleted();
            }
        }
        private void OnBizActivitySelectIndexChanged(object sender, BizFormListPropertyItemSelectIndexChangedEventArgs<IBizActivityInfo> e)
        {
            if (BizActivitySelectIndexChanged != null)
            {
                BizActivitySelectIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// Selected the corresponding lines according to the IBizActivityInfo
        /// </summary>
        /// <param name="activity"></param>
        public void SelectedActivity(IBizActivityInfo activity)
        {
            if (activity == null || this.grv_BizActivities.RowCount == 0 || _BizActivitiesForDisplay == null
                || _BizActivitiesForDisplay.Count == 0)
                return;
            // Gives up when grid rows and list entries differ in number, since row index and list
            // index must agree.
            if (this.grv_BizActivities.RowCount != _BizActivitiesForDisplay.Count)
                return;
            // A fresh wrapper is found by Contains and IndexOf only when the wrapper's equality
            // matches wrappers of the same activity.
            BizActivityInfoForDisplay target = new BizActivityInfoForDisplay(activity);
            if (target == null || !_BizActivitiesForDisplay.Contains(target))
                return;
            int index = _BizActivitiesForDisplay.IndexOf(target);
            if (index >= 0)
            {
                this.grv_BizActivities.ClearSelection();
                this.grv_BizActivities.SelectRow(index);
            }
        }
        /// <summary>
        /// selecte according row
        /// </summary>
        /// <param name="row"></param>
        public void SelectedActivity(int row)
        {
            // Clears the current selection first, so only the requested row ends up selected.
            if (row > this.grv_BizActivities.RowCount)
                return;
            this.grv_BizActivities.ClearSelection();
            this.grv_BizActivities.SelectRow(row);
        }

        #region Overriden Methods

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            EditorObject = editorModel;
            // The model must be a BizFormInfo, or the cast throws.
            _BizForm = (VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo)editorModel;

            // Detached during the reload so that clearing and refilling the display list does not
            // remove and re-add activities in the form; it is attached again afterwards.
            _BizActivitiesForDisplay.ListChanged -= _activities_ListChanged;
            _BizActivitiesForDisplay.Clear();
            // Each activity is cast to BizActivityInfo as it is wrapped.
            foreach (BizActivityInfo view in _BizForm.Activities)
            {
                _BizActivitiesForDisplay.Add(new BizActivityInfoForDisplay(view));
            }
            _BizActivitiesForDisplay.ListChanged += _activities_ListChanged;
            if (this.grv_BizActivities.RowCount > 0)
            {
                // Selecting the first row raises the selection event for the newly loaded form.
                this.grv_BizActivities.SelectRow(0);
            }
        }

        /// <summary>
        /// Only Add and Remove are copied into the form's Activities; any other action type leaves
        /// the form unchanged.
        /// </summary>
        void _activities_ListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case VALRELIO.Runtime.Metadata.Listener.ActionType.Add:
                    // An index of -1 means the entry went to the end, so the activity is appended.
                    if (e.Index == -1)
                        _BizForm.Activities.Add(((BizActivityInfoForDisplay)e.NewValue).ActivityInfo);
                    else
                        _BizForm.Activities.Insert(e.Index, ((BizActivityInfoForDisplay)e.NewValue).ActivityInfo);
                    break;
                case VALRELIO.Runtime.Metadata.Listener.ActionType.Remove:
                    // Removes the wrapped activity from the form by value, not by position.
                    _BizForm.Activities.Remove(((BizActivityInfoForDisplay)e.OldValue).ActivityInfo);
                    break;
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: cells are read-only and multi-select is on, while sorting, filtering,
        /// grouping and column moving are off, so row indexes stay equal to list indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.gBox_BizActivityList = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grv_BizActivities = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip_BizActivityActions = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gBox_BizActivityList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_BizActivities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gBox_BizActivityList
            // 
            this.gBox_BizActivityList.Controls.Add(this.gridControl1);
            this.gBox_BizActivityList.Controls.Add(this.toolStrip_BizActivityActions);
            this.gBox_BizActivityList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox_BizActivityList.Location = new System.Drawing.Point(0, 0);
            this.gBox_BizActivityList.Name = "gBox_BizActivityList";
            this.gBox_BizActivityList.Size = new System.Drawing.Size(201, 332);
            this.gBox_BizActivityList.TabIndex = 2;
            this.gBox_BizActivityList.TabStop = false;
            this.gBox_BizActivityList.Text = "业务活动列表";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 42);
            this.gridControl1.MainView = this.grv_BizActivities;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new System.Drawing.Size(195, 287);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_BizActivities});
            // 
            // grv_BizActivities
            // 
            this.grv_BizActivities.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.grv_BizActivities.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.grv_BizActivities.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTitle,
            this.colType,
            this.colIsDefault});
            this.grv_BizActivities.GridControl = this.gridControl1;
            this.grv_BizActivities.Name = "grv_BizActivities";
            this.grv_BizActivities.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_BizActivities.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_BizActivities.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.grv_BizActivities.OptionsBehavior.Editable = false;
            this.grv_BizActivities.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.grv_BizActivities.OptionsCustomization.AllowColumnMoving = false;
            this.grv_BizActivities.OptionsCustomization.AllowFilter = false;
            this.grv_BizActivities.OptionsCustomization.AllowGroup = false;
            this.grv_BizActivities.OptionsCustomization.AllowSort = false;
            this.grv_BizActivities.OptionsMenu.EnableColumnMenu = false;
            this.grv_BizActivities.OptionsMenu.EnableFooterMenu = false;
            this.grv_BizActivities.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_BizActivities.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grv_BizActivities.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_BizActivities.OptionsSelection.MultiSelect = true;
            this.grv_BizActivities.OptionsView.RowAutoHeight = true;
            this.grv_BizActivities.OptionsView.ShowDetailButtons = false;
            this.grv_BizActivities.OptionsView.ShowGroupPanel = false;
            this.grv_BizActivities.PaintStyleName = "WindowsXP";
            this.grv_BizActivities.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grv_BizActivities_SelectionChanged);
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "ActivityInfo.Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 60;
            // 
            // colTitle
            // 
            this.colTitle.Caption = "标题";
            this.colTitle.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTitle.FieldName = "ActivityInfo.Alias";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 1;
            this.colTitle.Width = 44;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colType
            // 
            this.colType.AppearanceCell.Options.UseTextOptions = true;
            this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colType.Caption = "类型";
            this.colType.FieldName = "ActivityTypeName";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            this.colType.Width = 43;
            // 
            // colIsDefault
            // 
            this.colIsDefault.AppearanceCell.Options.UseTextOptions = true;
            this.colIsDefault.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsDefault.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsDefault.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsDefault.Caption = "默认";
            this.colIsDefault.FieldName = "ActivityInfo.IsDefaultActivity";
            this.colIsDefault.Name = "colIsDefault";
            this.colIsDefault.Visible = true;
            this.colIsDefault.VisibleIndex = 3;
            this.colIsDefault.Width = 29;
            // 
            // toolStrip_BizActivityActions
            // 
            this.toolStrip_BizActivityActions.Location = new System.Drawing.Point(3, 17);
            this.toolStrip_BizActivityActions.Name = "toolStrip_BizActivityActions";
            this.toolStrip_BizActivityActions.Size = new System.Drawing.Size(195, 25);
            this.toolStrip_BizActivityActions.TabIndex = 4;
            this.toolStrip_BizActivityActions.Text = "toolStrip1";
            // 
            // BizActivityListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBox_BizActivityList);
            this.Name = "BizActivityListCtrl";
            this.Size = new System.Drawing.Size(201, 332);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gBox_BizActivityList.ResumeLayout(false);
            this.gBox_BizActivityList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_BizActivities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gBox_BizActivityList;
        private System.Windows.Forms.ToolStrip toolStrip_BizActivityActions;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_BizActivities;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDefault;

        #endregion
    }
}
