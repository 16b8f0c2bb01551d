/*
 * Edits the events of a service or persistent entity as a tree beside a detail panel. ModelToUI
 * loads the edited object into tvEvents; for an entity it loads the entity together with its chain
 * of parent entities. Selecting an event node shows one shared EventCtrl in the right panel, which
 * is read-only when the event belongs to another root object. Toolbar and context-menu commands
 * come from one StudioCommandContainer that calls back into ExecuteCommand and GetCommandState,
 * and the state getters allow changes only to nodes owned by the edited object. New and pasted
 * events go under the edited object's own node, and deletion is refused while any operation of the
 * owning descriptor refers to the event by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Studio.Extensibility;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Utils;

using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Utils;

using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.TreeProvider;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    /// <summary>
    /// Acts as its own command target, so each toolbar or menu command has its state read from
    /// GetCommandState and ends in ExecuteCommand.
    /// </summary>
    public class EventsCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// True when the current model is an IPersistentEntityInfo. It is set in ModelToUI and
        /// decides where new events go, whether paste is limited to the edited root, and which
        /// event list is searched for names.
        /// </summary>
        private bool _isEntityInfo;

        /// <summary>
        /// Backing field for the lazily created EventCtrl; one instance is reused for every
        /// selected event and is disposed in Dispose.
        /// </summary>
        private EventCtrl _eventCtrl;


        public EventsCtrl()
        {
            InitializeComponent();

            // Selection changes decide what the right-hand panel shows and whether it can be
            // edited.
            this.tvEvents.AfterSelect += AfterSelect;

            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            // One container builds both the tree's context menu and the toolbar, so both offer the
            // same commands with the same enabled states.
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;

            container.AddCommand(new Commands.AddEventItemCmd());

            container.AddCommand(new CommonCommands.CutCmd());
            container.AddCommand(new CommonCommands.CopyCmd());
            container.AddCommand(new CommonCommands.PasteCmd());
            container.AddCommand(new CommonCommands.DeleteCmd());
            container.AddCommand(new CommonCommands.MoveUpCmd());
            container.AddCommand(new CommonCommands.MoveDownCmd());

            this.tvEvents.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(this.toolStrip1);
        }

        #region IStudioCommandTarget Members

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any edit still pending in a child control before the command reads or
            // changes the tree.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddEventItem: AddEvent(); break;

                // Cut is a copy followed by a delete. If copying fails, nothing is deleted; Delete
                // may still refuse events bound to operations, which leaves them copied and still
                // in place.
                case StudioCmdID.cmdidCut:
                    if (Copy())
                    {
                        Delete();
                    }
                    break;
                case StudioCmdID.cmdidCopy: Copy(); break;
                case StudioCmdID.cmdidPaste: Paste(); break;

                case StudioCmdID.cmdidDelete: Delete(); break;
                case StudioCmdID.cmdidMoveUp: MoveUp(); break;
                case StudioCmdID.cmdidMoveDown: MoveDown(); break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddEventItem: return AddState;

                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;

                case StudioCmdID.cmdidCopy: return CopyCmdState;

                case StudioCmdID.cmdidPaste: return PasteCmdState;
            }

            // Commands this control does not handle stay disabled.
            return CommandState.Disabled;
        }


        /// <summary>
        /// Adding is allowed with no selection, on a non-metadata node, on the edited entity's own
        /// node, on any service node, and on children of the edited entity or of a service. It is
        /// refused on parent-entity nodes and their events; AddEventNode inserts under the edited
        /// object wherever the selection is.
        /// </summary>
        private CommandState AddState
        {
            get
            {
                INodeModel nodeModel = this.tvEvents.CurrentNode;

                if (nodeModel == null)
                {
                    return CommandState.Enabled;
                }

                IMetadataObject curMetadata = nodeModel.TargetModel as IMetadataObject;
                if (curMetadata == null)
                {
                    return CommandState.Enabled;
                }

                // The service descriptor that owns the edited object, compared with each node's
                // owner to tell own items from inherited ones.
                IServiceDescriptor curSd = MetadataUtils.GetParent<IServiceDescriptor>((IMetadataObject)this.EditorObject);

                if (curMetadata is IPersistentEntityInfo)
                {
                    if (curSd.Equals(curMetadata))
                    {
                        return CommandState.Enabled;
                    }
                    else
                    {                        
                        return CommandState.Disabled;
                    }
                }
                else if (curMetadata is IServiceInfo)
                {
                    return CommandState.Enabled;
                }
                else
                {
                    IServiceDescriptor parentSD = MetadataUtils.GetParent<IServiceDescriptor>(curMetadata);

                    if (parentSD is IPersistentEntityInfo && parentSD.Equals(curSd))
                    {
                        return CommandState.Enabled;
                    }
                    else if (parentSD is IServiceInfo)
                    {
                        return CommandState.Enabled;
                    }
                    else
                    {
                        return CommandState.Disabled;
                    }
                }
            }
        }


        /// <summary>
        /// Shared by Cut, Delete, MoveUp and MoveDown. It needs a selection whose nodes share one
        /// parent, is always disabled on entity nodes themselves, and for metadata children follows
        /// the same ownership rule as AddState.
        /// </summary>
        private CommandState CommonCmdState
        {
            get
            {
                INodeModel nodeModel = this.tvEvents.CurrentNode;

                if (nodeModel == null)
                {
                    return CommandState.Disabled;
                }

                if (!TreeViewUtils.IsSameParent(this.tvEvents.SelectedNodes))
                {
                    return CommandState.Disabled;
                }

                IMetadataObject curMetadata = nodeModel.TargetModel as IMetadataObject;
                if (curMetadata == null)
                {                    
                    return CommandState.Enabled;
                }

                IServiceDescriptor curSd = MetadataUtils.GetParent<IServiceDescriptor>((IMetadataObject)this.EditorObject);

                if (curMetadata is IPersistentEntityInfo)
                {
                    return CommandState.Disabled;
                }
                else
                {
                    IServiceDescriptor parentSD = MetadataUtils.GetParent<IServiceDescriptor>(curMetadata);

                    if (parentSD is IPersistentEntityInfo && parentSD.Equals(curSd))
                    {
                        return CommandState.Enabled;
                    }
                    else if (parentSD is IServiceInfo)
                    {
                        return CommandState.Enabled;
                    }
                    else
                    {
                        return CommandState.Disabled;
                    }
                }
            }
        }

        /// <summary>
        /// Copy needs only sibling nodes and no entity node; unlike the other commands it also
        /// works on events inherited from parent entities, since copying changes nothing in the
        /// model.
        /// </summary>
        private CommandState CopyCmdState
        {
            get
            {
                if (tvEvents.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }

                if (!TreeViewUtils.IsSameParent(this.tvEvents.SelectedNodes))
                {
                    return CommandState.Disabled;
                }

                IMetadataObject curMetadata = this.tvEvents.CurrentNode.TargetModel as IMetadataObject;                
                if (curMetadata is IPersistentEntityInfo)
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                // For an entity, pasting is allowed only into nodes that belong to the edited
                // root. With no node selected, this restriction does not apply.
                if (_isEntityInfo
                    && this.tvEvents.CurrentNode != null
                    && !IsSameRootObject(this.tvEvents.CurrentNode.TargetModel as IMetadataObject))
                {
                    return CommandState.Disabled;
                }

                // The clipboard must hold an IEventInfo array, as written by Copy.
                if (!ClipboardUtils<IEventInfo[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }


        private void AddEvent()
        {
            AddEventNode(new EventInfo { Name = "EventInfo" });
        }

        private void Delete()
        {
            //判断是否被操作绑定，不允许删除
            bool result = true;
            // Stops at the first event bound to an operation, so a single bound event blocks the
            // whole selection from being removed.
            foreach (INodeModel n in this.tvEvents.SelectedNodes)
            {
                IMetadataObject obj = n.TargetModel as IMetadataObject;
                if (ExistEventOperation(obj))
                {
                    UIUtils.ShowPrompt(String.Format("名称为 \"{0}\" 的事件已经被操作所绑定，无法进行删除操作。", obj.Name));
                    result = false;
                    break;
                }
            }

            if (!result)
            {
                return;
            }

            // Reached only when no selected event is referenced by an operation.
            this.tvEvents.RemoveSelectedNodes(null, null);

            // With nothing left selected, the panel would still show the removed event, so it is
            // emptied.
            if (this.tvEvents.CurrentNode == null)
            {
                this.spcEvents.Panel2.Controls.Clear();
            }
        }

        private void MoveUp()
        {
            this.tvEvents.MoveUpSelectedNodes();
        }

        private void MoveDown()
        {
            this.tvEvents.MoveDownSelectedNodes();
        }

        /// <summary>
        /// Returns whether anything was copied; ExecuteCommand uses this to decide whether Cut goes
        /// on to delete.
        /// </summary>
        public bool Copy()
        {
            return TreeViewUtils.CopyToClipboard<IEventInfo>(this.tvEvents);
        }

        public void Paste()
        {
            IEventInfo[] events = ClipboardUtils<IEventInfo[]>.GetFromClipboard();
            AddEventNodes(events);
        }

        /// <summary>
        /// Pasted events are placed under the edited object's node: the node found by
        /// GetEditableEntityNode for an entity, the root node for a service. When that node is
        /// missing, nothing is added. A snapshot of the descriptor's current events is passed to
        /// TreeViewUtils.AddNodes together with the new ones.
        /// </summary>
        private void AddEventNodes(IEventInfo[] children)
        {
            if (children == null)
            {
                return;
            }

            INodeModel nodeModel = _isEntityInfo ? GetEditableEntityNode() : tvEvents.RootNodeModel;

            if (nodeModel == null)
            {
                return;
            }

            // Here the target node wraps an IServiceDescriptor, either the service itself or the
            // edited entity.
            IServiceDescriptor sd = (IServiceDescriptor)nodeModel.TargetModel;

            List<IEventInfo> existedList = new List<IEventInfo>();
            existedList.AddRange(sd.Events);

            TreeViewUtils.AddNodes<IEventInfo>(existedList.ToArray(),
                tvEvents, nodeModel, children, "EventInfo", null);
        }

        /// <summary>
        /// Uses the same target node as AddEventNodes but adds a single event through
        /// TreeViewUtils.AddNewNode.
        /// </summary>
        private void AddEventNode(IEventInfo child)
        {
            if (child == null)
            {
                return;
            }

            INodeModel nodeModel = _isEntityInfo ? GetEditableEntityNode() : tvEvents.RootNodeModel;

            if (nodeModel == null)
            {
                return;
            }

            IServiceDescriptor sd = (IServiceDescriptor)nodeModel.TargetModel;

            List<IEventInfo> existedList = new List<IEventInfo>();
            existedList.AddRange(sd.Events);

            TreeViewUtils.AddNewNode<IEventInfo>(existedList.ToArray(),
                tvEvents, nodeModel, child, "EventInfo", null);
        }

        /// <summary>
        /// Created on first use, so the editor exists before ModelToUI sets its Context.
        /// </summary>
        private EventCtrl EventCtrl
        {
            get
            {
                if (_eventCtrl == null)
                {
                    _eventCtrl = new EventCtrl();
                }
                return _eventCtrl;
            }
            set { _eventCtrl = value; }
        }

        protected override void ModelToUI(object editorModel)
        {
            // A new provider is built on every load so that its context and colour callback match
            // the current editor context.
            EventInfoProvider provider = new EventInfoProvider();
            provider.Context = this.Context;
            provider.ExternalGetForeColor = new GetForeColorDelegate(GetForeColor);
            provider.Images = this.imageList1;
            this.tvEvents.TreeProvider = provider;

            this.EventCtrl.Context = this.Context;

            _isEntityInfo = editorModel is IPersistentEntityInfo;

            // The previous object is read before EditorObject is replaced, so the tree is rebuilt
            // only when a different object arrives; reloading the same object keeps the tree and
            // its selection.
            IMetadataObject oldMetadataObject = this.EditorObject as IMetadataObject;
            this.EditorObject = editorModel;

            if (oldMetadataObject != editorModel)
            {
                if (_isEntityInfo)
                {
                    List<object> lst = new List<object>();
                    IPersistentEntityInfo entity = (IPersistentEntityInfo)editorModel;
                    // Collects the entity and then each ancestor through ParentEntity, so
                    // inherited events appear under extra top-level nodes. The Contains check
                    // stops a cycle in the parent chain, and an exception while reading a parent
                    // ends the walk with the entities gathered so far. Example: entity C with
                    // parent B and grandparent A gives [C, B, A].
                    while (entity !=null && !lst.Contains(entity))
                    {
                        lst.Add(entity);
                        try
                        {
                            entity = entity.ParentEntity;
                        }
                        catch (Exception) { entity = null; break; }
                    }
                    this.tvEvents.InitInput(lst.ToArray(),false);
                }   
                else
                {
                    this.tvEvents.InitInput(editorModel, false);
                }
                

                // Selects and expands the first top-level node; for an entity this is the edited
                // entity, because it heads the array.
                if (this.tvEvents.Nodes.Length > 0)
                {
                    this.tvEvents.CurrentNode = this.tvEvents.Nodes[0];
                    this.tvEvents.CurrentNode.Expand();
                }                
            }
            else if (this.tvEvents.CurrentNode == null
                || !(this.tvEvents.CurrentNode.TargetModel is IEventInfo))
            {
                // The same object was reloaded, so the panel is kept only while an event is still
                // selected; otherwise its stale editor is removed.
                this.spcEvents.Panel2.Controls.Clear();
            }
        }

        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            IMetadataObject curMetadata = (IMetadataObject)args.NodeModel.TargetModel;
            if (curMetadata is IEventInfo)
            {
                ShowSelectItemCtrl(this.EventCtrl, (IEventInfo)curMetadata);
            }
            else
            {
                this.spcEvents.Panel2.Controls.Clear();
            }

            // Applied after the editor is shown. In read-only mode everything is locked; otherwise
            // the panel is locked only for items owned by another root, such as events of a parent
            // entity.
            if (IsReadOnlyMode)
            {
                ResursiveSetReadOnly(this.spcEvents.Panel2, true);
            }
            else
            {
                ResursiveSetReadOnly(this.spcEvents.Panel2, !IsSameRootObject(curMetadata));
            }
        }

        /// <summary>
        /// Items owned by the edited root keep the provider's default colour (NullColor);
        /// everything else, such as parent-entity nodes and their events, is drawn dark gray so
        /// inherited items stand out.
        /// </summary>
        private Color GetForeColor(object element)
        {
            if ((element is IMetadataObject)
                && MetadataUtils.GetParent<IRootMetadataObject>(element as IMetadataObject) == this.EditorObject)
            {
                return AbstractTreeProvider.NullColor;
            }

            return Color.DarkGray;
        }

        /// <summary>
        /// Builds the first free name of the form eventInfoN, starting at eventInfo1. For an entity
        /// it checks names from GetAllEvents, and for a service its own Events; the match is exact
        /// and case-sensitive. Example: with eventInfo1 and eventInfo2 taken, the loop moves on to
        /// eventInfo2 and then eventInfo3, which it returns.
        /// </summary>
        private string GetUniqueEventName()
        {
            string eventName = "eventInfo" + 1;

            IEnumerable<IEventInfo> events;
            if (_isEntityInfo)
            {
                events = ((IPersistentEntityInfo)this.EditorObject).GetAllEvents();
            }
            else
            {
                events = ((IServiceInfo)this.EditorObject).Events;
            }

            int i = 2;
            while (events.FirstOrDefault(eventInfo => eventName == eventInfo.Name) != null)
            {
                eventName = "eventInfo" + i;

                i++;
            }

            return eventName;
        }

        /// <summary>
        /// Finds the top-level node whose target is the edited object itself, compared by
        /// reference; returns null when no such node is in the tree.
        /// </summary>
        private INodeModel GetEditableEntityNode()
        {
            foreach (INodeModel nm in this.tvEvents.Nodes)
            {
                if (nm.TargetModel == this.EditorObject)
                {
                    return nm;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the current node only when it is an event owned by the edited root, otherwise
        /// null.
        /// </summary>
        private INodeModel GetEditableEventNode()
        {
            INodeModel  nm = this.tvEvents.CurrentNode;
            if (nm == null)
            {
                return null;
            }

            IMetadataObject curMetadata = (IMetadataObject)nm.TargetModel;

            if (nm.TargetModel is IEventInfo)
            {
                if (!IsSameRootObject(curMetadata))
                {
                    return null;
                }
                else
                {
                    return nm;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Copies the edited descriptor's operations into an array.
        /// </summary>
        private IOperationInfo[] GetOperations()
        {
            return ((IServiceDescriptor)this.EditorObject).Operations.ToArray();
        }

        /// <summary>
        /// Reference comparison: true only when the nearest IRootMetadataObject above metadata is
        /// the very object being edited.
        /// </summary>
        private bool IsSameRootObject(IMetadataObject metadata)
        {
            return MetadataUtils.GetParent<IRootMetadataObject>(metadata) == this.EditorObject;
        }

        /// <summary>
        /// UIToModel runs first so that the values shown by the shared editor are written back
        /// before it is loaded with another item. The editor is added to the right panel only when
        /// it is not already the panel's first control, and LoadMetadata then fills it.
        /// </summary>
        private void ShowSelectItemCtrl(StudioModelEditorBaseCtrl editor, IMetadataObject metadata)
        {
            UIToModel();

            if (editor == null)
            {
                return;
            }

            IList lstControls = this.spcEvents.Panel2.Controls;
            if (lstControls.Count > 0)
            {
                if (lstControls[0] != editor)
                {
                    this.spcEvents.Panel2.Controls.Clear();
                    this.spcEvents.Panel2.Controls.Add(editor);
                    editor.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
            else
            {
                this.spcEvents.Panel2.Controls.Add(editor);
                editor.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            LoadMetadata(metadata, editor);

            // The local is true when the item may be edited: always for a service, and for an
            // entity only when the item belongs to the edited entity; the editor receives its
            // negation as the read-only flag.
            bool readOnly = !_isEntityInfo || (_isEntityInfo && IsSameRootObject(metadata));
            editor.SetReadOnly(!readOnly);
        }

        /// <summary>
        /// An event counts as bound when any operation of its owning service descriptor lists an
        /// operation event whose EventName exactly equals the event's Name. With no owning
        /// descriptor or no operations, the result is false. Example: an operation with an
        /// operation event named Saved blocks deleting the event Saved.
        /// </summary>
        private bool ExistEventOperation(IMetadataObject metadataObject)
        {
            bool existEventOp = false;
            IServiceDescriptor parent = MetadataUtils.GetParent<IServiceDescriptor>(metadataObject);

            if (parent != null && parent.Operations.Count > 0)
            {
                IOperationInfo[] operationInfos = parent.Operations.ToArray();
                Array.ForEach<IOperationInfo>(operationInfos, operation =>
                {
                    foreach (IOperationEventInfo oplogic in operation.OperationEvents)
                    {
                        if (oplogic.EventName.Equals(metadataObject.Name))
                        {
                            existEventOp = true;
                        }
                    }
                });
            }

            return existEventOp;
        }

        #endregion

        /// <summary>
        /// Gives the base container access to this control's tree.
        /// </summary>
        protected override Common.Tree.TreeViewCtrl TreeView
        {
            get { return this.tvEvents; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The shared EventCtrl is not part of components, and removing it from the panel does
            // not dispose it, so it is disposed here.
            if (_eventCtrl != null)
            {
                _eventCtrl.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a split container. The left panel holds a group box with the toolbar above the
        /// event tree, and the right panel starts empty and later receives the event editor.
        /// errorProvider is inherited and is only wrapped in BeginInit and EndInit here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsCtrl));
            this.spcEvents = new System.Windows.Forms.SplitContainer();
            this.gbEvents = new System.Windows.Forms.GroupBox();
            this.tvEvents = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcEvents)).BeginInit();
            this.spcEvents.Panel1.SuspendLayout();
            this.spcEvents.SuspendLayout();
            this.gbEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcEvents
            // 
            this.spcEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcEvents.Location = new System.Drawing.Point(0, 0);
            this.spcEvents.Name = "spcEvents";
            // 
            // spcEvents.Panel1
            // 
            this.spcEvents.Panel1.Controls.Add(this.gbEvents);
            this.spcEvents.Size = new System.Drawing.Size(630, 432);
            this.spcEvents.SplitterDistance = 164;
            this.spcEvents.TabIndex = 0;
            // 
            // gbEvents
            // 
            this.gbEvents.Controls.Add(this.tvEvents);
            this.gbEvents.Controls.Add(this.toolStrip1);
            this.gbEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEvents.Location = new System.Drawing.Point(0, 0);
            this.gbEvents.Name = "gbEvents";
            this.gbEvents.Size = new System.Drawing.Size(164, 432);
            this.gbEvents.TabIndex = 0;
            this.gbEvents.TabStop = false;
            this.gbEvents.Text = "事件列表";
            // 
            // tvEvents
            // 
            this.tvEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvEvents.Location = new System.Drawing.Point(3, 42);
            this.tvEvents.Name = "tvEvents";
            this.tvEvents.CurrentNode = null;
            this.tvEvents.Size = new System.Drawing.Size(158, 387);
            this.tvEvents.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Event1");
            this.imageList1.Images.SetKeyName(1, "Entity");
            this.imageList1.Images.SetKeyName(2, "Event");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(158, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // EventsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcEvents);
            this.Name = "EventsCtrl";
            this.Size = new System.Drawing.Size(630, 432);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.spcEvents.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcEvents)).EndInit();
            this.spcEvents.ResumeLayout(false);
            this.gbEvents.ResumeLayout(false);
            this.gbEvents.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        /// <summary>
        /// The event tree, whose selection and nodes drive every command and the detail panel.
        /// </summary>
        private TreeViewCtrl tvEvents;
        private SplitContainer spcEvents;
        private GroupBox gbEvents;
        private ToolStrip toolStrip1;
        private ImageList imageList1;
    }
}
