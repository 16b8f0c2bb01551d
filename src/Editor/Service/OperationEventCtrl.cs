/*
 * Edits one operation event of a service: a drop-down picks the event name, a grid edits the
 * mapping from event argument names to values, and a multilingual box holds the description.
 * ModelToUI loads the event into these controls and attaches the list handlers. From then on, the
 * grid's list `_arguments` sends its adds and removes into the event's ArgumentMapping.
 * GetArgNames supplies argument names not yet mapped. ResetNames turns those names into the
 * add-command state and the grid's new-row permission. When the user picks a new event from the
 * drop-down, RefreshArguments rebuilds the mapping list, and OnMetadataPropertyChanged renames the
 * operation event to match.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using System.Linq;
using VALRELIO.Studio.Editor.Utils;
using ListChangedEventArgs = VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    public partial class OperationEventCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Set only when the user opens the event drop-down, so that SelectedIndexChanged rebuilds
        /// the arguments for a user pick and ignores selection changes made by code or data
        /// binding.
        /// </summary>
        private bool _isDropDown;
        /// <summary>
        /// Grid data source for the argument mappings; once ModelToUI attaches ListChanged, its
        /// adds and removes are copied into OperationEvent.ArgumentMapping.
        /// </summary>
        private BindingListEx<ExtendDataItem> _arguments;

        /// <summary>
        /// Add-command state, recomputed by ResetNames and EnabletsbAdd.
        /// </summary>
        private CommandState _addState;
        public OperationEventCtrl()
        {
            // The command container below attaches to toolStrip1 and grdArgs, so those controls
            // must already exist.
            InitializeComponent();
            _arguments = new BindingListEx<ExtendDataItem>();
            gvArgs.ShowingEditor += ShowingEditor;
            cmbEvent.DropDown += cmbEvent_DropDown;
            InitStudioCommandContainer();
        }

        #region IStudioCommandTarget 成员
        /// <summary>
        /// 初始化命令栈
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cmdContainter = new StudioCommandContainer();
            cmdContainter.Target = this;
            cmdContainter.AddCommand(new Commands.AddArgumentItemCmd());
            cmdContainter.AddCommand(new CommonCommands.DeleteCmd());
            grdArgs.ContextMenuStrip = cmdContainter.BuildContextMenu();
            cmdContainter.BuildToolStrip(toolStrip1);
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId">命令ID</param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any cell still being edited, so that Add and Delete see the current grid
            // values.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddArgumentItem:
                    Add();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
            }
        }

        /// <summary>
        /// 获得命令的状态
        /// </summary>
        /// <param name="commandId">命令ID</param>
        /// <returns>命令的状态</returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidDelete:
                    return CommonCmdState;
                case StudioCmdID.cmdidAddArgumentItem:
                    return AddState;
            }
            return CommandState.Disabled;
        }

        private CommandState AddState
        {
            get { return _addState; }
            set { _addState = value; }
        }

        private CommandState CommonCmdState
        {
            get
            {
                // Delete is enabled only when at least one grid row is selected.
                if (gvArgs != null && gvArgs.SelectedRowsCount > 0)
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }

        private void Add()
        {
            // Only names not yet mapped are offered; with none left, nothing is added.
            List<string> names = GetArgNames();
            if (names == null || names.Count < 1)
            {
                return;
            }
            if (_arguments != null)
            {
                // The new row takes the first unused name with an empty value and becomes the only
                // selected row; its index is Count - 1 because Add appends it.
                _arguments.Add(new ExtendDataItem { Key = names[0], Value = "" });
                gvArgs.ClearSelection();
                gvArgs.SelectRow(_arguments.Count - 1);
            }
        }

        private void Delete()
        {
            GridViewUtils.DeleteSelected(gvArgs);
        }

        #endregion

        protected override void ModelToUI(object editorModel)
        {
            // Detaching ListChanged first keeps the reload below from being copied back into
            // ArgumentMapping; it is attached again at the end.
            _arguments.ListChanged -= ListChanged;
            ClearMapping();
            base.ModelToUI(editorModel);
            var parent1 = OperationEvent.GetParent<IServiceDescriptor>();
            if (parent1 != null)
            {
                // Removing before adding keeps repeated loads from attaching the handler twice.
                parent1.ListChanged -= ChangedArgsAddBtnState;
                parent1.ListChanged += ChangedArgsAddBtnState;
            }

            var opEvent = OperationEvent;
            mleDescription.BindingField = (MultilingualField)opEvent.Description;
            cmbEvent.DataBindings.Clear();
            // The event list is rebuilt before the Text binding is added, so the bound name can be
            // found among the items.
            ResetEvents();
            string path = MetadataPath.Combine(opEvent.ObjectPath, "EventName");
            RegistMapping(path, cmbEvent);
            cmbEvent.DataBindings.Add("Text", opEvent, "EventName");
            //阔幕参数
            _arguments.MetadataPropertyChanged -= PropertyChanged;
            _arguments.Clear();
            var items = opEvent.ArgumentMapping;
            foreach (IExtendDataItem item in items)
            {
                _arguments.Add((ExtendDataItem)item);
            }
            _arguments.AllowEdit = _arguments.AllowRemove = true;
            // Refreshes the add state from the loaded mappings before the grid is bound.
            ResetNames();
            ricmbName.Items.Clear();
            ricmbName.Items.AddRange(GetArgNames());
            grdArgs.DataSource = _arguments;
            _arguments.ListChanged += ListChanged;
            _arguments.MetadataPropertyChanged += PropertyChanged;
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            // On an event-name change, the operation event is renamed only if no other operation
            // event already holds the new name. Its alias in the current culture follows only if
            // it still equals the old name. For example, renaming "Saved" to "Deleted" turns alias
            // "Saved" into "Deleted", but a custom alias "After save" is kept. Any exception is
            // ignored.
            if (sender == OperationEvent && string.Equals(e.PropertyName, "EventName", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var oldValue = (string)e.OldValue;
                    var newValue = (string)e.NewValue;
                    var op = OperationEvent.GetParent<IOperationInfo>();
                    if (!op.OperationEvents.Contains(newValue))
                    {
                        OperationEvent.Name = newValue;
                        var alias = OperationEvent.Alias.GetValue(Context.CurrentCulture);
                        if (alias == oldValue)
                        {
                            OperationEvent.Alias.SetValue(Context.CurrentCulture, newValue);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
        }

        private void cmbEvent_DropDown(object sender, EventArgs e)
        {
            // ResetEvents clears the flag, so it must run before the flag is set here.
            ResetEvents();
            _isDropDown = true;
        }

        private void ChangedArgsAddBtnState(object sender, ListChangedEventArgs e)
        {
            // Called when any list in the parent service changes.
            EnabletsbAdd(sender);
        }

        private void ShowingEditor(object sender, CancelEventArgs e)
        {
            // Only the first selected cell decides which combo list is refreshed, because the loop
            // ends after one pass.
            var cells = this.gvArgs.GetSelectedCells();
            foreach (var cell in cells)
            {
                if (cell.Column.Name == colName.Name)
                {
                    var item = gvArgs.GetRow(cell.RowHandle) as ExtendDataItem;
                    ricmbName.Items.Clear();
                    var names = GetArgNames();
                    // The row's own key is added back so that its current value stays selectable
                    // even though it counts as already mapped.
                    if (item != null && !names.Contains(item.Key))
                    {
                        names.Add(item.Key);
                    }
                    ricmbName.Items.AddRange(names);
                }
                else//colValue
                {
                    ricmbValue.Items.Clear();
                    try
                    {
                        // Value choices are the argument names of the enclosing operation; if that
                        // lookup fails, the list is left empty.
                        var operation = OperationEvent.GetParent<IOperationInfo>();
                        foreach (var arg in operation.Arguments)
                        {
                            ricmbValue.Items.Add(arg.Name);
                        }
                    }
                    catch { }
                }
                break;
            }
        }

        #region 当数据变化时，更改数据源

        private void PropertyChanged(object sender, PropertyChangedArgs args)
        {
            if (sender is ExtendDataItem)
            {
                if (args.PropertyName == "Key" || args.PropertyName == "Value")
                {
                    // A changed key or value can change which names count as used, so the add
                    // state is recomputed.
                    ResetNames();
                }
            }
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // Grid adds are inserted at the same index in ArgumentMapping and removals are
                    // removed by item, so both lists stay in the same order.
                    OperationEvent.ArgumentMapping.Insert(e.Index, (ExtendDataItem)e.NewValue);
                    break;
                case ActionType.Remove:
                    OperationEvent.ArgumentMapping.Remove((ExtendDataItem)e.OldValue);
                    break;
            }
            ResetNames();
        }
        #endregion

        private void cmbEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isDropDown)
            {
                // Runs only after a drop-down opened by the user, then clears the flag so later
                // changes made by code don't rebuild the list again.
                string eventName = cmbEvent.SelectedItem.ToString();
                RefreshArguments(eventName);
                _isDropDown = false;
            }
        }

        private IOperationEventInfo OperationEvent
        {
            get
            {
                if (EditorObject == null)
                {
                    return null;
                }
                return (IOperationEventInfo)EditorObject;
            }
        }

        /// <summary>
        /// 设置是否可添加参数
        /// </summary>
        private void EnabletsbAdd(object sender)
        {
            // Reacts only to an argument list whose owner is the event currently selected by name.
            // Add is enabled when that event has any arguments, without checking which names are
            // already mapped.
            if (sender is MetadataList<IArgumentInfo>)
            {
                MetadataList<IArgumentInfo> temp = sender as MetadataList<IArgumentInfo>;
                if (temp.Owner is IEventInfo)
                {
                    IEventInfo @event = temp.Owner as IEventInfo;
                    if (@event.Name.Equals(OperationEvent.EventName))
                    {

                        if (@event.Arguments.Count > 0)
                        {
                            _addState = CommandState.Enabled;
                        }
                        else
                        {
                            _addState = CommandState.Disabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重新获取事件列表，解决对某已存在事件名称进行定义时，在其他操作事件的事件名称下拉框中仍保留这一事件
        /// </summary>
        private void ResetEvents()
        {
            // Remembers the current text so it can be restored if it is still offered after the
            // rebuild.
            var curSelected = cmbEvent.Text;
            _isDropDown = false;
            cmbEvent.Items.Clear();
            if (OperationEvent == null)
            {
                return;
            }
            var parent = OperationEvent.GetParent<IServiceDescriptor>();
            if (parent == null)
            {
                return;
            }
            IEnumerable<string> events;
            // For persistent entities the names come from GetAllEvents; for other services they
            // come from the Events collection.
            if (parent is IPersistentEntityInfo)
            {
                IPersistentEntityInfo entityDescriptor = parent as IPersistentEntityInfo;
                events = from evt in entityDescriptor.GetAllEvents() select evt.Name;
            }
            else
            {
                events = from evt in parent.Events select evt.Name;
            }
            var operation = OperationEvent.GetParent<IOperationInfo>();
            //排除已定义的操作事件
            if (operation != null && events != null)
            {
                // Removes names used by the operation's other operation events while keeping this
                // one's own name. For example, with events A, B, C and sibling operation events
                // named B and C, this editor, named A, offers only A.
                events = events.Except(from opEvent in operation.OperationEvents
                                       where opEvent.Name != OperationEvent.Name
                                       select opEvent.Name);
            }
            Array.ForEach(events.ToArray(),
                          eventName =>
                          {
                              cmbEvent.Items.Add(eventName);
                          });
            if (cmbEvent.Items.Contains(curSelected))
            {
                cmbEvent.Text = curSelected;
            }
        }

        private void ResetNames()
        {
            List<string> names = GetArgNames();
            bool haveOptionNames = (names.Count > 0);
            // With args a and b and a already mapped, the names are [b], so adding is allowed;
            // once both are mapped, the list is empty and both the add command and the grid's new
            // row are disabled.
            _arguments.AllowNew = haveOptionNames;
            if (haveOptionNames)
            {
                _addState = CommandState.Enabled;
            }
            else
            {
                _addState = CommandState.Disabled;
            }
        }

        /// <summary>
        /// 设置下拉框中事件参数列表
        /// </summary>
        private List<string> GetArgNames()
        {
            var opEvent = OperationEvent;
            List<string> names = new List<string>();
            if (opEvent == null)
            {
                return names;
            }
            // Starts from every argument of the bound event and then removes each key already in
            // ArgumentMapping; with no bound operation event, the list is empty.
            var args = opEvent.Event.Arguments.ToArray();
            foreach (var arg in args)
            {
                names.Add(arg.Name);
            }
            foreach (IExtendDataItem item in opEvent.ArgumentMapping)
            {
                if (names.Contains(item.Key))
                {
                    names.Remove(item.Key);
                }
            }
            return names;
        }

        /// <summary>
        /// 刷新服务参数列表
        /// </summary>
        private void RefreshArguments(string eventName)
        {
            IEventInfo eventInfo=null;
            var opService = OperationEvent.GetParent<IServiceDescriptor>();
            if (opService is IPersistentEntityInfo)
            {
                var entity = opService as IPersistentEntityInfo;
                var events = entity.GetAllEvents();
                // Persistent entities take the first event with that exact name; other services
                // look it up by indexer.
                eventInfo = events.First(tempEvent => tempEvent.Name.Equals(eventName));
            }
            else
            {
                eventInfo = opService.Events[eventName];
            }
            // Replaces the mappings with one row per argument of the new event, each with an empty
            // value. While ListChanged is attached, every Add is also inserted into
            // ArgumentMapping.
            _arguments.Clear();
            Array.ForEach(eventInfo.Arguments.ToArray(),
                          new Action<IArgumentInfo>(arg =>
                              {
                                  _arguments.Add(new ExtendDataItem
                                      {
                                          Key = arg.Name,
                                          Value = ""
                                      });
                              }));
        }
    }
}
