/*
 * A WinForms user control that lists a business form's authorization items in a DevExpress grid
 * and offers add, copy, extension-data, delete and move commands. ModelToUI copies the form's
 * AuthItems into the local list _AuthItems, which is the grid's data source.
 * _properties_ListChanged then mirrors adds and removes on that list back into the form. Commands
 * reach ExecuteCommand through a StudioCommandContainer that targets this control, and
 * GetCommandState enables most of them only while rows are selected. Selection changes and
 * deletions are reported to outside listeners through the AuthItemSelectIndexChanged and
 * AuthItemDeleted events.
 */
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using System.Xml.Linq;


using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;

using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{    
    public class BizAuthItemListCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        #region 私有成员

        /// <summary>
        /// This is the grid's data source. It holds the same item references as _BizForm.AuthItems;
        /// only Add and Remove changes are copied back to the form.
        /// </summary>
        private BindingListEx<Runtime.Metadata.Model.BizComponent.BizAuthItemInfo> _AuthItems
            = new BindingListEx<Runtime.Metadata.Model.BizComponent.BizAuthItemInfo>();
        /// <summary>
        /// The previously selected item, passed as the old value in the selection event. It is null
        /// until the first selection.
        /// </summary>
        private IBizAuthItemInfo _LastSelectedAuthItem = null;
        /// <summary>
        /// Assigned in ModelToUI. While it is still null, MakeCopyCmd does nothing.
        /// </summary>
        private Runtime.Metadata.Model.BizForm.BizFormInfo _BizForm = null;
        #endregion
        #region 构造函数

        public BizAuthItemListCtrl()
        {
            InitializeComponent();
            InitStudioCommandContainer();
            // The list is bound after InitializeComponent because gridControl1 is created there.
            gridControl1.DataSource = _AuthItems;
        }

        private void InitStudioCommandContainer()
        {
            // Create and initialize our command container for this scope.
            if (toolStrip_AuthItemActions.Enabled && toolStrip_AuthItemActions.Visible)
            {
                StudioCommandContainer cmdContainer = new StudioCommandContainer();
                // Setting Target routes command execution and state queries to ExecuteCommand and
                // GetCommandState below.
                cmdContainer.Target = this;

                //添 加
                cmdContainer.AddCommand(new AddCmd());

                //复 制
                cmdContainer.AddCommand(new MakeCopyCmd());

                //添 加 扩 展
                cmdContainer.AddCommand(new AddBizAuthItemExtDataCmd());

                //删 除
                cmdContainer.AddCommand(new DeleteCmd());

                //上 移
                cmdContainer.AddCommand(new MoveUpCmd());

                //下 移
                cmdContainer.AddCommand(new MoveDownCmd());

                gridControl1.ContextMenuStrip = cmdContainer.BuildContextMenu();
                cmdContainer.BuildToolStrip(toolStrip_AuthItemActions);
            }
        }
        #endregion
        #region 实现IStudioCommandTarget

        #region 删除选中的权限项

        private void DeleteAuthItem()
        {
            GridViewUtils.DeleteSelected(grv_AuthItems);
            
            // Listeners are told only that a deletion happened, not which items were removed.
            OnAuthItemDeleted();
            
        }
        #endregion
        #region 添加一个新的权限项
        private void CreateAuthItem()
        {
            // Clearing the selection first means only the new row ends up selected.
            grv_AuthItems.ClearSelection();
            BizAuthItemInfo bizAuthItemInfo = new BizAuthItemInfo();
            // Name and title get defaults that are unique among the existing items, built from the
            // "AuthItem" and "Title" bases.
            bizAuthItemInfo.Name = _AuthItems.ToArray().GetUniqueName("AuthItem");
            bizAuthItemInfo.Alias.SetValue(System.Globalization.CultureInfo.CurrentCulture, _AuthItems.ToArray().GetUniqueName("Title"));
            bizAuthItemInfo.AuthorizationType = AuthItemHelper.GetDefaultAuthType();
            bizAuthItemInfo.DataObjectType = AuthItemHelper.GetDefaultDataObjectType();
            // Appending to the bound list raises ListChanged, and _properties_ListChanged mirrors
            // the new item into the form's AuthItems.
            _AuthItems.Insert(_AuthItems.Count, bizAuthItemInfo);
            // Count - 1 is the new item's row. The grid disables sorting, grouping and filtering,
            // so row order follows list order.
            this.grv_AuthItems.SelectRow(_AuthItems.Count - 1);
            
        }
        #endregion
        #region 复制一组权限项
        /// <summary>
        /// Each selected item is deep-cloned and appended, and every copy is left selected. For
        /// example, two selected rows produce two new rows at the end.
        /// </summary>
        private void MakeCopyCmd()
        {

            #region 验证
            IBizAuthItemInfo[] authItems = GridViewUtils.GetSelectedObjects<IBizAuthItemInfo>(grv_AuthItems);
            if (authItems == null || authItems.Length == 0) 
                return;
            if (_BizForm == null)return;
            #endregion

            grv_AuthItems.ClearSelection();
            IBizAuthItemInfo newAuthItem;
            foreach (IBizAuthItemInfo authItem in authItems)
            {
                newAuthItem = authItem.DeepClone();
                // A clone carries its source's name, so that name is replaced with one unique
                // among the current items.
                newAuthItem.Name = _AuthItems.ToArray().GetUniqueName(newAuthItem.Name);
                _AuthItems.Insert(_AuthItems.Count, newAuthItem as BizAuthItemInfo);
                this.grv_AuthItems.SelectRow(_AuthItems.Count - 1);
            }
        }
        #endregion
        #region 添加扩展数据
        private void AddExtData()
        {
            #region 验证
            IBizAuthItemInfo[] authItems = GridViewUtils.GetSelectedObjects<IBizAuthItemInfo>(grv_AuthItems);
            if (authItems == null || authItems.Length == 0)
            { UIUtils.ShowError("请先选择权限项！"); return; }
            #endregion

            // Only the first selected item is passed to the dialog, even when several rows are
            // selected. The dialog is modal and is disposed on leaving the using block.
            using (BizAuthItemExtDataDialog dialog = new BizAuthItemExtDataDialog(Context, authItems[0]))
            {
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ShowDialog();
            }   
        }
        #endregion
        #region 上移
        private void MoveUp()
        {
            // The list and the grid are both passed so the selected rows can move within
            // _AuthItems while the grid view's selection is known.
            GridViewUtils.MoveUpSelected<BizAuthItemInfo>(_AuthItems,grv_AuthItems);            
        }
        #endregion
        #region 下移
        private void MoveDown()
        {
            GridViewUtils.MoveDownSelected<BizAuthItemInfo>(_AuthItems,grv_AuthItems);          
        }
        #endregion

       
        #region 交互
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Pending cell edits are committed before any command runs, so the commands see
            // current values.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                // Add command.
                case StudioCmdID.cmdidAdd:
                    CreateAuthItem(); break;
                case StudioCmdID.cmdidDelete:
                    DeleteAuthItem(); break;
                case StudioCmdID.cmdidAddBizAuthItemExtData:
                    AddExtData(); break;
                case StudioCmdID.cmdidMakeCopy:
                    MakeCopyCmd(); break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp(); break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown(); break;
                
            }
        }
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Commands not handled below, cut and paste included, stay disabled.
            CommandState cmdState = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    cmdState = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                case StudioCmdID.cmdidMakeCopy:
                case StudioCmdID.cmdidAddBizAuthItemExtData:
                    // These commands need at least one selected row. AddExtData still checks for a
                    // selection itself, since it can be reached without this state check.
                    cmdState = grv_AuthItems.GetSelectedRows().Length > 0 ? CommandState.Enabled : CommandState.Disabled; break;
                
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidPaste:
                default:
                    cmdState = CommandState.Disabled;
                    break;
            }
            return cmdState;
        }
        #endregion

        #region 模型交互
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            EditorObject = editorModel;
            // This cast throws InvalidCastException if the model is not a BizFormInfo.
            _BizForm = (Runtime.Metadata.Model.BizForm.BizFormInfo)editorModel;

            // The handler is detached while reloading so that refilling the local list is not
            // mirrored back, which would add each form item to _BizForm.AuthItems a second time.
            _AuthItems.ListChanged -= _properties_ListChanged;
            _AuthItems.Clear();
            // Each item is cast to BizAuthItemInfo, and any other implementation throws here.
            this._BizForm.AuthItems.ToList().ForEach(p => _AuthItems.Add((BizAuthItemInfo)p));
            _AuthItems.ListChanged += _properties_ListChanged;
            // Selecting row 0 raises SelectionChanged, so listeners learn about the first item
            // after a load.
            if (grv_AuthItems.RowCount > 0)
                grv_AuthItems.SelectRow(0);
        }

        /// <summary>
        /// An index of -1 means append; otherwise the item is inserted at the same index, keeping
        /// both lists in the same order. Removal matches by the old item's reference. All other
        /// action types are ignored.
        /// </summary>
        void _properties_ListChanged(object sender, Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case Runtime.Metadata.Listener.ActionType.Add:
                    {
                        if (e.Index == -1)
                            this._BizForm.AuthItems.Add(e.NewValue as IBizAuthItemInfo);
                        else
                        {
                            this._BizForm.AuthItems.Insert(e.Index, e.NewValue as IBizAuthItemInfo);
                        }
                    }
                    break;
                case Runtime.Metadata.Listener.ActionType.Remove:
                    this._BizForm.AuthItems.Remove(e.OldValue as IBizAuthItemInfo);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion

        #region 权限项选择改变的事件
        public event AuthItemSelectIndexChangedEventHandler AuthItemSelectIndexChanged;
        /// <summary>
        /// Only the first selected item is reported, and both index arguments are always 0. An
        /// empty selection raises nothing and leaves _LastSelectedAuthItem unchanged.
        /// </summary>
        private void grv_AuthItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IBizAuthItemInfo[] objs = GridViewUtils.GetSelectedObjects<IBizAuthItemInfo>(grv_AuthItems);
            if (objs == null || objs.Length == 0) return;
            IBizAuthItemInfo selAuthItem = objs[0];

            OnAuthItemSelectIndexChanged(sender,new AuthItemChangedEventArgs(0,0, _LastSelectedAuthItem,selAuthItem));
            // This is updated after the event is raised so that handlers receive the previous item
            // as the old value.
            _LastSelectedAuthItem = selAuthItem;                    
        }
        private void OnAuthItemSelectIndexChanged(object sender,AuthItemChangedEventArgs e)
        {
            if (AuthItemSelectIndexChanged != null)
                this.AuthItemSelectIndexChanged(sender,e);
        }
        #endregion

        #region 权限项删除的事件
        public event AuthItemDeletedEventHandler AuthItemDeleted;
        private void OnAuthItemDeleted()
        {
            // With no subscribers the event is null, so nothing is raised.
            if (AuthItemDeleted != null)
            {
                this.AuthItemDeleted();
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gBox_AuthItemList;
        private System.Windows.Forms.ToolStrip toolStrip_AuthItemActions;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_AuthItems;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;

        /// <summary>
        /// The designer-created components are disposed only on an explicit dispose, before the
        /// base class releases its own resources.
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
        /// The grid is read-only (Editable false) and allows multiple selection, which is why the
        /// command handlers work on arrays of selected items.
        /// </summary>
        private void InitializeComponent()
        {
            this.gBox_AuthItemList = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grv_AuthItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.toolStrip_AuthItemActions = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gBox_AuthItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_AuthItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gBox_AuthItemList
            // 
            this.gBox_AuthItemList.Controls.Add(this.gridControl1);
            this.gBox_AuthItemList.Controls.Add(this.toolStrip_AuthItemActions);
            this.gBox_AuthItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox_AuthItemList.Location = new System.Drawing.Point(0, 0);
            this.gBox_AuthItemList.Name = "gBox_AuthItemList";
            this.gBox_AuthItemList.Size = new System.Drawing.Size(230, 332);
            this.gBox_AuthItemList.TabIndex = 0;
            this.gBox_AuthItemList.TabStop = false;
            this.gBox_AuthItemList.Text = "权限项列表";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 42);
            this.gridControl1.MainView = this.grv_AuthItems;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new System.Drawing.Size(224, 287);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_AuthItems});
            // 
            // grv_AuthItems
            // 
            this.grv_AuthItems.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.grv_AuthItems.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.grv_AuthItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue});
            this.grv_AuthItems.GridControl = this.gridControl1;
            this.grv_AuthItems.Name = "grv_AuthItems";
            this.grv_AuthItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_AuthItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_AuthItems.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.grv_AuthItems.OptionsBehavior.Editable = false;
            this.grv_AuthItems.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.grv_AuthItems.OptionsCustomization.AllowColumnMoving = false;
            this.grv_AuthItems.OptionsCustomization.AllowFilter = false;
            this.grv_AuthItems.OptionsCustomization.AllowGroup = false;
            this.grv_AuthItems.OptionsCustomization.AllowSort = false;
            this.grv_AuthItems.OptionsMenu.EnableColumnMenu = false;
            this.grv_AuthItems.OptionsMenu.EnableFooterMenu = false;
            this.grv_AuthItems.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_AuthItems.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grv_AuthItems.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_AuthItems.OptionsSelection.MultiSelect = true;
            this.grv_AuthItems.OptionsView.RowAutoHeight = true;
            this.grv_AuthItems.OptionsView.ShowDetailButtons = false;
            this.grv_AuthItems.OptionsView.ShowGroupPanel = false;
            this.grv_AuthItems.PaintStyleName = "WindowsXP";
            this.grv_AuthItems.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grv_AuthItems_SelectionChanged);
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Caption = "标题";
            this.colValue.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colValue.FieldName = "Alias";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 100;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // toolStrip_AuthItemActions
            // 
            this.toolStrip_AuthItemActions.Location = new System.Drawing.Point(3, 17);
            this.toolStrip_AuthItemActions.Name = "toolStrip_AuthItemActions";
            this.toolStrip_AuthItemActions.Size = new System.Drawing.Size(224, 25);
            this.toolStrip_AuthItemActions.TabIndex = 0;
            this.toolStrip_AuthItemActions.Text = "toolStrip1";
            // 
            // BizAuthItemListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBox_AuthItemList);
            this.Name = "BizAuthItemListCtrl";
            this.Size = new System.Drawing.Size(230, 332);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gBox_AuthItemList.ResumeLayout(false);
            this.gBox_AuthItemList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_AuthItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
