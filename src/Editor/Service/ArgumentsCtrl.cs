/*
 * Edits an IOperationInfo's arguments in a DevExpress grid bound to the local list _list.
 * ModelToUI copies the operation's Arguments into _list; after that, ListChanged mirrors adds and
 * removes on _list back into the operation. A command container feeds add, cut, copy, paste,
 * delete and move commands to both the grid's context menu and the toolbar. Their enabled state
 * depends on the grid's selection, whether a cell is being edited, and the clipboard contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    public partial class ArgumentsCtrl : Common.GridContainer.GridContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Field initializers run before this body, so _list already exists when it becomes the
        /// grid's DataSource.
        /// </summary>
        public ArgumentsCtrl()
        {
            InitializeComponent();
            grdArguments.DataSource = _list;
            InitStudioCommandContainer();
            GridView = gvArguments;
        }

        /// <summary>
        /// Stays null until ModelToUI runs; ListChanged only subscribes there, so it never sees a
        /// null operation.
        /// </summary>
        IOperationInfo _operation;

        BindingListEx< ArgumentInfo > _list = new BindingListEx< ArgumentInfo >( );

        #region IStudioCommandTarget 成员

        private void InitStudioCommandContainer( )
        {
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;

            container.AddCommand(new Commands.AddArgumentItemCmd());
            container.AddCommand(new Common.Commands.CommonCommands.CutCmd());
            container.AddCommand(new Common.Commands.CommonCommands.CopyCmd());
            container.AddCommand(new Common.Commands.CommonCommands.PasteCmd());
            container.AddCommand(new Common.Commands.CommonCommands.DeleteCmd());
            container.AddCommand(new Common.Commands.CommonCommands.MoveUpCmd());
            container.AddCommand(new Common.Commands.CommonCommands.MoveDownCmd());

            grdArguments.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(tsEnums);
        }

        /// <summary>
        /// Cut is Copy followed by Delete on the same selection; Delete and DeleteArgument both end
        /// in GridViewUtils.DeleteSelected.
        /// </summary>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            VALRELIO.Studio.Common.Utils.UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddArgumentItem:
                    AddArgument();
                    break;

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

        /// <summary>
        /// Add is always enabled. Cut and copy need selected rows and no open cell editor. Delete
        /// and the moves need only a selection. Paste needs no open editor and ArgumentInfo[] data
        /// on the clipboard.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {                
                case StudioCmdID.cmdidAddArgumentItem:
                    return CommandState.Enabled;

                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                    return CutAndCopyCmdState;

                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;

                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
            }
            return CommandState.Disabled;
        }

        private CommandState CutAndCopyCmdState
        {
            get
            {
                if (gvArguments == null || gvArguments.SelectedRowsCount == 0 || gvArguments.IsEditing)
                    return CommandState.Disabled;

                return CommandState.Enabled;
            }
        }

        private CommandState CommonCmdState
        {
            get
            {
                if (gvArguments != null && gvArguments.SelectedRowsCount > 0)
                    return CommandState.Enabled;

                return CommandState.Disabled;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                if (gvArguments.IsEditing)
                    return CommandState.Disabled;

                if (!ClipboardUtils<ArgumentInfo[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }

        private void AddArgument()
        {
            // A new row starts with the name "Arg" and a DataTable data type.
            GridViewUtils.AddNewRow<ArgumentInfo>(_list, gvArguments, new ArgumentInfo() { Name = "Arg", DataType = new DataType( BasicDataType.DataTable ) }, "");
        }

        private void DeleteArgument()
        {
            GridViewUtils.DeleteSelected(gvArguments);
        }

        private void MoveUp()
        {
            GridViewUtils.MoveUpSelected<ArgumentInfo>(_list, gvArguments); 
        }

        private void MoveDown()
        {
            GridViewUtils.MoveDownSelected<ArgumentInfo>(_list, gvArguments); 
        }

        public void Copy()
        {
            ArgumentInfo[] argumentArray = GridViewUtils.GetSelectedObjects<ArgumentInfo>(gvArguments);
            // Nothing is placed on the clipboard when the helper returns no selected objects.
            if (argumentArray != null)
                ClipboardUtils<ArgumentInfo[]>.CopyToClipboard(argumentArray);
        }

        public void Paste()
        {
            // Runs only after PasteCmdState has confirmed that the clipboard holds ArgumentInfo[]
            // data.
            ArgumentInfo[] argumentArray = ClipboardUtils<ArgumentInfo[]>.GetFromClipboard();
            GridViewUtils.AddRows(_list, gvArguments, argumentArray, "Arg");
        }

        public void Delete()
        {
            GridViewUtils.DeleteSelected(gvArguments);
        }

        #endregion

        protected override void ModelToUI( Object editorModel )
        {
            // Any other model, including null (since "is" fails for null), is rejected with an
            // exception.
            if ( !( editorModel is IOperationInfo ) )
            {
                throw new Exception("参数编辑器必须接受IOperationInfo类型的元数据对象");
            }
            _operation = editorModel as IOperationInfo;

            // The handler is detached while _list is refilled. Otherwise each Add raised here
            // would insert the argument back into _operation.Arguments, the very collection being
            // enumerated.
            _list.ListChanged -= ListChanged ;
            _list.Clear();
            foreach ( ArgumentInfo argument in _operation.Arguments )
            {
                _list.Add ( argument );
            }
            _list.ListChanged += ListChanged ;
            _list.AllowNew = _list.AllowEdit = _list.AllowRemove = true;

            // The cell editors are rebuilt on each call from Context's current culture and
            // supported cultures. The data type editor offers only the types allowed in the
            // ServiceArgument scope.
            colAlias.ColumnEdit = new MultiLanguageGridEditor(gvArguments, false, Context.CurrentCulture, Context.SupportCultures);
            colDescription.ColumnEdit = new MultiLanguageGridEditor(gvArguments, true, Context.CurrentCulture, Context.SupportCultures);
            VALRELIO.Studio.Common.DataTypeGridEditor dataTypeEditor = new VALRELIO.Studio.Common.DataTypeGridEditor(gvArguments, Context.Engine,
                Utils.BasicDataTypeUtils.GetSupportDataTypes(Utils.BasicDataTypeScope.ServiceArgument));
            colDataType.ColumnEdit = dataTypeEditor;
        }

        /// <summary>
        /// Add inserts at the event's index so the model keeps the grid's order; for example,
        /// adding at index 2 of a three-item list makes it the third argument. Remove removes by
        /// the old value. Other action types are ignored.
        /// </summary>
        private void ListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case ActionType.Add:
                    _operation.Arguments.Insert( e.Index, (ArgumentInfo)e.NewValue );
                    break;
                case ActionType.Remove:
                    _operation.Arguments.Remove( (ArgumentInfo)e.OldValue );
                    break;
            }
        }
    }
}
