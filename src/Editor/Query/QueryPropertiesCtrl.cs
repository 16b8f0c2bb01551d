/*
 * Edits the field list of a query entity. A tree on the left lists its properties, and selecting
 * one shows a matching editor in the centre group box, with description and extension-data editors
 * on the right. The constructor builds the layout, subscribes to tree selection and registers the
 * commands, which appear in both the context menu and the toolbar. ModelToUI installs the tree
 * provider and reloads the tree only when the edited object changes. AfterSelect switches between
 * two editor controls that are created on first use, and MetdataPropertyChanged clears aggregators
 * and refreshes node images when grouping or the entity key changes.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Entity;
using VALRELIO.Studio.Controls.Editor.Query.Properties;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.Entity.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.Query.Commands;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    public partial class QueryPropertiesCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// 初始化实例
        /// </summary>
        public QueryPropertiesCtrl()
        {
            InitializeComponent();
            // This handler is what fills the centre and right-hand editors; without it, selecting
            // a node would show nothing.
            tvProperties.AfterSelect += new TreeCtrlEventHandler(AfterSelect);
            InitStudioCommandContainer();
        }

        /// <summary>
        /// 初始化命令管理器
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cmdManager = new StudioCommandContainer();
            // The control itself, as an IStudioCommandTarget, is the target the registered
            // commands act on.
            cmdManager.Target = this;

            cmdManager.AddCommand(new ImportPropertyCmd());
            cmdManager.AddCommand(new AddUnPersistencePropertyCmd());

            cmdManager.AddCommand(new CutCmd());
            cmdManager.AddCommand(new CopyCmd());
            cmdManager.AddCommand(new PasteCmd());
            cmdManager.AddCommand(new DeleteCmd());
            cmdManager.AddCommand(new MoveUpCmd());
            cmdManager.AddCommand(new MoveDownCmd());

            // One command set feeds both the tree's context menu and toolStrip1, so a command
            // added above appears in both places.
            tvProperties.ContextMenuStrip = cmdManager.BuildContextMenu();
            cmdManager.BuildToolStrip(toolStrip1);
        }

        /// <summary>
        /// 执行指定命令
        /// </summary>
        /// <param name="commandId">指定命令名称</param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Any edit still open in the child editors is committed first, so the command works on
            // the model's current values.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                 case StudioCmdID.cmdidImportProperty:
                    ImportProperty();
                    break;
                case StudioCmdID.cmdidAddUnPersistenceProperty:
                    AddUnPersistentProperty();
                    break;

                case StudioCmdID.cmdidCut:
                    // Cut is a copy followed by a delete, and Delete runs only when Copy returns
                    // true, so a failed copy leaves the nodes in place.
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
        /// 获取指定命令的状态
        /// </summary>
        /// <param name="commandId">指定命令名称</param>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Every command except paste is reported enabled whatever the selection, so the
            // handlers themselves must cope with nothing selected, as Delete does by checking
            // CurrentNode.
            switch (commandId)
            {
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                case StudioCmdID.cmdidAddUnPersistenceProperty:
                case StudioCmdID.cmdidImportProperty:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                // Paste is enabled only when the clipboard holds an IPropertyInfo array, the same
                // type that Copy writes and Paste reads back.
                if (ClipboardUtils<IPropertyInfo[]>.ContainsData())
                    return CommandState.Enabled;
                return CommandState.Disabled;
            }
        }               
        /// <summary>
        /// 导入实体属性
        /// </summary>
        private void ImportProperty()
        {
            // The chosen properties are appended straight to QueryEntity.Properties rather than
            // through AddNewNode. Each one gets a display name and the wrap's join info, which are
            // passed to QueryEntityUtil.CreateQueryProperty.
            using (var dialog = new SubEntityProperitesSelectDialog())
            {
                dialog.LoadProperties(QueryEntity, null);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (PropertyWrap propWrap in dialog.PropertyWraps)
                    {
                        IPropertyInfo prop = propWrap.PropertyInfo;
                        string name = QueryEntityUtil.GetDisplayName(propWrap);
                        IQueryPropertyInfo newProp = QueryEntityUtil.CreateQueryProperty(QueryEntity, prop, name, propWrap.JoinInfo);
                        QueryEntity.Properties.Add(newProp);
                    }
                }
            }
        }
        /// <summary>
        /// 添加非持久化的属性
        /// </summary>
        private void AddUnPersistentProperty()
        {
            // The new property is user-defined, has an unknown data type and starts with the fixed
            // name "Property". AddNewNode hands it to TreeViewUtils together with the entity's
            // full property list.
            PropertyInfo prop = new PropertyInfo();
            prop.Name = "Property";
            prop.DataType = new DataType(BasicDataType.UnKnown);
            prop.IsMultilingual = false;
            prop.IsUserDefine = true;
            AddNewNode(prop);
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void Delete()
        {
            if (tvProperties.CurrentNode != null)
            {
                // Only the current node's property is kept here, but RemoveSelectedNodes can
                // remove several nodes because MultiSelect is on. The second half of the key check
                // catches a key that named some other removed property by looking its name up in
                // QueryEntity.
                var prop = (IPropertyInfo)tvProperties.CurrentNode.TargetModel;
                tvProperties.RemoveSelectedNodes(null, null);
                // The key is matched by property name. If a deleted property was the entity key,
                // the key is cleared so it does not name a field that is no longer there.
                if (QueryEntity.EntityKey != null && (QueryEntity.EntityKey.PropertyName == prop.Name
                    || QueryEntity[QueryEntity.EntityKey.PropertyName] == null))
                    QueryEntity.EntityKey = null;

                // With no nodes left, the editors are hidden and _currentCtrl is set to null. The
                // next AfterSelect then sees no current control and adds its editor back into the
                // cleared gbCenter.
                if (tvProperties.Nodes.Length < 1)//当前没任何节点
                {
                    gbCenter.Controls.Clear();
                    _currentCtrl = null;
                    gbCenter.Visible = false;
                    descriptionCtrl1.Visible = false;
                    extDataCtrl1.Visible = false;
                }
            }
        }
        /// <summary>
        /// 上移节点
        /// </summary>
        private void MoveUp()
        {
            tvProperties.MoveUpSelectedNodes();
        }
        /// <summary>
        /// 下移节点
        /// </summary>
        private void MoveDown()
        {
            tvProperties.MoveDownSelectedNodes();
        }
        /// <summary>
        /// 复制明细项
        /// </summary>
        public bool Copy()
        {
            return TreeViewUtils.CopyToClipboard<IPropertyInfo>(tvProperties);
        }
        /// <summary>
        /// 粘贴明细项
        /// </summary>
        public void Paste()
        {
            // A null clipboard result is passed on and then ignored by the null check in
            // AddNewNode.
            IPropertyInfo[] nameInfo = ClipboardUtils<IPropertyInfo[]>.GetFromClipboard();
            AddNewNode(nameInfo);
        }

        private void AddNewNode(IPropertyInfo[] children)
        {
            if (children == null) return;

            // The entity's full property list is passed alongside the tree and the pasted items,
            // and the same "Property" string is used as for a single new node.
            TreeViewUtils.AddNodes<IPropertyInfo>(QueryEntity.GetAllProperties(), tvProperties, children, "Property");
        }
        private void AddNewNode(IPropertyInfo child)
        {
            if (child == null) return;

            TreeViewUtils.AddNewNode<IPropertyInfo>(QueryEntity.GetAllProperties(), tvProperties, child, "Property");
        }

        /// <summary>
        /// 选择节点后处理
        /// </summary>
        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            INodeModel model = args.NodeModel;
            if (model == null) return;

            // Query properties get a QueryPropertyCtrl and all other properties get a
            // NonPersistentPropertyCtrl. Each editor is created once and reused, and gbCenter's
            // children are replaced only when the editor kind changes, so two selections of the
            // same kind just reload the model.
            var prop = (IPropertyInfo)model.TargetModel;
            gbCenter.Visible = true;
            if (prop is IQueryPropertyInfo)
            {
                IQueryPropertyInfo qProp = (IQueryPropertyInfo)prop;
                if (_queryPropertyCtrl == null)
                {
                    _queryPropertyCtrl = new QueryPropertyCtrl();
                    _queryPropertyCtrl.Dock = DockStyle.Fill;
                }
                if (!ReferenceEquals(_currentCtrl, _queryPropertyCtrl))
                {
                    gbCenter.Controls.Clear();
                    gbCenter.Controls.Add(_queryPropertyCtrl);
                }
                _queryPropertyCtrl.ModelToEditor(qProp);
                _currentCtrl = _queryPropertyCtrl;
            }
            else
            {
                if (_propertyCtrl == null)
                {
                    _propertyCtrl = new NonPersistentPropertyCtrl();
                    _propertyCtrl.Dock = DockStyle.Fill;
                }
                if (!ReferenceEquals(_currentCtrl, _propertyCtrl))
                {
                    gbCenter.Controls.Clear();
                    gbCenter.Controls.Add(_propertyCtrl);
                }
                _propertyCtrl.ModelToEditor(prop);
                _currentCtrl = _propertyCtrl;
            }
            // These are shown again on every selection because Delete hides them when the last
            // node is removed.
            descriptionCtrl1.Visible = true;
            extDataCtrl1.Visible = true;
            descriptionCtrl1.ModelToEditor(prop);
            extDataCtrl1.ModelToEditor(prop);

        }
        protected override void MetdataPropertyChanged(object sender, PropertyChangedArgs args)
        {
            base.MetdataPropertyChanged(sender, args);
            // Turning grouping off sets Aggregator to None on every query property. If the
            // query-property editor is the one showing, its SupportGroup flag follows the entity.
            if (sender == QueryEntity)
            {
                if (args.PropertyName == "IsSupportGroup")
                {
                    if (!QueryEntity.IsSupportGroup)
                    {
                        foreach (var prop in QueryEntity.GetAllQueryProperties())
                        {
                            prop.Aggregator = Aggregator.None;
                        }                        
                    }
                    if (_currentCtrl != null &&  ReferenceEquals(_currentCtrl, _queryPropertyCtrl))
                    {
                        _queryPropertyCtrl.SupportGroup = (QueryEntity == null || QueryEntity.IsSupportGroup);
                    }
                }
            }
            //改变查询字段中是否点展示字段在实体字段展示为主键（黑白把手）
            IEntityKeyInfo newEntityKey = null;
            // Two changes can move the key. Either the entity's EntityKey is replaced, and the new
            // key comes from NewValue with no old name, or the existing key's PropertyName
            // changes, and the old name comes from OldValue.
            string oldName = null;
            if (sender is IEntityInfo && string.Equals("EntityKey", args.PropertyName, StringComparison.OrdinalIgnoreCase))
                newEntityKey = (IEntityKeyInfo)args.NewValue;
            if (sender is IEntityKeyInfo && string.Equals( "PropertyName", args.PropertyName,StringComparison.OrdinalIgnoreCase))
            {
                newEntityKey = (IEntityKeyInfo)sender;
                oldName = (string)args.OldValue;
            }
            // Any other change, including setting EntityKey to null, ends up here and refreshes
            // every node's image.
            if (newEntityKey == null){
                ResetAllImage();
                 return;
            }
            string newName = newEntityKey.PropertyName;
            // Only nodes named like the old or new key are refreshed. For example, renaming the
            // key from "Id" to "Code" refreshes just those two nodes, and replacing the whole key
            // refreshes only the new key's node, since oldName stays null.
            VisitTreeNode(node => ResetImage(node, oldName, newName));
        }

        private void ResetAllImage()
        {
            VisitTreeNode(node =>
            {
                node.RefreshImage();
                return LoopPolicy.Continue;
            });
        }

        private LoopPolicy ResetImage(INodeModel node, string oldName, string newName)
        {
            var prop = (IPropertyInfo)node.TargetModel;
            string name = prop.Name;
            if (name == oldName || name == newName) node.RefreshImage();
            // Continue is always returned, so the visit covers the whole tree.
            return LoopPolicy.Continue;
        }

        protected override void ModelToUI(object editorModel)
        {
            // A fresh provider is built on every call and carries imageList1 and the current
            // Context, so node images are looked up by the keys set on that list.
            var provider = new TreeProvider.QueryPropertyProvider();
            provider.Images = imageList1;
            provider.Context = Context;
            tvProperties.TreeProvider = provider;

            IMetadataObject oldModel = EditorObject as IMetadataObject;
            EditorObject = editorModel;
            // The tree is rebuilt only when a different object is assigned, so reloading the same
            // object keeps the existing nodes. The value-changed handler is reset either way.
            if (!ReferenceEquals(oldModel, editorModel))
            {
                tvProperties.InitInput(editorModel, false);
            }
            ResetValueChangedHandler(editorModel);            
        }

        private IQueryEntityInfo QueryEntity
        {
            // EditorObject must be an IQueryEntityInfo, or this cast throws an
            // InvalidCastException.
            get { return (IQueryEntityInfo)EditorObject; }
        }
        #region Implement Override
        #region auxility field
        private QueryPropertyCtrl _queryPropertyCtrl;
        private NonPersistentPropertyCtrl _propertyCtrl;
        /// <summary>
        /// This is the editor currently placed in gbCenter: one of the two fields above, or null.
        /// It is compared by reference to avoid re-adding the same control.
        /// </summary>
        private StudioModelEditorBaseCtrl _currentCtrl;
        #endregion
        /// <summary>
        /// The tree is handed to the base class through this property.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get
            {
                return tvProperties;   
            }
        }
        #endregion
    }
}
