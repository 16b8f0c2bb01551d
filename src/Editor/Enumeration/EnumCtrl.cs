/*
 * A grid editor for an enumeration's items, where a binding list mirrors the enum's Items
 * collection. ModelToUI refills the list from the enum. The ListChanged handler then copies later
 * additions and removals back, while cell edits change the shared item objects directly. Toolbar
 * commands arrive in ExecuteCommand and GetCommandState: the add-item command is handled here, and
 * everything else goes to the generic grid container.
 */
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Enumeration;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.GridContainer;
using VALRELIO.Studio.Controls.Editor.Enumeration.Commands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Enumeration
{
    /// <summary>
    /// 枚举编辑器: 枚举项的增删改和移动
    /// </summary>
    public partial class EnumCtrl : GridContainerBaseCtrl, IStudioCommandTarget
    {
        private readonly BindingListEx<EnumItemInfo> _list;
        private IEnumInfo _enum;
        private IGridContainer<EnumItemInfo> _gridContainer;

        public EnumCtrl()
        {
            InitializeComponent();
            _list = new BindingListEx<EnumItemInfo>();
            grdEnumItems.DataSource = _list;
            GridView = gvEnumItems;
            _gridContainer = new GridContainer<EnumItemInfo>(gvEnumItems, _list);
            _gridContainer.GridControl = grdEnumItems;
            _gridContainer.ToolStrip = tsEnumItems;
            _gridContainer.StudioCommandContainer.Target = this;
            // Inserting at position 0 puts the add-item command first among the container's
            // commands.
            _gridContainer.StudioCommandContainer.InsertCommand(0, new AddEnumItemCmd());
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            if (commandId != StudioCmdID.cmdidAddEnumItem)
            {
                _gridContainer.ExecuteCommand(commandId);
                return;
            }
            // Closing the open cell editor first commits any pending edit before the new row is
            // added.
            gvEnumItems.CloseEditor();
            // 新项的值为已有最大值加一
            GridViewUtils.AddNewRow<EnumItemInfo>(_list, gvEnumItems, new EnumItemInfo { Name = "Item", Value = EnumItemUtils.GetNextValue(_enum) }, "");
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            if (commandId == StudioCmdID.cmdidAddEnumItem)
                return IsReadOnly() ? CommandState.Disabled : CommandState.Enabled;
            return _gridContainer.GetCommandState(commandId);
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            _enum = (IEnumInfo)editorModel;
            // The handler is detached during the refill so that clearing and re-adding are not
            // copied back into _enum.Items. It is attached again only once the list matches the
            // enum.
            _list.ListChanged -= ListChanged;
            _list.Clear();
            foreach (var item in _enum.Items)
                _list.Add(item as EnumItemInfo);
            _list.ListChanged += ListChanged;
            _list.AllowNew = _list.AllowEdit = _list.AllowRemove = true;
            // Editors are rebuilt on each load with the context's current and supported cultures.
            gcolAlias.ColumnEdit = new MultiLanguageGridEditor(gvEnumItems, false, Context.CurrentCulture, Context.SupportCultures);
            gcolDesc.ColumnEdit = new MultiLanguageGridEditor(gvEnumItems, true, Context.CurrentCulture, Context.SupportCultures);
        }

        /// <summary>
        /// 表格的增删同步到枚举
        /// </summary>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            // Inserting at the grid index keeps both collections in the same order, and removal
            // goes by reference. Other change types are ignored because edits already act on the
            // shared item objects.
            if (e.ActionType == ActionType.Add)
                _enum.Items.Insert(e.Index, (EnumItemInfo)e.NewValue);
            else if (e.ActionType == ActionType.Remove)
                _enum.Items.Remove((EnumItemInfo)e.OldValue);
        }
    }
}
