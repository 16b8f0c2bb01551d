/*
 * Edits a metadata object's ExtData as a two-column key/value grid, with a toolbar and context
 * menu for add, cut, copy, paste, delete and move commands. ModelToUI copies the model's items
 * into the bound _list. From then on, ListChanged mirrors each Add and Remove on _list into the
 * model's IExtendDataList. Rows added by command, by paste or by the grid's own new-item row get a
 * key made unique against the keys already in _list.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.GridContainer;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Utils;
using System.Linq;

namespace VALRELIO.Studio.Controls.Common
{
    public partial class ExtDataCoreCtrl : GridContainerBaseCtrl   , IStudioCommandTarget
    {
        /// <summary>
        /// The model's list, set by ModelToUI; ListChanged writes into it, so it must be set before
        /// the handlers are attached.
        /// </summary>
        IExtendDataList _extData;
        /// <summary>
        /// The grid's data source; it holds the same item objects as _extData, not copies made
        /// here.
        /// </summary>
        BindingListEx<ExtendDataItem> _list;
        public ExtDataCoreCtrl()
        {
            InitializeComponent();
            // The list is created once and bound once; ModelToUI refills this same instance, so
            // the grid binding never has to be redone.
            _list = new BindingListEx<ExtendDataItem>();
            grdExtData.DataSource = _list;
            InitStudioCommandContainer();
            GridView = gvExtData;
        }

        /// <summary>
        /// One container feeds both the context menu and toolStrip1, so both show the same commands
        /// in the order they are added here.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer commandContainer = new StudioCommandContainer();
            // This control implements IStudioCommandTarget's ExecuteCommand and GetCommandState,
            // which map each command id to an action and an enabled state.
            commandContainer.Target = this;
            commandContainer.AddCommand(new AddExtDataCmd());
            commandContainer.AddCommand(new CutCmd());
            commandContainer.AddCommand(new CopyCmd());
            commandContainer.AddCommand(new PasteCmd());
            commandContainer.AddCommand(new DeleteCmd());
            commandContainer.AddCommand(new MoveUpCmd());
            commandContainer.AddCommand(new MoveDownCmd());

            grdExtData.ContextMenuStrip = commandContainer.BuildContextMenu();

            //这里利用映射实现了工具栏和命令对象的绑定
            commandContainer.BuildToolStrip(toolStrip1);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            UIUtils.EndCurrentEdit(this);
            // Ids with no case here do nothing.
            switch (commandId)
            {
                case StudioCmdID.cmdidAddExtData:
                    AddExtData();
                    break;
                case StudioCmdID.cmdidCut:
                    // Copy returns true on every path, so Delete always follows.
                    if (Copy()) Delete();
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
            }
        }

        /// <summary>
        /// Add is always enabled; delete and move need a selection; cut and copy are also blocked
        /// while a cell is being edited; paste needs clipboard data of type ExtendDataItem[].
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddExtData:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                    return CutAndCopyCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        CommandState CutAndCopyCmdState
        {
            get
            {
                if (null == gvExtData || gvExtData.SelectedRowsCount == 0 || gvExtData.IsEditing)
                    return CommandState.Disabled;
                else
                    return CommandState.Enabled;
            }
        }

        CommandState CommonCmdState
        {
            get
            {
                if (gvExtData != null && gvExtData.SelectedRowsCount > 0)
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }

        CommandState PasteCmdState
        {
            get
            {
                if (gvExtData.IsEditing)
                    return CommandState.Disabled;

                // Only clipboard content stored through ClipboardUtils as ExtendDataItem[] counts,
                // so plain text on the clipboard leaves Paste disabled.
                if (!ClipboardUtils<ExtendDataItem[]>.ContainsData())
                    return CommandState.Disabled;

                return CommandState.Enabled;
            }
        }

        void MoveUp()
        {
            GridViewUtils.MoveUpSelected<ExtendDataItem>(_list, gvExtData);
        }

        void MoveDown()
        {
            GridViewUtils.MoveDownSelected<ExtendDataItem>(_list, gvExtData);
        }

        void AddExtData()
        {
            // The index is taken before ClearSelection, so the new row goes below the lowest
            // selected row, or at the end when the index is -1.
            int maxIndex = GridViewUtils.GetSelectedMaxIndex(gvExtData);
            gvExtData.ClearSelection();
            AddNewRow(maxIndex, new ExtendDataItem() { Key = "key", Value = "" });
        }

        /// <summary>
        /// Rescans the whole list after each rename until no key matches. For example, with keys
        /// "key" and "key1" present, "key" becomes "key1", then "key2", which is returned.
        /// </summary>
        private string GetUniqueKey(string baseKey)
        {
            string keyToRenamed = baseKey;
            bool bFoundSame = true;
            int i = 0;
            while (bFoundSame)
            {
                bFoundSame = false;
                foreach (ExtendDataItem item in _list)
                {
                    if (item.Key == keyToRenamed)
                    {
                        bFoundSame = true;
                        i++;
                        keyToRenamed = baseKey + i;
                        break;
                    }
                }
            }
            return keyToRenamed;

        }
        public bool Copy()
        {
            ExtendDataItem[] selectedItems = GridViewUtils.GetSelectedObjects<ExtendDataItem>(gvExtData);
            if (selectedItems != null)
            {
                ClipboardUtils<ExtendDataItem[]>.CopyToClipboard(selectedItems);
            }
            return true;
        }

        /// <summary>
        /// Pasted rows are placed one after another: AddNewRow selects each inserted row, so the
        /// next GetSelectedMaxIndex points at it, and the next item lands just below. For example,
        /// with row 2 selected, three items go to rows 3, 4 and 5.
        /// </summary>
        public void Paste()
        {
            ExtendDataItem[] items = ClipboardUtils<ExtendDataItem[]>.GetFromClipboard();
            if (items != null && 0 < items.Length)
            {
                int maxIndex = GridViewUtils.GetSelectedMaxIndex(gvExtData);
                gvExtData.ClearSelection();
                for (int i = 0; i < items.Length; ++i)
                {
                    AddNewRow(maxIndex, items[i]);
                    maxIndex = GridViewUtils.GetSelectedMaxIndex(gvExtData);
                }
            }
        }

        public void Delete()
        {
            GridViewUtils.DeleteSelected(gvExtData);
        }

        #endregion

        /// <summary>
        /// Can run more than once. Handlers are detached before Clear and the refill, so those
        /// changes are not mirrored back into _extData, which would otherwise remove its items or
        /// insert them twice. Removing before adding also keeps each handler attached only once.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            _extData = ((IMetadataObject)editorModel).ExtData;
            _list.ListChanged -= ListChanged;
            _list.AddingNew -= AddingNew;

            _list.Clear();
            foreach (IExtendDataItem item in _extData)
            {
                _list.Add((ExtendDataItem)item);
            }
            // Editing, adding and removing are enabled only after the list is refilled.
            _list.AllowEdit = _list.AllowNew = _list.AllowRemove = true;

            _list.ListChanged += ListChanged;
            _list.AddingNew += AddingNew;
        }

        /// <summary>
        /// Supplies the item for a row made through the grid's new-item row; its key starts from
        /// "Key", while the add command starts from "key".
        /// </summary>
        void AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new ExtendDataItem(){Key = GetUniqueKey("Key"), Value = ""};
        }

        /// <summary>
        /// Only Add and Remove reach the model. Add uses the same index in both lists, which keeps
        /// them in the same order; other action types leave _extData unchanged.
        /// </summary>
        void ListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            switch (e.ActionType)           
            {
                case ActionType.Add:
                     _extData.Insert(e.Index, (ExtendDataItem)e.NewValue);
                    break;

                case ActionType.Remove:
                    _extData.Remove((ExtendDataItem)e.OldValue);
                    break;
            }
        }


        void AddNewRow(int index, ExtendDataItem data)
        {
            // Changes the key on the passed object itself, so a pasted item with key "a", when "a"
            // exists, is stored as "a1".
            data.Key = GetUniqueKey(data.Key);
            // -1 means nothing was selected: the row is appended. Otherwise it goes right after
            // the given index, and that row is selected.
            if (index == -1)
            {
                _list.Add(data);
                gvExtData.SelectRow(_list.Count - 1);
            }
            else
            {
                _list.Insert(index + 1, data);
                gvExtData.SelectRow(index + 1);
            }
        }

    }
   
}
