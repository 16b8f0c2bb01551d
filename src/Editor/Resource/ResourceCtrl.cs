/*
 * Edits a resource's items in a grid bound to a local list. Loading copies the model's items into
 * the list, and the list's add and remove events write those changes back to the model. The
 * add-item command is handled here. Every other command goes to the grid container, which shares
 * the same list and grid view.
 */
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Resource;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.GridContainer;
using VALRELIO.Studio.Controls.Editor.Resource.Commands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Resource
{
    /// <summary>
    /// 资源编辑器: 资源项(名称和多语言值)的增删改和移动
    /// </summary>
    public partial class ResourceCtrl : GridContainerBaseCtrl, IStudioCommandTarget
    {
        private readonly BindingListEx<ResourceItemInfo> _list;
        private IResourceInfo _resource;
        private IGridContainer<ResourceItemInfo> _gridContainer;

        public ResourceCtrl()
        {
            InitializeComponent();
            _list = new BindingListEx<ResourceItemInfo>();
            grdResourceItems.DataSource = _list;
            GridView = gvResourceItems;
            _gridContainer = new GridContainer<ResourceItemInfo>(gvResourceItems, _list);
            _gridContainer.GridControl = grdResourceItems;
            _gridContainer.ToolStrip = tsResourceItems;
            _gridContainer.StudioCommandContainer.Target = this;
            // Index 0 places the add command ahead of the commands the grid container already
            // holds.
            _gridContainer.StudioCommandContainer.InsertCommand(0, new AddResourceItemCmd());
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            if (commandId != StudioCmdID.cmdidAddResourceItem)
            {
                _gridContainer.ExecuteCommand(commandId);
                return;
            }
            // Closing the editor commits any cell still being edited before the new row, named
            // Item, is added.
            gvResourceItems.CloseEditor();
            GridViewUtils.AddNewRow<ResourceItemInfo>(_list, gvResourceItems, new ResourceItemInfo { Name = "Item" }, "");
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Adding is refused only in read-only mode; all other command states come from the
            // grid container.
            if (commandId == StudioCmdID.cmdidAddResourceItem)
                return IsReadOnly() ? CommandState.Disabled : CommandState.Enabled;
            return _gridContainer.GetCommandState(commandId);
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            _resource = (IResourceInfo)editorModel;
            // The handler is detached while the list is refilled, so the copied items are not
            // inserted into the model's Items a second time.
            _list.ListChanged -= ListChanged;
            _list.Clear();
            foreach (var item in _resource.Items)
                _list.Add(item as ResourceItemInfo);
            _list.ListChanged += ListChanged;
            _list.AllowNew = _list.AllowEdit = _list.AllowRemove = true;
            // The grid editors are rebuilt on every load so they use the Context's current and
            // supported cultures.
            gcolValue.ColumnEdit = new MultiLanguageGridEditor(gvResourceItems, false, Context.CurrentCulture, Context.SupportCultures);
            gcolDesc.ColumnEdit = new MultiLanguageGridEditor(gvResourceItems, true, Context.CurrentCulture, Context.SupportCultures);
        }

        /// <summary>
        /// 表格的增删同步到资源
        /// </summary>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            // Added rows are inserted at the same index, so model order follows grid order.
            // Removals match by reference, and other action types are not written back.
            if (e.ActionType == ActionType.Add)
                _resource.Items.Insert(e.Index, (ResourceItemInfo)e.NewValue);
            else if (e.ActionType == ActionType.Remove)
                _resource.Items.Remove((ResourceItemInfo)e.OldValue);
        }
    }
}
