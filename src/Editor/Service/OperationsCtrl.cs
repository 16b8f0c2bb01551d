/*
 * A WinForms editor control for the operations and operation events of a service descriptor or a
 * persistent entity, with a tree of items on the left and a detail editor for the selected item in
 * the right panel. Toolbar and context-menu commands come back through ExecuteCommand, and
 * GetCommandState decides whether each is enabled. ModelToUI loads the edited object, plus its
 * chain of parent entities in entity mode. Items owned by another root object are grayed and shown
 * read-only, and edits go through IsSameRootObject checks. New and pasted items reach the tree
 * through the ProcessAdd methods, which pass the existing sibling items to TreeViewUtils.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Service {
  /// <summary>
  /// Acts as its own command target, so the shared command container asks this control both to run
  /// commands and to report their state.
  /// </summary>
  public class OperationsCtrl : TreeContainerBaseCtrl, IStudioCommandTarget {
    /// <summary>
    /// Set in ModelToUI when the edited object is an IPersistentEntityInfo. It changes where
    /// operations are added, the paste rules, the graying of tree items and read-only handling.
    /// </summary>
    private bool _isEntity;
    /// <summary>
    /// Created lazily and reused across selections. They are disposed in Dispose because they may
    /// not be in the Controls collection at the time.
    /// </summary>
    private OperationCtrl _operationCtrl;
    private OperationEventCtrl _operationEventCtrl;
    private IContainer components;
    private GroupBox groupBox1;
    private ToolStrip toolStrip1;
    private ImageList imageList1;
    private TreeViewCtrl treeView1;
    private SplitContainer splitContainer1;

    public OperationsCtrl() {
      InitializeComponent();
      // Selection changes drive which detail editor fills the right panel.
      treeView1.AfterSelect += AfterSelect;
      InitStudioCommandContainer();
    }

    /// <summary>
    /// Registers the eight commands once, then builds the context menu and the toolbar from the
    /// same container, so both always show the same set.
    /// </summary>
    private void InitStudioCommandContainer()
    {
        StudioCommandContainer container = new StudioCommandContainer();
        container.Target = this;
        container.AddCommand(new VALRELIO.Studio.Controls.Editor.Service.Commands.AddOperationItemCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Editor.Service.Commands.AddOperationEventItemCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CutCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CopyCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.PasteCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveUpCmd());
        container.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveDownCmd());
        this.treeView1.ContextMenuStrip = container.BuildContextMenu();
        container.BuildToolStrip(this.toolStrip1);
        
    }

    public void ExecuteCommand(StudioCmdID commandId)
    {
        // Commits any pending edit in the detail editor before the tree is changed, so moves or
        // deletes do not drop typed values.
        UIUtils.EndCurrentEdit(this);
        switch(commandId)
        {
            case StudioCmdID.cmdidAddOperationItem:
                AddOperation();
                break;
            case StudioCmdID.cmdidAddOperationEventItem:
                AddOperationEvent();
                break;
            case StudioCmdID.cmdidCut:
                // Cut deletes only when Copy reported success, which needs the current node to be
                // an operation or an operation event.
                if (Copy())
                    Delete();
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
    /// Cut, delete and both moves share one rule. Any command this control does not know is
    /// disabled.
    /// </summary>
    public CommandState GetCommandState(StudioCmdID commandId)
    {
        switch(commandId)
        {
            case StudioCmdID.cmdidAddOperationItem:
                return AddState;
            case StudioCmdID.cmdidAddOperationEventItem:
                return AddOpeEventState;
            case StudioCmdID.cmdidCut:
            case StudioCmdID.cmdidDelete:
            case StudioCmdID.cmdidMoveUp:
            case StudioCmdID.cmdidMoveDown:
                return CommonCmdState;
            case StudioCmdID.cmdidCopy:
                return CopyCmdState;
            case StudioCmdID.cmdidPaste:
                return PasteCmdState;
            default:
                return CommandState.Disabled;
        }
    }

    /// <summary>
    /// With no node or a non-metadata node selected, adding is allowed. An entity node allows it
    /// only when it is the descriptor MetadataUtils.GetParent returns for the edited object. A
    /// service node always allows it. Any other item is judged by its owning descriptor.
    /// </summary>
    private CommandState AddState
    {
      get
      {
        INodeModel currentNode = this.treeView1.CurrentNode;
        if (currentNode == null)
          return CommandState.Enabled;
        IMetadataObject targetModel = currentNode.TargetModel as IMetadataObject;
        if (targetModel == null)
          return CommandState.Enabled;
        IServiceDescriptor parent1 = MetadataUtils.GetParent<IServiceDescriptor>((IOwnerAware) this.EditorObject);
        if (targetModel is IPersistentEntityInfo)
        {
          if (object.Equals((object) parent1, (object) targetModel))
            return CommandState.Enabled;
          return CommandState.Disabled;
        }
        if (targetModel is IServiceInfo)
          return CommandState.Enabled;
        IServiceDescriptor parent2 = MetadataUtils.GetParent<IServiceDescriptor>((IOwnerAware) targetModel);
        // && binds tighter than ||, so this reads as (same entity as the editor's) or (any
        // service).
        if (parent2 is IPersistentEntityInfo && object.Equals((object) parent2, (object) parent1) || parent2 is IServiceInfo)
          return CommandState.Enabled;
        return CommandState.Disabled;
      }
    }

    /// <summary>
    /// Unlike AddState, no selection disables the command, because an event needs an operation.
    /// Entity and service nodes are disabled too. Items owned by the editor's descriptor or by a
    /// service defer to GetOpeEventState.
    /// </summary>
    private CommandState AddOpeEventState
    {
      get
      {
        INodeModel currentNode = this.treeView1.CurrentNode;
        if (currentNode == null)
          return CommandState.Disabled;
        IMetadataObject targetModel = currentNode.TargetModel as IMetadataObject;
        if (targetModel == null)
          return CommandState.Enabled;
        IServiceDescriptor parent1 = MetadataUtils.GetParent<IServiceDescriptor>((IOwnerAware) this.EditorObject);
        if (targetModel is IPersistentEntityInfo || targetModel is IServiceInfo)
          return CommandState.Disabled;
        IServiceDescriptor parent2 = MetadataUtils.GetParent<IServiceDescriptor>((IOwnerAware) targetModel);
        if (object.Equals((object) parent2, (object) parent1))
          return this.GetOpeEventState();
        if (parent2 is IServiceInfo)
          return this.GetOpeEventState();
        return CommandState.Disabled;
      }
    }

    private CommandState CommonCmdState
    {
      get
      {
        INodeModel currentNode = this.treeView1.CurrentNode;
        if (currentNode == null)
          return CommandState.Disabled;
        // Move and delete act on siblings only, so a selection spread across parents disables
        // them.
        if (!TreeViewUtils.IsSameParent(this.treeView1.SelectedNodes))
          return CommandState.Disabled;
        IMetadataObject targetModel = currentNode.TargetModel as IMetadataObject;
        if (targetModel == null)
          return CommandState.Enabled;
        IServiceDescriptor parent1 = MetadataUtils.GetParent<IServiceDescriptor>((IOwnerAware) this.EditorObject);
        // Entity nodes are the roots of the inherited chain and cannot be cut, deleted or moved.
        if (targetModel is IPersistentEntityInfo)
          return CommandState.Disabled;
        IServiceDescriptor parent2 = MetadataUtils.GetParent<IServiceDescriptor>((IOwnerAware) targetModel);
        if (parent2 is IPersistentEntityInfo && object.Equals((object) parent2, (object) parent1) || parent2 is IServiceInfo)
          return CommandState.Enabled;
        return CommandState.Disabled;
      }
    }

    /// <summary>
    /// Copy does not check ownership, so items of parent entities can be copied even though they
    /// cannot be edited here.
    /// </summary>
    private CommandState CopyCmdState
    {
        get
        {
            if (this.treeView1.CurrentNode == null)
                return CommandState.Disabled;
            if (!TreeViewUtils.IsSameParent(this.treeView1.SelectedNodes))
                return CommandState.Disabled;
            IMetadataObject target = this.treeView1.CurrentNode.TargetModel as IMetadataObject;
            if (target is IPersistentEntityInfo)
                return CommandState.Disabled;
            return CommandState.Enabled;
        }
    }

    private CommandState PasteCmdState
    {
      get
      {
        // In entity mode a paste target inside the edited entity is required. The clipboard must
        // also hold an array of operations or of operation events.
        if (this._isEntity && (this.treeView1.CurrentNode == null || !this.IsSameRootObject(this.treeView1.CurrentNode.TargetModel as IMetadataObject)))
          return CommandState.Disabled;
        Type[] formats = new Type[2]
        {
          typeof (IOperationInfo[]),
          typeof (IOperationEventInfo[])
        };
        if (!ClipboardUtils.ContainsData(formats))
          return CommandState.Disabled;
        return CommandState.Enabled;
      }
    }

    private void AddOperation()
    {
      // Builds a default operation and lets ProcessAddOperation place it under the root, or under
      // the editable entity node in entity mode.
      this.ProcessAddOperation((IOperationInfo) new OperationInfo()
      {
        Name = "OperationInfo",
        ReturnType = new DataType((BasicDataType) 23)
      });
    }

    private void AddOperationEvent()
    {
      // The event is added under the selected operation, or under the parent operation of a
      // selected event. Without one, a prompt is shown.
      INodeModel editableOperationNode = this.GetEditableOperationNode();
      if (editableOperationNode == null)
      {
        UIUtils.ShowPrompt("选择操作节点，以便能在指定节点下添加操作事件.");
      }
      else
      {
        IOperationInfo targetModel = (IOperationInfo) editableOperationNode.TargetModel;
        IOperationEventInfo operationEvent = (IOperationEventInfo) new OperationEventInfo();
        // GetOperationEventName picks the first owner event not yet used by this operation. The
        // name is then made unique among the operation's existing events.
        operationEvent.EventName = this.GetOperationEventName(targetModel);
        operationEvent.Name = EditorUtils.GetUniqueName(targetModel.OperationEvents.ToArray(), operationEvent.EventName);
        operationEvent.Alias.SetValue(this.Context.CurrentCulture, operationEvent.Name);
        // GetEventByName uses First, so it throws when no event has that name. Each argument of
        // the chosen event gets an empty mapping entry.
        Array.ForEach<IArgumentInfo>(this.GetEventByName(operationEvent.EventName).Arguments.ToArray(), (Action<IArgumentInfo>) (arg => operationEvent.ArgumentMapping.SetValue(arg.Name, string.Empty)));
        this.ProcessAddOperationEvent(operationEvent);
      }
    }

    /// <summary>
    /// Entity roots and items inherited from another root are left untouched.
    /// </summary>
    private void Delete()
    {
        INodeModel currentNode = this.treeView1.CurrentNode;
      if (currentNode == null)
        return;
      IMetadataObject targetModel = (IMetadataObject) currentNode.TargetModel;
      if (targetModel is IPersistentEntityInfo || !this.IsSameRootObject(targetModel))
        return;
        this.treeView1.RemoveSelectedNodes(null, null);
        // Clears the right panel when nothing stays selected, so no editor keeps showing a removed
        // item.
        if (this.treeView1.CurrentNode == null)
            this.splitContainer1.Panel2.Controls.Clear();
    }

    private void MoveUp()
    {
      // The tree control does the reordering of the selected sibling nodes.
      this.treeView1.MoveUpSelectedNodes();
    }

    private void MoveDown()
    {
      this.treeView1.MoveDownSelectedNodes();
    }

    /// <summary>
    /// The current node's type decides the clipboard element type for the whole selection. Any
    /// other node type returns false and copies nothing.
    /// </summary>
    public bool Copy()
    {
      if (this.treeView1.CurrentNode == null)
        return false;
      bool flag = false;
      object targetModel = this.treeView1.CurrentNode.TargetModel;
      if (targetModel is IOperationInfo)
        flag = TreeViewUtils.CopyToClipboard<IOperationInfo>(this.treeView1);
      else if (targetModel is IOperationEventInfo)
        flag = TreeViewUtils.CopyToClipboard<IOperationEventInfo>(this.treeView1);
      return flag;
    }

    public void Paste()
    {
      // In entity mode the current node must belong to the edited entity. CurrentSelfRootNode is
      // used here only as a null check.
      if (this._isEntity && this.CurrentSelfRootNode == null)
        return;
      // When both formats are present, operations are taken first.
      if (ClipboardUtils<IOperationInfo[]>.ContainsData())
      {
        IOperationInfo[] fromClipboard = ClipboardUtils<IOperationInfo[]>.GetFromClipboard();
        this.ProcessAddOperation(fromClipboard);
      }
      else
      {
        if (!ClipboardUtils<IOperationEventInfo[]>.ContainsData())
          return;
        IOperationEventInfo[] fromClipboard = ClipboardUtils<IOperationEventInfo[]>.GetFromClipboard();
        this.ProcessAddOperationEvent(fromClipboard);
      }
    }

    /// <summary>
    /// In entity mode the target is the top-level node of the edited entity, otherwise the tree
    /// root. The sibling array includes inherited operations from GetAllOperations for an entity,
    /// but only the descriptor's own Operations for a service.
    /// </summary>
    private void ProcessAddOperation(IOperationInfo child)
    {
      if (child == null)
        return;
      INodeModel node = this._isEntity ? this.GetEditableEntityNode() : this.treeView1.RootNodeModel;
      if (node == null)
        return;
      IServiceDescriptor targetModel = (IServiceDescriptor) node.TargetModel;
      List<IOperationInfo> source = new List<IOperationInfo>();
      if (targetModel is IPersistentEntityInfo)
      {
        foreach (IOperationInfo operationInfo in ((IPersistentEntityInfo) targetModel).GetAllOperations())
          source.Add(operationInfo);
      }
      else
        source.AddRange((IEnumerable<IOperationInfo>) targetModel.Operations);
      TreeViewUtils.AddNewNode<IOperationInfo>(source.ToArray(), this.treeView1, node, child, "Operation", (System.Globalization.CultureInfo) null);
    }

    /// <summary>
    /// Array counterpart used by Paste. It calls AddNodes instead of AddNewNode, with the same
    /// target and sibling rules.
    /// </summary>
    private void ProcessAddOperation(IOperationInfo[] children)
    {
      if (children == null)
        return;
      INodeModel node = this._isEntity ? this.GetEditableEntityNode() : this.treeView1.RootNodeModel;
      if (node == null)
        return;
      IServiceDescriptor targetModel = (IServiceDescriptor) node.TargetModel;
      List<IOperationInfo> source = new List<IOperationInfo>();
      if (targetModel is IPersistentEntityInfo)
      {
        foreach (IOperationInfo operationInfo in ((IPersistentEntityInfo) targetModel).GetAllOperations())
          source.Add(operationInfo);
      }
      else
        source.AddRange((IEnumerable<IOperationInfo>) targetModel.Operations);
      TreeViewUtils.AddNodes<IOperationInfo>(source.ToArray(), this.treeView1, node, children, "Operation", (System.Globalization.CultureInfo) null);
    }

    /// <summary>
    /// The base name handed to TreeViewUtils is the event name chosen by GetOperationEventName. The
    /// siblings are the operation's current events.
    /// </summary>
    private void ProcessAddOperationEvent(IOperationEventInfo child)
    {
      if (child == null)
        return;
      INodeModel editableOperationNode = this.GetEditableOperationNode();
      if (editableOperationNode == null)
      {
        UIUtils.ShowPrompt("选择操作节点，以便能在指定节点下添加操作事件.");
      }
      else
      {
        IOperationInfo targetModel = (IOperationInfo) editableOperationNode.TargetModel;
        string operationEventName = this.GetOperationEventName(targetModel);
        TreeViewUtils.AddNewNode<IOperationEventInfo>(targetModel.OperationEvents.ToArray(), this.treeView1, editableOperationNode, child, operationEventName, (System.Globalization.CultureInfo) null);
      }
    }

    /// <summary>
    /// Array counterpart used by Paste, with the same operation lookup and prompt.
    /// </summary>
    private void ProcessAddOperationEvent(IOperationEventInfo[] children)
    {
      if (children == null)
        return;
      INodeModel editableOperationNode = this.GetEditableOperationNode();
      if (editableOperationNode == null)
      {
        UIUtils.ShowPrompt("选择操作节点，以便能在指定节点下添加操作事件.");
      }
      else
      {
        IOperationInfo targetModel = (IOperationInfo) editableOperationNode.TargetModel;
        string operationEventName = this.GetOperationEventName(targetModel);
        TreeViewUtils.AddNodes<IOperationEventInfo>(targetModel.OperationEvents.ToArray(), this.treeView1, editableOperationNode, children, operationEventName, (System.Globalization.CultureInfo) null);
      }
    }

    /// <summary>
    /// The tree provider is rebuilt on every call. The previous EditorObject is captured before
    /// being overwritten, so the tree is reloaded only when a different object arrives. The
    /// value-changed handler is reset in every case.
    /// </summary>
    protected override void ModelToUI(object editorModel)
    {
      this.treeView1.TreeProvider = (ITreeProvider) new OperationInfoProvider()
      {
        Context = this.Context,
        Images = (ImageList) this.imageList1,
        ExternalGetForeColor = new GetForeColorDelegate(this.GetForeColor)
      };
      IMetadataObject metadataObject = this.EditorObject as IMetadataObject;
      this.EditorObject = editorModel;
      this._isEntity = editorModel is IPersistentEntityInfo;
      if (metadataObject != editorModel)
      {
        if (this._isEntity)
        {
          List<object> userData = new List<object>();
          IPersistentEntityInfo entity = (IPersistentEntityInfo) editorModel;
          // Walks ParentEntity to list the entity and its ancestors. For example, C derived from B
          // derived from A gives [C, B, A]. The Contains check stops on a cycle, and an exception
          // from ParentEntity ends the walk.
          while (entity != null && !userData.Contains((object) entity))
          {
            userData.Add((object) entity);
            try
            {
              entity = entity.ParentEntity;
            }
            catch (Exception)
            {
              entity = null;
            }
          }
          this.treeView1.InitInput(userData.ToArray(), false);
        }
        else
          this.treeView1.InitInput(editorModel, false);
        IList<INodeModel> nodes = treeView1.Nodes;
        // Selects and expands the first top-level node, which is the edited object itself.
        if (nodes.Count > 0)
        {
          INodeModel rootNodeModel = nodes[0];
          this.treeView1.CurrentNode = rootNodeModel;
          rootNodeModel.Expand();
        }
      }
      this.ResetValueChangedHandler(editorModel);
    }

    private IOperationInfo CurrentOperation
    {
      get
      {
        // Null when nothing is selected or the selected item is not an operation.
        if (this.treeView1.CurrentNode == null)
          return (IOperationInfo) null;
        return this.treeView1.CurrentNode.TargetModel as IOperationInfo;
      }
    }

    private OperationCtrl OperationCtrl
    {
      get
      {
        if (this._operationCtrl == null)
          this._operationCtrl = new OperationCtrl();
        return this._operationCtrl;
      }
      set
      {
        this._operationCtrl = value;
      }
    }

    private OperationEventCtrl OperationEventCtrl
    {
      get
      {
        if (this._operationEventCtrl == null)
          this._operationEventCtrl = new OperationEventCtrl();
        return this._operationEventCtrl;
      }
      set
      {
        this._operationEventCtrl = value;
      }
    }

    /// <summary>
    /// For a root node equal to EditorObject this returns that node. For any other metadata item
    /// whose root parent is EditorObject, it returns the item's parent node. Otherwise it returns
    /// null.
    /// </summary>
    private INodeModel CurrentSelfRootNode
    {
      get
      {
        INodeModel currentNode = this.treeView1.CurrentNode;
        if (currentNode == null)
          return (INodeModel) null;
        object targetModel = currentNode.TargetModel;
        if (targetModel is IRootMetadataObject)
        {
          if (targetModel == this.EditorObject)
            return currentNode;
        }
        else if (targetModel is IMetadataObject)
        {
          IRootMetadataObject parent =
            MetadataUtils.GetParent<IRootMetadataObject>((IOwnerAware)(IMetadataObject)targetModel);
          if ((object)parent == this.EditorObject)
            return currentNode.Parent;
        }
        return (INodeModel) null;
      }
    }

    /// <summary>
    /// Passed to the tree provider. In entity mode, items whose root parent is not the edited
    /// object are drawn dark gray. Everything else gets AbstractTreeProvider.NullColor.
    /// </summary>
    private Color GetForeColor(object element)
    {
      if (element is IMetadataObject)
      {
          IRootMetadataObject parent =
              MetadataUtils.GetParent<IRootMetadataObject>((IOwnerAware)(IMetadataObject)element);
        if (this._isEntity && (object)parent != this.EditorObject)
          return Color.DarkGray;
      }
      return AbstractTreeProvider.NullColor;
    }

    /// <summary>
    /// Scans only the top-level nodes, where ModelToUI placed the edited entity and its ancestors.
    /// </summary>
    private INodeModel GetEditableEntityNode()
    {
      foreach (INodeModel node in this.treeView1.Nodes)
      {
        if (node.TargetModel == this.EditorObject)
          return node;
      }
      return (INodeModel) null;
    }

    /// <summary>
    /// Collects each distinct EventName in order of first appearance. For example, events named A,
    /// A, B give [A, B].
    /// </summary>
    private List<string> GetOperationEventList(IOperationInfo operation)
    {
      List<string> list = new List<string>();
        foreach (IOperationEventInfo operationEvent in operation.OperationEvents)
      {
        if (list.Count > 0)
        {
          if (!list.Contains(operationEvent.EventName))
            list.Add(operationEvent.EventName);
        }
        else
          list.Add(operationEvent.EventName);
      }
      return list;
    }

    /// <summary>
    /// An operation node returns itself, and an event node returns its parent operation. Both are
    /// returned only when the item's root parent is the edited object, otherwise null.
    /// </summary>
    private INodeModel GetEditableOperationNode()
    {
      INodeModel currentNode = this.treeView1.CurrentNode;
      if (currentNode == null)
        return (INodeModel) null;
      IMetadataObject targetModel = (IMetadataObject) currentNode.TargetModel;
      if (currentNode.TargetModel is IOperationInfo)
      {
        if (!this.IsSameRootObject(targetModel))
          return (INodeModel) null;
        return currentNode;
      }
      if (!(currentNode.TargetModel is IOperationEventInfo))
        return (INodeModel) null;
      if (!this.IsSameRootObject(targetModel))
        return (INodeModel) null;
      return currentNode.Parent;
    }

    /// <summary>
    /// An entity offers all events from GetAllEvents, while a plain descriptor offers only its own
    /// Events.
    /// </summary>
    private IEventInfo[] GetEvents()
    {
      if (this.EditorObject is IPersistentEntityInfo)
          return ((IPersistentEntityInfo)this.EditorObject).GetAllEvents();
      return ((IServiceDescriptor)this.EditorObject).Events.ToArray();
    }

    private bool IsSameRootObject(IMetadataObject metadata)
    {
      // A reference comparison between the item's root parent and the edited object. It decides
      // whether an item is editable here.
      return (object)MetadataUtils.GetParent<IRootMetadataObject>((IOwnerAware)metadata) ==
          this.EditorObject;
    }

    private void ShowSelectItemCtrl(StudioModelEditorBaseCtrl editor, IMetadataObject metadata)
    {
      // Pushes the current editor's values into the model before another item is loaded into it.
      this.UIToModel();
      if (editor == null)
        return;
      IList splitContainer1Controls = this.splitContainer1.Panel2.Controls;
      if (splitContainer1Controls.Count > 0)
      {
        // The panel is rebuilt only when a different editor is needed, so selecting two operations
        // in a row reuses the same control.
        if (!object.ReferenceEquals(splitContainer1Controls[0], (object)editor))
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(editor);
          editor.Dock = DockStyle.Fill;
        }
      }
      else
      {
          splitContainer1.Panel2.Controls.Add(editor);
        editor.Dock = DockStyle.Fill;
      }
      this.LoadMetadata(metadata, (StudioModelEditorBaseCtrl) editor);
      // True unless this is entity mode and the item belongs to another root. Global read-only
      // mode overrides it.
      bool flag = !this._isEntity || this._isEntity && this.IsSameRootObject(metadata);
      if (this.IsReadOnlyMode)
        editor.SetReadOnly(true);
      else
        editor.SetReadOnly(!flag);
    }

    private IEventInfo GetEventByName(string eventName)
    {
      // Matches on IEventInfo.Name and throws if nothing matches.
      return Enumerable.First<IEventInfo>((IEnumerable<IEventInfo>) this.GetEvents(), (Func<IEventInfo, bool>)(op => op.Name == eventName));
    }

    /// <summary>
    /// With no owner events it returns empty. With no existing operation events it returns the
    /// first event. For example, events [A, B, C] with used names [A, B] give C. When all are used
    /// it falls back to the first event, A.
    /// </summary>
    private string GetOperationEventName(IOperationInfo operationInfo)
    {
      IEventInfo[] events = this.GetEvents();
      if (events == null || events.Length == 0)
        return string.Empty;
      if (operationInfo.OperationEvents.Count == 0)
        return events[0].Name;
      List<string> eventList = this.GetOperationEventList(operationInfo);
      IEnumerable<string> source = Enumerable.Select<IEventInfo, string>((IEnumerable<IEventInfo>) events, (Func<IEventInfo, string>)(e => e.Name));
      if (eventList.Count < Enumerable.Count<string>(source))
        return Enumerable.FirstOrDefault<string>(Enumerable.Except<string>(source, (IEnumerable<string>) eventList));
      return events[0].Name;
    }

    /// <summary>
    /// When the operation already has events, the owner's event names minus each existing event's
    /// Name must leave something. For example, events [A, B] with events named A and B disable it.
    /// Otherwise the command is enabled if the owner has any events.
    /// </summary>
    private CommandState GetOpeEventState()
    {
        INodeModel editableOperationNode = GetEditableOperationNode();
      if (editableOperationNode == null)
        return CommandState.Disabled;
      IOperationInfo targetModel = (IOperationInfo) editableOperationNode.TargetModel;
      if (targetModel != null)
      {
        if (targetModel.OperationEvents.Count > 0)
        {
          IEnumerable<string> source = Enumerable.Select<IEventInfo, string>((IEnumerable<IEventInfo>) this.GetEvents(), (Func<IEventInfo, string>)(evt => evt.Name));
          if (source != null && Enumerable.Count<string>(source) > 0)
          {
            source = Enumerable.Except<string>(source, Enumerable.Select<IOperationEventInfo, string>((IEnumerable<IOperationEventInfo>) targetModel.OperationEvents, (Func<IOperationEventInfo, string>)(opEvent => opEvent.Name)));
            if (source != null && Enumerable.Count<string>(source) > 0)
              return CommandState.Enabled;
            return CommandState.Disabled;
          }
          return CommandState.Disabled;
        }
        IEventInfo[] events = this.GetEvents();
        if (events != null && Enumerable.Count<IEventInfo>((IEnumerable<IEventInfo>) events) > 0)
        {
          return CommandState.Enabled;
        }
        return CommandState.Disabled;
      }
      return CommandState.Disabled;
    }

    private void AfterSelect(object sender, TreeCtrlEventArgs e)
    {
      IMetadataObject targetModel = (IMetadataObject) e.NodeModel.TargetModel;
      if (this.IsReadOnlyMode)
        this.ResursiveSetReadOnly(this.splitContainer1.Panel2, true);
      else
        this.ResursiveSetReadOnly(this.splitContainer1.Panel2, !this.IsSameRootObject(targetModel));
        if (targetModel is IOperationInfo)
        {
            this.ShowSelectItemCtrl(OperationCtrl, targetModel);
        }
        else if (targetModel is IOperationEventInfo)
        {
            IOperationEventInfo info = targetModel as IOperationEventInfo;
            // An operation event whose referenced event is missing gets a prompt instead of an
            // editor.
            if (info.Event != null)
                this.ShowSelectItemCtrl(this.OperationEventCtrl, targetModel);
            else
                UIUtils.ShowPrompt(string.Format("操作事件：{0}引用的事件{1}不存在，请维护！", info.Name, info.EventName));
        }
        else
            this.splitContainer1.Panel2.Controls.Clear();
    }

    /// <summary>
    /// Exposes the tree to the base class.
    /// </summary>
    protected override TreeViewCtrl TreeView
    {
      get
      {
        return this.treeView1;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      // These editors are disposed whatever the value of disposing, after the designer components.
      if (this._operationCtrl != null)
        this._operationCtrl.Dispose();
      if (this._operationEventCtrl != null)
        this._operationEventCtrl.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. errorProvider comes from the base class. Image keys are assigned by index,
    /// so their order must match the order in the image stream resource.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = (IContainer)new Container();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OperationsCtrl));
        this.groupBox1 = new GroupBox();
        this.treeView1 = new TreeViewCtrl();
        this.imageList1 = new ImageList(this.components);
        this.toolStrip1 = new ToolStrip();
        this.splitContainer1 = new SplitContainer();
        ((ISupportInitialize)this.errorProvider).BeginInit();
        this.groupBox1.SuspendLayout();
        ((ISupportInitialize)this.splitContainer1).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.SuspendLayout();
        this.groupBox1.Controls.Add(this.treeView1);
        this.groupBox1.Controls.Add(this.toolStrip1);
        this.groupBox1.Dock = DockStyle.Fill;
        this.groupBox1.Location = new Point(0, 0);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(164, 432);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "操作列表";
        this.treeView1.Dock = DockStyle.Fill;
        this.treeView1.Location = new Point(3, 42);
        this.treeView1.Name = "treeView1";
            this.treeView1.CurrentNode = null;
        this.treeView1.Size = new Size(158, 387);
        this.treeView1.TabIndex = 1;
            this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
        this.imageList1.TransparentColor = Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "operation1");
        this.imageList1.Images.SetKeyName(1, "opevent1");
        this.imageList1.Images.SetKeyName(2, "service");
        this.imageList1.Images.SetKeyName(3, "entity");
        this.imageList1.Images.SetKeyName(4, "operation");
        this.imageList1.Images.SetKeyName(5, "opevent");
        this.toolStrip1.Location = new Point(3, 17);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new Size(158, 25);
        this.toolStrip1.TabIndex = 0;
        this.toolStrip1.Text = "toolStrip1";
        this.splitContainer1.Dock = DockStyle.Fill;
        this.splitContainer1.Location = new Point(0, 0);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
        this.splitContainer1.Size = new Size(630, 432);
        this.splitContainer1.SplitterDistance = 164;
        this.splitContainer1.TabIndex = 2;
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
        this.Name = "OperationsCtrl";
        this.Size = new Size(630, 432);
        ((ISupportInitialize)this.errorProvider).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
        ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
  }
}
