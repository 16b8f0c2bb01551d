/*
 * Edits a business form's list of authorization bindings in a grid by keeping two lists in step.
 * One is the model list passed to ModelToUI. The other is a display list of wrapper rows that the
 * grid is bound to. ModelToUI rebuilds the display list from the model with the change handler
 * detached, then reattaches it. After that, _properties_ListChanged mirrors adds and removes on
 * the display list into the model. Toolbar and context-menu commands run through ExecuteCommand
 * and are gated by GetCommandState. Create, modify and copy all pass through AddBindInfoDialog
 * before changing the display list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    public class AuthBindingInfoCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Model list received in ModelToUI; it also holds PageDataTypeCtrl entries that never
        /// appear in the grid.
        /// </summary>
        private NoKeyNotifierList<IAuthBindingInfo> _CurrentAuthBindings;
        /// <summary>
        /// Grid data source; changes to it reach _CurrentAuthBindings only while
        /// _properties_ListChanged is attached.
        /// </summary>
        private BindingListEx<AuthBindingInfoForDisplay> _DisplayAuthBindingSource = new BindingListEx<AuthBindingInfoForDisplay>();

        public AuthBindingInfoCtrl()
        {
            InitializeComponent();
            InitStudioCommandContainer();
            // Binding the grid here means ModelToUI only has to refill this same list instance.
            gridControl1.DataSource = _DisplayAuthBindingSource;
        }
        #region Command处理
        #region IStudioCommandTarget 成员
        CommandState CommonCmdState
        {
            get
            {
                // Row commands need at least one selected row and no open cell editor.
                if (grv_AuthItemBinding != null && grv_AuthItemBinding.SelectedRowsCount > 0 && !grv_AuthItemBinding.IsEditing)
                    return CommandState.Enabled;
                return CommandState.Disabled;
            }
        }

        /// <summary>
        /// 初始化命令列表
        /// </summary>
        void InitStudioCommandContainer()
        {
            // When the toolbar starts out disabled or hidden, neither the context menu nor the
            // toolbar buttons are built, so the grid gets no commands.
            if (!toolStrip_AuthItemBindAction.Enabled || !toolStrip_AuthItemBindAction.Visible)
                return;
            var commands = new StudioCommandContainer()
            {
                Target = this
            };

            commands.AddCommand(new AddCmd());
            commands.AddCommand(new DeleteCmd());
            commands.AddCommand(new MakeCopyCmd());
            commands.AddCommand(new ModifyCmd());
            commands.AddCommand(new MoveUpCmd());
            commands.AddCommand(new MoveDownCmd());
            gridControl1.ContextMenuStrip = commands.BuildContextMenu();
            commands.BuildToolStrip(toolStrip_AuthItemBindAction);
        }

        private void DeleteCmd()
        {
            GridViewUtils.DeleteSelected(grv_AuthItemBinding);
        }

        private void CreateCmd()
        {
            // A blank binding is wrapped and handed to the dialog. Only a non-null result is
            // added, so cancelling leaves both lists unchanged.
            var bind = new AuthBindingInfo();
            var displayBind = new AuthBindingInfoForDisplay(Context, bind, BizForm);
            var newBind = AddBindInfoDialog.Exec(Context, BizForm, displayBind);
            if (newBind != null)
            {
                // Adding to the display list is what puts the binding into the model, through the
                // Add branch of _properties_ListChanged.
                _DisplayAuthBindingSource.Add(newBind);
            }

        }
        private void MoveDownCmd()
        {
            GridViewUtils.MoveDownSelected(_DisplayAuthBindingSource, grv_AuthItemBinding);
        }
        private void MoveUpCmd()
        {
            GridViewUtils.MoveUpSelected(_DisplayAuthBindingSource, grv_AuthItemBinding);
        }
        private void ModifyCmd()
        {
            var objects = GridViewUtils.GetSelectedObjects<AuthBindingInfoForDisplay>(grv_AuthItemBinding);
            if (objects == null || objects.Length == 0) return;

            // Only the first selected row is edited, even when several are selected.
            var displayInfo = objects[0];
            var newBind = AddBindInfoDialog.Exec(Context, BizForm, displayInfo);
            if (newBind != null)
            {
                var pos = _DisplayAuthBindingSource.IndexOf(displayInfo);
                if (pos > -1)
                {
                    // Replacing by RemoveAt then Insert at the same index keeps the row's
                    // position. The Remove and Add notifications this raises are what carry the
                    // change into the model.
                    _DisplayAuthBindingSource.RemoveAt(pos);
                    _DisplayAuthBindingSource.Insert(pos, newBind);
                }
            }
        }
        private void MakeCopyCmd()
        {
            var objects = GridViewUtils.GetSelectedObjects<AuthBindingInfoForDisplay>(grv_AuthItemBinding);
            if (objects == null || objects.Length == 0) return;
            foreach (var item in objects)
            {
                // Only these five properties are carried into each copy.
                var copy = new AuthBindingInfo()
                {
                    BindingType = item.AuthBindingInfo.BindingType,
                    MetadataObjectName = item.AuthBindingInfo.MetadataObjectName,
                    PageState = item.AuthBindingInfo.PageState,
                    PageAction = item.AuthBindingInfo.PageAction,
                    ServiceOperation = item.AuthBindingInfo.ServiceOperation
                };
                // Each copy is appended to the end, and the selection moves to the last row.
                AddDisplayAuthBindingSource(new List<AuthBindingInfo> { copy });
            }
            if (grv_AuthItemBinding.GetSelectedRows().Length == 0)
                grv_AuthItemBinding.SelectRow(_DisplayAuthBindingSource.Count - 1);
            // After the loop the last appended copy is the selected row, so the dialog opens on
            // it. Example: selecting two of five rows appends copies at indexes 5 and 6, and
            // ModifyCmd then edits the copy at 6.
            ModifyCmd();
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Pending grid edits are committed before any command changes the list.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    CreateCmd();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteCmd();
                    break;
                case StudioCmdID.cmdidMakeCopy:
                    MakeCopyCmd();
                    break;
                case StudioCmdID.cmdidModify:
                    ModifyCmd();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUpCmd();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDownCmd();
                    break;
                // Cut, copy and paste are accepted here but do nothing.
                case StudioCmdID.cmdidCut:
                    break;
                case StudioCmdID.cmdidCopy:
                    break;
                case StudioCmdID.cmdidPaste:
                    break;
                default:
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            CommandState state = CommandState.Disabled;
            switch (commandId)
            {
                // Add is always available; the five row commands share CommonCmdState, and
                // everything else stays disabled.
                case StudioCmdID.cmdidAdd:
                    state = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                case StudioCmdID.cmdidMakeCopy:
                case StudioCmdID.cmdidModify:

                    state = CommonCmdState;
                    break;

                default:
                    state = CommandState.Disabled;
                    break;
            }
            return state;

        }
        #endregion
        #endregion
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            EditorObject = editorModel;
            // The model must be this list type, or the cast throws.
            _CurrentAuthBindings = (NoKeyNotifierList<IAuthBindingInfo>)editorModel;
            // The handler is detached during the refill so that rebuilding the rows does not add
            // the same bindings to the model a second time.
            _DisplayAuthBindingSource.ListChanged -= new ListChangedEventHandler(_properties_ListChanged);
            _DisplayAuthBindingSource.Clear();
            // Each item is cast to the concrete AuthBindingInfo, so any other IAuthBindingInfo
            // implementation would throw here.
            foreach (AuthBindingInfo item in _CurrentAuthBindings)
            {
                // PageDataTypeCtrl entries are created by _properties_ListChanged and are kept out
                // of the grid.
                if (item.BindingType == AuthBindingType.PageDataTypeCtrl)
                    continue;
                _DisplayAuthBindingSource.Add(new AuthBindingInfoForDisplay(Context, item, BizForm));
            }
            _DisplayAuthBindingSource.ListChanged += new ListChangedEventHandler(_properties_ListChanged);

        }

        /// <summary>
        /// 数据绑定对象
        /// </summary>
        public IBizFormInfo BizForm { get; set; }

        /// <summary>
        /// 绑定列表发生变更发生时，将变更反映到当前对象中
        /// </summary>
        void _properties_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any action other than Add or Remove leaves the model untouched.
            switch (e.ActionType)
            {
                default:
                    return;
                case ActionType.Add:
                    var displayInfo = (AuthBindingInfoForDisplay)e.NewValue;
                    if (displayInfo.AuthBindingInfo.BindingType == AuthBindingType.Page)
                    {
                        // A Page binding with no page state gets an extra hidden PageDataTypeCtrl
                        // binding. It is built from the type of the target page's first data
                        // context, if that type has a non-blank full name, and is appended to the
                        // model.
                        if (string.IsNullOrWhiteSpace(displayInfo.AuthBindingInfo.PageState))
                        {
                            var page = BizForm.Pages.FirstOrDefault(p => p.FullName == displayInfo.AuthBindingInfo.MetadataObjectName);
                            if (page is IBizPageInfo)
                            {
                                var nextPage = ((BizPageInfo)page).TargetPage;
                                if (nextPage.DataContext != null && nextPage.DataContext.Count > 0 && nextPage.DataContext[0].DataType != null && !string.IsNullOrWhiteSpace(nextPage.DataContext[0].DataType.FullTypeName))
                                {
                                    var authInfo = new AuthBindingInfo()
                                    {
                                        BindingType = AuthBindingType.PageDataTypeCtrl,
                                        MetadataObjectName = nextPage.DataContext[0].DataType.FullTypeName
                                    };
                                    _CurrentAuthBindings.Add(authInfo);
                                }
                            }
                        }
                        else
                        {
                            // A Page binding that has a page state is retyped to PageState before
                            // it is stored.
                            displayInfo.AuthBindingInfo.BindingType = AuthBindingType.PageState;
                        }
                    }
                    // The binding goes to the model at the display index it was added at, or to
                    // the end when no index is given.
                    if (e.Index > -1)
                        _CurrentAuthBindings.Insert(e.Index, displayInfo.AuthBindingInfo);
                    else
                        _CurrentAuthBindings.Add(displayInfo.AuthBindingInfo);
                    break;
                case ActionType.Remove:
                    // The model list is passed by ref, so the helper can replace the list this
                    // field refers to.
                    AuthItemHelper.DeleteBindingInfo(Context, ((AuthBindingInfoForDisplay)e.OldValue).AuthBindingInfo, ref _CurrentAuthBindings);
                    break;

            }
        }




        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            ModifyCmd();
        }
        /// <summary>
        /// Removes a display row without touching the model, by detaching the handler around the
        /// removal. It does nothing when the row is not in the list.
        /// </summary>
        private void RollBackDisplayAuthBindingSource(AuthBindingInfoForDisplay displayInfo)
        {
            if (_DisplayAuthBindingSource == null || _DisplayAuthBindingSource.Count == 0)
                return;
            if (!_DisplayAuthBindingSource.Contains(displayInfo))
                return;
            _DisplayAuthBindingSource.ListChanged -= new ListChangedEventHandler(_properties_ListChanged);
            _DisplayAuthBindingSource.Remove(displayInfo);
            _DisplayAuthBindingSource.ListChanged += new ListChangedEventHandler(_properties_ListChanged);

        }
        /// <summary>
        /// 把数据绑定列表加入到显示列表
        /// </summary>
        /// <param name="bindingInfos"></param>
        private void AddDisplayAuthBindingSource(List<AuthBindingInfo> bindingInfos)
        {
            // Null or empty input changes nothing, including the selection.
            if (bindingInfos == null || bindingInfos.Count == 0)
                return;
            Array.ForEach(bindingInfos.ToArray(), bind =>
            {
                var displayBind = new AuthBindingInfoForDisplay(Context, bind, BizForm);
                // Inserting at Count appends each row, so the rows keep the input order.
                _DisplayAuthBindingSource.Insert(_DisplayAuthBindingSource.Count, displayBind);
            });
            // Leaves only the newest row selected, which MakeCopyCmd relies on.
            grv_AuthItemBinding.ClearSelection();
            grv_AuthItemBinding.SelectRow(_DisplayAuthBindingSource.Count - 1);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and unsortable, so edits go only through the commands' dialog and
        /// rows keep the display list's order. Multi-select lets Delete and Make Copy act on
        /// several rows at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.gBox_Bindings = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grv_AuthItemBinding = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip_AuthItemBindAction = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gBox_Bindings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_AuthItemBinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gBox_Bindings
            // 
            this.gBox_Bindings.Controls.Add(this.gridControl1);
            this.gBox_Bindings.Controls.Add(this.toolStrip_AuthItemBindAction);
            this.gBox_Bindings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox_Bindings.Location = new System.Drawing.Point(0, 0);
            this.gBox_Bindings.Name = "gBox_Bindings";
            this.gBox_Bindings.Size = new System.Drawing.Size(322, 287);
            this.gBox_Bindings.TabIndex = 11;
            this.gBox_Bindings.TabStop = false;
            this.gBox_Bindings.Text = "绑定信息";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 42);
            this.gridControl1.MainView = this.grv_AuthItemBinding;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new System.Drawing.Size(316, 242);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_AuthItemBinding});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // grv_AuthItemBinding
            // 
            this.grv_AuthItemBinding.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.grv_AuthItemBinding.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.grv_AuthItemBinding.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue,
            this.gridColumn1});
            this.grv_AuthItemBinding.GridControl = this.gridControl1;
            this.grv_AuthItemBinding.Name = "grv_AuthItemBinding";
            this.grv_AuthItemBinding.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_AuthItemBinding.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_AuthItemBinding.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.grv_AuthItemBinding.OptionsBehavior.Editable = false;
            this.grv_AuthItemBinding.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.grv_AuthItemBinding.OptionsCustomization.AllowColumnMoving = false;
            this.grv_AuthItemBinding.OptionsCustomization.AllowFilter = false;
            this.grv_AuthItemBinding.OptionsCustomization.AllowGroup = false;
            this.grv_AuthItemBinding.OptionsCustomization.AllowSort = false;
            this.grv_AuthItemBinding.OptionsMenu.EnableColumnMenu = false;
            this.grv_AuthItemBinding.OptionsMenu.EnableFooterMenu = false;
            this.grv_AuthItemBinding.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_AuthItemBinding.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grv_AuthItemBinding.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_AuthItemBinding.OptionsSelection.MultiSelect = true;
            this.grv_AuthItemBinding.OptionsView.RowAutoHeight = true;
            this.grv_AuthItemBinding.OptionsView.ShowDetailButtons = false;
            this.grv_AuthItemBinding.OptionsView.ShowGroupPanel = false;
            this.grv_AuthItemBinding.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "绑定类型";
            this.colName.FieldName = "DisplayBindTypeName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Caption = "绑定对象名称";
            this.colValue.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colValue.FieldName = "DisPlayBindObjectName";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 100;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "绑定对象标题";
            this.gridColumn1.FieldName = "DisPlayBindObjectTitle";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // toolStrip_AuthItemBindAction
            // 
            this.toolStrip_AuthItemBindAction.Location = new System.Drawing.Point(3, 17);
            this.toolStrip_AuthItemBindAction.Name = "toolStrip_AuthItemBindAction";
            this.toolStrip_AuthItemBindAction.Size = new System.Drawing.Size(316, 25);
            this.toolStrip_AuthItemBindAction.TabIndex = 0;
            this.toolStrip_AuthItemBindAction.Text = "toolStrip1";
            // 
            // AuthBindingInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBox_Bindings);
            this.Name = "AuthBindingInfoCtrl";
            this.Size = new System.Drawing.Size(322, 287);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gBox_Bindings.ResumeLayout(false);
            this.gBox_Bindings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_AuthItemBinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gBox_Bindings;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// The view that all selection, editing-state and row-moving calls in this control go
        /// through.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView grv_AuthItemBinding;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.ToolStrip toolStrip_AuthItemBindAction;

        #endregion

    }
}
