/*
 * Edits the properties of a POCO entity. A tree shows the entity as its root node with the
 * entity's properties as child nodes. Selecting a property node docks a single, lazily created
 * property editor in the right-hand panel and loads that property's description and extended data,
 * while the left-hand description and extended-data editors stay bound to the entity itself. Seven
 * commands are registered with one command container, which builds both the context menu and the
 * toolbar and calls back ExecuteCommand and GetCommandState. ModelToUI must run before add or
 * paste can do anything, since it sets _entity and fills the tree that RootNodeModel reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.NamedSql.Commands;
using VALRELIO.Studio.Controls.Query.Common;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.Poco
{
    public partial class PocoPropertyEditorCtrl : TreeContainerBaseCtrl,
        IStudioCommandTarget
    {
        /// <summary>
        /// Control currently hosted in pnlProperty. It stays null until a property is first shown,
        /// and is reset to null when an entity node is selected.
        /// </summary>
        Control _currentEditor = null;
        /// <summary>
        /// Entity loaded by ModelToUI. Its Properties list supplies the existing siblings when
        /// nodes are added, and it is null if the loaded model is not an IEntityInfo.
        /// </summary>
        IEntityInfo _entity = null;

        PocoPropertyCtrl _propertyCtrl;

        /// <summary>
        /// Creates one PocoPropertyCtrl on first use, docked to fill, so every property selection
        /// reuses the same editor instance.
        /// </summary>
        PocoPropertyCtrl PropertyCtrl
        {
            get
            {
                if (_propertyCtrl == null)
                {
                    _propertyCtrl = new PocoPropertyCtrl();
                    _propertyCtrl.Dock = DockStyle.Fill;
                }
                return _propertyCtrl;
            }
            set
            {
                _propertyCtrl = value;
            }
        }
        
        /// <summary>
        /// Property behind the current tree node. It is null when no node is current or when the
        /// entity node is current.
        /// </summary>
        private IPropertyInfo CurrentProperty
        {
            get
            {
                if (tvProperties.CurrentNode == null)
                    return null;
                return tvProperties.CurrentNode.TargetModel as IPropertyInfo;
            }
        }
        /// <summary>
        /// Resolves the node that new properties are added under. That is the current node if it
        /// holds the entity, or its parent if it holds a property. Any other case gives null, which
        /// makes AddNodes and AddNewNode return without adding anything.
        /// </summary>
        private INodeModel RootNodeModel
        {
            get
            {
                if (tvProperties.CurrentNode == null)
                    return null;
                INodeModel result = tvProperties.CurrentNode;
                if (result.TargetModel is IEntityInfo)
                    return result;
                else if (result.TargetModel is IPropertyInfo)                    
                    return result.Parent;
                return null;
            }
        }

        public PocoPropertyEditorCtrl()
        {
            InitializeComponent();

            // Selection changes drive the right-hand panel through AfterSelect.
            tvProperties.AfterSelect += new TreeCtrlEventHandler(AfterSelect);

            InitStudioCommandContainer();
        }

        /// <summary>
        /// Because the context menu and toolStrip1 are built from one container targeting this
        /// control, both show the same commands and both take their enabled state from
        /// GetCommandState.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            cmdContainer.Target = this;

            cmdContainer.AddCommand(new AddPropertyCmd());
            cmdContainer.AddCommand(new CutCmd());
            cmdContainer.AddCommand(new CopyCmd());
            cmdContainer.AddCommand(new PasteCmd());
            cmdContainer.AddCommand(new DeleteCmd());
            cmdContainer.AddCommand(new MoveUpCmd());
            cmdContainer.AddCommand(new MoveDownCmd());


            this.tvProperties.ContextMenuStrip = cmdContainer.BuildContextMenu();
            cmdContainer.BuildToolStrip(toolStrip1);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Ends any edit in progress before the switch acts on the tree.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddProperty:
                    AddProperty();
                    break;
                case StudioCmdID.cmdidCut:
                    Cut();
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
                default:
                    break;
            }
        }
        /// <summary>
        /// Add is always enabled. Cut, copy, delete and both moves share CommonCmdState, paste
        /// depends on the clipboard, and any other command ID is disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddProperty:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                    return CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;
                default:
                    return CommandState.Disabled;
            }
        }
        /// <summary>
        /// Enabled only when the tree has nodes, a node is current, all selected nodes share one
        /// parent, and the current node is not the entity. For example, two sibling properties
        /// selected gives Enabled, while the entity root selected gives Disabled.
        /// </summary>
        private CommandState CommonCmdState
        {
            get
            {
                if (tvProperties.Nodes.Length <= 0)
                    return CommandState.Disabled;
                if (tvProperties.CurrentNode == null)
                    return CommandState.Disabled;
                else if (!tvProperties.SelectedNodes.IsSameParent())
                    return CommandState.Disabled;
                else if (tvProperties.CurrentNode.TargetModel is IEntityInfo)
                    return CommandState.Disabled;
                else
                    return CommandState.Enabled;
            }
        }
        private CommandState PasteCmdState
        {
            get
            {
                // Paste is enabled only when the clipboard holds an IPropertyInfo array, the same
                // type that Paste reads back.
                if (!VALRELIO.Studio.Controls.Utils.ClipboardUtils<IPropertyInfo[]>.ContainsData())
                    return CommandState.Disabled;

                return CommandState.Enabled;
            }
        }
        /// <summary>
        /// Each new property starts as "Property" with the SByte type. AddNewNode hands the
        /// existing properties and the "Property" base name on to TreeViewUtils along with it.
        /// </summary>
        void AddProperty()
        {
            AddNewNode(new PropertyInfo()
            {
                Name = "Property",
                DataType = new DataType(BasicDataType.SByte)
            });
        }

        void MoveUp()
        {
            tvProperties.MoveUpSelectedNodes();
        }

        void MoveDown()
        {
            tvProperties.MoveDownSelectedNodes();
        }

        void Cut()
        {
            // Delete runs only when Copy returns true, so a failed copy leaves the selected nodes
            // in place.
            if (Copy())
                Delete();
        }
        bool Copy()
        {
            return tvProperties.CopyToClipboard<IPropertyInfo>();
        }
        void Paste()
        {
            // A null result from the clipboard stops inside AddNodes, so nothing is added.
            IPropertyInfo[] propInfos = VALRELIO.Studio.Controls.Utils.ClipboardUtils<IPropertyInfo[]>.GetFromClipboard();
            AddNodes(propInfos);
        }

        void Delete()
        {
            // Keeps the entity root node from being removed even if this method is reached while
            // the entity node is current.
            if (tvProperties.CurrentNode.TargetModel is IEntityInfo)
                return;

            tvProperties.RemoveSelectedNodes(null, null);
        }

        protected override void ModelToUI(object editorModel)
        {
            // A new provider is built on every load. Its Context is assigned before the tree and
            // the editor model are set.
            BasicEntityProvider prop = new BasicEntityProvider();
            prop.Context = Context;
            //此处赋值Context会导致钩子改变EntityInfo导致控件改变->报错，放在模型赋值前
            this.tvProperties.TreeProvider = prop;

            // imageList1 holds the "Entity" and "Property" image keys set in InitializeComponent.
            prop.Images = imageList1;
            
            _entity = editorModel as IEntityInfo;

            // Remembers the previous object so the tree is rebuilt only when a different object
            // arrives. Reloading the same object keeps the current node and expansion.
            IMetadataObject oldEditorObj = EditorObject as IMetadataObject;
            EditorObject = editorModel;
            // 属性树下的描述和扩展数据编辑POCO对象本身
            descriptionCtrl1.ModelToEditor(editorModel);
            extDataCtrl1.ModelToEditor(editorModel);
            // Casting both sides to object makes this a reference comparison.
            if ((object)oldEditorObj != (object)editorModel)
            {
                this.tvProperties.InitInput(new object[] { editorModel }, false);

                IList<INodeModel> nodes = tvProperties.Nodes;
                // After a rebuild, the first root node becomes current and is expanded.
                if (0 < nodes.Count)
                {
                    INodeModel node = nodes[0];
                    tvProperties.CurrentNode = node;
                    node.Expand();
                }
            }
            // Runs on every load, whether or not the tree was rebuilt.
            ResetValueChangedHandler(editorModel);
        }

        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            IPropertyInfo propInfo = args.NodeModel.TargetModel as IPropertyInfo;

            // The property-level description and extended-data editors are visible only while a
            // property node is selected.
            propertyDesc.Visible = propInfo != null;
            propertyExtData.Visible = propInfo != null;

            if (propInfo != null)
            {
                propertyDesc.ModelToEditor(propInfo);
                propertyExtData.ModelToEditor(propInfo);

                ShowPropertyInfo(propInfo);
                return;
            }
            // A non-property node is selected, so the hosted editor is removed and the panel does
            // not keep showing the last property.
            if (_currentEditor != null)
            {
                //清空最后的编辑器
                pnlProperty.Controls.Remove(_currentEditor);
                _currentEditor = null;
            }
        }

        private void ShowPropertyInfo(IPropertyInfo property)
        {
           // PropertyCtrl always returns the same instance, so the first branch runs only when
           // _currentEditor holds some other control.
           StudioModelEditorBaseCtrl editor = PropertyCtrl;
            if (_currentEditor != null && _currentEditor != editor)
            {
                pnlProperty.Controls.Remove(_currentEditor);
                pnlProperty.Controls.Add(editor);
            }
            else
            {
                pnlProperty.Controls.Add(editor);
            }
            _currentEditor = editor;
            // The editor gets the current Context on each selection. Read-only is applied only
            // when this control is in read-only mode.
            editor.Context = Context;

            if (IsReadOnlyMode)
                editor.SetReadOnly(true);

            LoadMetadata(property, editor);
        }

       
        /// <summary>
        /// Both add paths pass a snapshot of _entity.Properties as the existing siblings,
        /// RootNodeModel as the parent, and "Property" as the base name to TreeViewUtils.
        /// </summary>
        private void AddNodes(IPropertyInfo[] children)
        {
            if (children == null || RootNodeModel == null)
                return;

            TreeViewUtils.AddNodes<IPropertyInfo>(_entity.Properties.ToArray(), tvProperties, RootNodeModel, children, "Property", null);
        }
        private void AddNewNode(IPropertyInfo child)
        {
            if (child == null || RootNodeModel == null)
                return;

            TreeViewUtils.AddNewNode<IPropertyInfo>(_entity.Properties.ToArray(), tvProperties, RootNodeModel, child, "Property", null);
        }
        /// <summary>
        /// Exposes the property tree to the base class.
        /// </summary>
        protected override VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl TreeView
        {
            get { return this.tvProperties; }
        }
    }
}
