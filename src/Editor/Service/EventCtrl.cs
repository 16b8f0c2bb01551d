/*
 * Edits an event's name and alias through bound controls, and its arguments through a grid over a
 * list of EventArgumentModel wrappers. ModelToUI fills that list from the event. After that, the
 * list's add and remove events are mirrored into the event's Arguments through each wrapper's
 * TargetArg. A private command container feeds add, delete and move commands to both the context
 * menu and the tool strip, and routes them back to ExecuteCommand. A rename of the event is
 * cancelled when the new name is not unique.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    /// <summary>
    /// 事件编辑器: 名称、别名、描述及参数(参数可标记为实体或标识)
    /// </summary>
    public partial class EventCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        private IEventInfo _event;
        private readonly BindingListEx<EventArgumentModel> _list = new BindingListEx<EventArgumentModel>();

        public EventCtrl()
        {
            InitializeComponent();
            grdArguments.DataSource = _list;
            // One container backs both the context menu and the tool strip, so both show the same
            // commands and states.
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;
            container.AddCommand(new Commands.AddArgumentItemCmd());
            container.AddCommand(new Common.Commands.CommonCommands.DeleteCmd());
            container.AddCommand(new Common.Commands.CommonCommands.MoveUpCmd());
            container.AddCommand(new Common.Commands.CommonCommands.MoveDownCmd());
            grdArguments.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(tsArguments);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Pending edits are committed first, so a cell still being typed into is finished
            // before rows are added, removed or moved.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddArgumentItem:
                    // New arguments default to the String data type. The name getter, the name
                    // setter and the base "Arg" let the helper read and assign the new row's name.
                    GridViewUtils.AddNewRow(_list, gvArguments, new EventArgumentModel { DataType = new DataType(BasicDataType.String) },
                        arg => arg.Name, (arg, name) => arg.Name = name, "Arg");
                    break;
                case StudioCmdID.cmdidDelete:
                    GridViewUtils.DeleteSelected(gvArguments);
                    break;
                case StudioCmdID.cmdidMoveUp:
                    GridViewUtils.MoveUpSelected(_list, gvArguments);
                    break;
                case StudioCmdID.cmdidMoveDown:
                    GridViewUtils.MoveDownSelected(_list, gvArguments);
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                // Adding is always enabled; delete and both moves need at least one selected row.
                case StudioCmdID.cmdidAddArgumentItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return gvArguments.SelectedRowsCount > 0 ? CommandState.Enabled : CommandState.Disabled;
            }
            return CommandState.Disabled;
        }

        #endregion

        protected override void ModelToUI(object editorModel)
        {
            // Mappings from the previous model are cleared before this event's Name and Alias
            // paths are registered.
            ClearMapping();
            _event = (IEventInfo)editorModel;
            base.ModelToUI(editorModel);
            // Existing bindings are cleared first, because WinForms rejects a second binding to
            // the same Text property.
            tbName.DataBindings.Clear();
            RegistMapping(MetadataPath.Combine(_event.ObjectPath, "Name"), tbName);
            tbName.DataBindings.Add("Text", editorModel, "Name");
            RegistMapping(MetadataPath.Combine(_event.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)_event.Alias;

            // 刷新列表时不回写模型
            _list.ListChanged -= ListChanged;
            _list.Clear();
            foreach (IArgumentInfo argument in _event.Arguments)
                _list.Add(new EventArgumentModel(argument));
            _list.ListChanged += ListChanged;
            // Column editors are rebuilt on each load so they follow the Context's cultures and
            // the data types allowed for event arguments.
            colAlias.ColumnEdit = new MultiLanguageGridEditor(gvArguments, false, Context.CurrentCulture, Context.SupportCultures);
            colDescription.ColumnEdit = new MultiLanguageGridEditor(gvArguments, true, Context.CurrentCulture, Context.SupportCultures);
            colDataType.ColumnEdit = new VALRELIO.Studio.Common.DataTypeGridEditor(gvArguments, Context.Engine,
                Utils.BasicDataTypeUtils.GetSupportDataTypes(Utils.BasicDataTypeScope.EventArgument));
        }

        /// <summary>
        /// 列表的增删按位置同步到事件的参数
        /// </summary>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only Add and Remove reach the model. Add inserts the wrapped argument at the list
            // index, and Remove matches by reference. Other action types leave Arguments
            // unchanged.
            switch (e.ActionType)
            {
                case ActionType.Add:
                    _event.Arguments.Insert(e.Index, ((EventArgumentModel)e.NewValue).TargetArg);
                    break;
                case ActionType.Remove:
                    _event.Arguments.Remove(((EventArgumentModel)e.OldValue).TargetArg);
                    break;
            }
        }

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            base.OnMetadataPropertyChanging(sender, e);
            // Outside read-only mode, a rename of this event is cancelled when the validator
            // rejects the new name as not unique. A NewValue that is not a string is passed to it
            // as null.
            if (sender == _event && e.PropertyName == "Name" && !this.IsReadOnly()
                && !EditorUtils.ValidatMetadataListItemUnique(tbName, _event, e.NewValue as string, "事件名称重复，请重新输入."))
                e.Cancel = true;
        }
    }
}
