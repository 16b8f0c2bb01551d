/*
 * Shows one data dictionary's items in a grid bound to a BindingListEx, and copies row additions
 * and removals back into the dictionary's Items collection. The constructor builds and binds the
 * list, then sets up a grid container that owns the toolbar and the standard commands, with the
 * add-item command inserted first. ExecuteCommand and GetCommandState handle the add-item ID here
 * and pass every other ID to that container. ModelToUI must run before any grid edit reaches the
 * dictionary, because it sets _dataDict and attaches the list handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.DataDict;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.GridContainer;
using VALRELIO.Studio.Controls.Editor.DataDict.Commands;
using VALRELIO.Studio.Editor.Utils;
namespace VALRELIO.Studio.Controls.Editor.DataDict
{
    /// <summary>
    /// 数据字典编辑控件
    /// </summary>
    public partial class DataDictItemsCtrl : Common.GridContainer.GridContainerBaseCtrl, Common.Commands.IStudioCommandTarget
    {
        /// <summary>
        /// 字典项集合
        /// </summary>
        private readonly BindingListEx<DataDictItemInfo> _list;
        /// <summary>
        /// 数据字典
        /// </summary>
        private IDataDictInfo _dataDict;

        /// <summary>
        /// Supplies the toolbar and standard grid commands; built in InitGridContainer.
        /// </summary>
        private IGridContainer<DataDictItemInfo> _gridContainer;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataDictItemsCtrl()
        {
            // Must run first, because the grid, view and toolbar fields used below are created
            // here.
            InitializeComponent();
            _list = new BindingListEx<DataDictItemInfo>();
            grdDataDictItems.DataSource = _list;
            // Hands the view to the base control.
            GridView = gvDataDictItems;
            InitGridContainer();
        }
        /// <summary>
        /// 初始化Grid容器
        /// </summary>
        private void InitGridContainer()
        {
            _gridContainer = new GridContainer<DataDictItemInfo>(gvDataDictItems, _list);
            _gridContainer.GridControl = grdDataDictItems;
            _gridContainer.ToolStrip = tsDataDictItems;
            // Makes this control the container's command target, so add-item requests can be
            // answered here.
            _gridContainer.StudioCommandContainer.Target = this;
            // Index 0 puts the add-item command ahead of the container's own commands.
            _gridContainer.StudioCommandContainer.InsertCommand(0, new AddDataDictItemCmd());
        }
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId"></param>
        public void ExecuteCommand(Common.Commands.StudioCmdID commandId)
        {
            // Only the add-item ID is handled locally; every other ID goes to the grid container.
            if (commandId == StudioCmdID.cmdidAddDataDictItem)
            {
                AddDataDictItem();
                return;
            }
            _gridContainer.ExecuteCommand(commandId);
        }
        /// <summary>
        /// 获取命令状态
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public Common.Commands.CommandState GetCommandState(Common.Commands.StudioCmdID commandId)
        {
            if (commandId == Common.Commands.StudioCmdID.cmdidAddDataDictItem)
                return CommandState.Enabled;
            // Any ID other than add-item takes its state from the grid container.
            return _gridContainer.GetCommandState(commandId);
        }
        private void AddDataDictItem()
        {
            // Closes any open cell editor so its pending value is posted before the new row is
            // added.
            gvDataDictItems.CloseEditor();
            // Each new item starts with Name "Item".
            GridViewUtils.AddNewRow<DataDictItemInfo>(_list, gvDataDictItems, new DataDictItemInfo() {Name = "Item"}, "");
        }

        /// <summary>
        /// 模型到UI
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // Precondition: editorModel must be an IDataDictInfo; otherwise _dataDict is null and
            // the loop below fails.
            _dataDict = editorModel as IDataDictInfo;
            // The handlers are detached during the reload so that Clear and Add do not write back
            // into the dictionary. Removing them before adding them again also stops a second
            // ModelToUI call from subscribing twice.
            _list.ListChanged -= ListChanged;
            _list.AddingNew -= AddingNew;
            _list.Clear();
            foreach (var dictItem in _dataDict.Items)
            {
                // The list holds the same item objects as the dictionary, so cell edits change the
                // dictionary's items directly. An item that is not a DataDictItemInfo becomes a
                // null row.
                _list.Add(dictItem as DataDictItemInfo);
            }
            _list.ListChanged += ListChanged;
            _list.AddingNew += AddingNew;
            _list.AllowNew = _list.AllowEdit = _list.AllowRemove = true;
            // The editors are rebuilt on every load, so they pick up the context's current and
            // supported cultures.
            gcolAlias.ColumnEdit = new MultiLanguageGridEditor(gvDataDictItems, false, Context.CurrentCulture,
                                                               Context.SupportCultures);
            gcolDesc.ColumnEdit = new MultiLanguageGridEditor(gvDataDictItems, true, Context.CurrentCulture,
                                                              Context.SupportCultures);
        }

        private void AddingNew(object sender, AddingNewEventArgs e)
        {
            // Supplies an empty item whenever the binding list creates a row itself.
            e.NewObject = new DataDictItemInfo();
        }
        /// <summary>
        /// 数据更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            // Only Add and Remove are mirrored; field edits need no copying because the rows are
            // the dictionary's own objects.
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // Inserting at the list index keeps both orders equal. For example, a row
                    // added at index 2 goes to position 2 in Items.
                    _dataDict.Items.Insert(e.Index, (DataDictItemInfo)e.NewValue);
                    break;
                case ActionType.Remove:
                    // Removal is by instance, not by index.
                    _dataDict.Items.Remove((DataDictItemInfo)e.OldValue);
                    break;
            }
        }
    }
}
