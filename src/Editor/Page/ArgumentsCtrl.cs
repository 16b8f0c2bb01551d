/*
 * Edits a page's parameter list (MetadataList<ParameterInfo>) in a grid, letting the user add,
 * cut, copy, paste, delete and reorder rows from a context menu and a tool strip. ModelToUI copies
 * the model's items into _list, which is the grid's data source. It then listens to _list so that
 * row additions and removals are written back into the model list. A StudioCommandContainer
 * targeting this control supplies the commands, which are handled in ExecuteCommand and enabled
 * through GetCommandState. Clipboard data is exchanged as ParameterInfo arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.Service.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 界面操作的参数集合编辑控件
    /// </summary>
    public partial class ArgumentsCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// The model list handed to ModelToUI. ListChanged mirrors row inserts and removals from
        /// _list into it.
        /// </summary>
        private MetadataList<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo> _pageParameters;
        /// <summary>
        /// Grid data source holding the same ParameterInfo references as _pageParameters. Cell
        /// edits therefore change the model objects directly, while additions and removals are
        /// copied over by ListChanged.
        /// </summary>
        private BindingListEx<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo> _list = new BindingListEx<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo>();

        public ArgumentsCtrl()
        {
            InitializeComponent();
            // The Type column's combo box offers every value of the ParameterType enum.
            Array parameterTypes = Enum.GetValues(typeof(ParameterType));
            comBoxInType.Items.AddRange(parameterTypes);
            this.grdArguments.DataSource = _list;            
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            // One container builds both the grid's right-click menu and the tsEnums tool strip.
            // Its Target is this control, which implements IStudioCommandTarget.
            StudioCommandContainer commandContainer = new StudioCommandContainer();

            commandContainer.Target = this;

            commandContainer.AddCommand(new AddArgumentItemCmd());
            commandContainer.AddCommand(new Common.Commands.CommonCommands.CutCmd());
            commandContainer.AddCommand(new Common.Commands.CommonCommands.CopyCmd());
            commandContainer.AddCommand(new Common.Commands.CommonCommands.PasteCmd());
            commandContainer.AddCommand(new Common.Commands.CommonCommands.DeleteCmd());
            commandContainer.AddCommand(new Common.Commands.CommonCommands.MoveUpCmd());
            commandContainer.AddCommand(new Common.Commands.CommonCommands.MoveDownCmd());

            grdArguments.ContextMenuStrip = commandContainer.BuildContextMenu();

            commandContainer.BuildToolStrip(tsEnums);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs for every command id before the switch, so row operations act on the grid after
            // its current edit has ended.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddArgumentItem:
                    AddArgument();
                    break;
                // Cut copies to the clipboard first and then deletes the selected rows, so the
                // rows are read before they leave the list.
                case StudioCmdID.cmdidCut:
                    Copy();
                    Delete();
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteArgument();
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
            // Add is always enabled and Paste depends on the clipboard. The row commands need a
            // selection, and any other id is disabled.
            switch (commandId)
            {
                case StudioCmdID.cmdidAddArgumentItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                default:
                    return CommandState.Disabled;

            }
        }

        private CommandState CommonCmdState
        {
            get
            {
                // Enabled only when at least one row is selected and no cell editor is open. It is
                // shared by cut, copy, delete and both moves.
                if (this.gvArguments != null
                    && this.gvArguments.SelectedRowsCount > 0
                    && !this.gvArguments.IsEditing)
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                // Disabled while a cell is being edited or when the clipboard holds no
                // ParameterInfo[] data.
                if (gvArguments.IsEditing)
                {
                    return CommandState.Disabled;
                }
                else if (!VALRELIO.Studio.Controls.Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        #endregion

        /// <summary>
        /// 添加一个新的参数定义
        /// </summary>
        private void AddArgument()
        {
            // New rows start as a String parameter named "InPara". The last argument is a resource
            // text passed on to GridViewUtils.
            GridViewUtils.AddNewRow<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo>(_list, gvArguments, new VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo
            {
                Name = "InPara",
                Type = ParameterType.String,
            }, Resource.Experi_ExperiAddNewLine);
        }

        /// <summary>
        /// 删除选中的参数定义
        /// </summary>
        private void DeleteArgument()
        {
            GridViewUtils.DeleteSelected(gvArguments);
        }

        private void MoveUp()
        {
            GridViewUtils.MoveUpSelected(_list, gvArguments);
        }

        private void MoveDown()
        {
            GridViewUtils.MoveDownSelected(_list, gvArguments);
        }

        public void Copy()
        {
            var typeMaps = GridViewUtils.GetSelectedObjects<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo>(gvArguments);
            // GetSelectedObjects can return null, and in that case the clipboard is left
            // unchanged.
            if (typeMaps != null)
            {
                VALRELIO.Studio.Controls.Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo[]>.CopyToClipboard(typeMaps);
            }
        }

        public void Paste()
        {
            // Clipboard content is read as a ParameterInfo array and added to _list, with the same
            // "InPara" name that new rows use.
            var typeMaps = VALRELIO.Studio.Controls.Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo[]>.GetFromClipboard();
            GridViewUtils.AddRows(_list, gvArguments, typeMaps, "InPara");
        }

        public void Delete()
        {
            GridViewUtils.DeleteSelected(gvArguments);
        }

        protected override void ModelToUI(object editorModel)
        {
            // Any model other than MetadataList<ParameterInfo> is rejected with an exception.
            if (!(editorModel is MetadataList<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo>))
            {
                throw new Exception("参数编辑器必须接受MetadataList<ParameterInfo>类型的元数据对象");
            }
            this.EditorObject = editorModel;
            _pageParameters = editorModel as MetadataList<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo>;
            // The handler is removed before the clear and refill and attached again afterwards.
            // Because of this, repeated calls leave exactly one subscription, and the refill is
            // not written back into the list it was read from.
            _list.ListChanged -= ListChanged;
            _list.Clear();

            foreach (var item in _pageParameters)
            {
                _list.Add(item);
            }
            _list.ListChanged += ListChanged;
            // Editing permissions on _list are turned on only after it has been filled.
            _list.AllowNew = _list.AllowEdit = _list.AllowRemove = true;
            // A new multi-language editor for Description is created on each call, using the
            // editor context's current and supported cultures.
            colDescription.ColumnEdit = new MultiLanguageGridEditor(this.gvArguments, true, this.Context.CurrentCulture, this.Context.SupportCultures);
        }

        private void ListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            // Keeps _pageParameters in step with _list. An Add is inserted at the same index, a
            // Remove deletes the old object by reference, and every other action type leaves the
            // model list unchanged.
            switch (e.ActionType)
            {
                case VALRELIO.Runtime.Metadata.Listener.ActionType.Add:
                    _pageParameters.Insert(e.Index, e.NewValue as VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo);
                    break;
                case VALRELIO.Runtime.Metadata.Listener.ActionType.Remove:
                    _pageParameters.Remove(e.OldValue as VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo);
                    break;
                default: break;
            }
        }

    }
}
