/*
 * Edits one business form as a tree of sections on the left and a per-section editor control on
 * the right. ModelToUI loads the form, builds the tree, subscribes to its detail-entity list and
 * maps validation paths to tree nodes. Selecting a node swaps in the matching editor and
 * subscribes to the root metadata objects that node refers to. Changes raised by those objects are
 * re-fired on the form and mark their owner dirty; entity renames, type changes, alias changes,
 * visibility or editability changes and deletions are then pushed into the referenced UI
 * categories through EntityChangedExt. _refMetadatas holds every subscribed object until the next
 * load or disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Diagram;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Validation;
using System.Globalization;
using VALRELIO.Studio.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.Model.Converter;


namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 元数据编辑类 【业务表单】
    /// </summary>
    public partial class BizFormEditor : TreeContainerBaseCtrl
    {
        /// <summary> 属性名称变化 </summary>
        private const string properyName = "Name";
        /// <summary> 实体或属性别名变化 </summary>
        private const string properyAlias = "Alias";
        /// <summary> 物理属性从可编辑变为禁止编辑 </summary>
        private const string properyCanModify = "CanModify";
        /// <summary> 物理属性从可显示变为禁止显示 </summary>
        private const string properyCanDisplay = "CanDisplay";
        /// <summary> 物理属性数据类型变化 </summary>
        private const string properyDataType = "DataType";
        /// <summary> 删除物理属性 </summary>
        private const string properyDelProperty = "DelProperty";
        /// <summary> 删除实体 </summary>
        private const string properyDelEntity = "DelEntity";

        /// <summary>
        /// Produces the right-hand editor control for whatever model a selected tree node carries.
        /// </summary>
        private BizFormEditorFactory _editFactory = new BizFormEditorFactory();
        /// <summary>
        /// Form currently being edited; set only by ModelToUI and read by every change handler
        /// below.
        /// </summary>
        private BizFormInfo _bizFormInfo;
        /// <summary>
        /// Command target bound to the tree; it is reloaded with the context and form on each
        /// ModelToUI.
        /// </summary>
        private BizFormCmdTarget _cmdExcutor;
        /// <summary>
        /// Objects this editor has subscribed to; AddRefMetadataEvent checks it to avoid
        /// subscribing twice, and it is detached on dispose and on reload.
        /// </summary>
        private List<IValueChangeNotifier> _refMetadatas = new List<IValueChangeNotifier>();

        public BizFormEditor()
        {
            InitializeComponent();
            // Overrides the designer's MultiSelect = true, so the tree always has a single current
            // node to drive the right panel.
            tvMetadatas.MultiSelect = false;
            _cmdExcutor = new BizFormCmdTarget(tvMetadatas);
            // Disposal detaches the handlers on every tracked referenced object, so those objects
            // do not keep calling into a disposed control.
            this.Disposed += (s, e) => RemoveAllRefMetadataEvent();
            this.Disposed += new EventHandler(BizFormEditor_Disposed);
            // A parent change runs the same detach step as disposal, so the detail-entity
            // subscription is dropped whenever the control is moved or removed.
            this.ParentChanged += new EventHandler(BizFormEditor_ParentChanged);
        }

        void BizFormEditor_ParentChanged(object sender, EventArgs e)
        {
            this.BizFormEditor_Disposed(sender, e);
        }

        /// <summary>
        /// Detaches the detail-entity handler from the current form; with no form loaded yet it
        /// does nothing.
        /// </summary>
        void BizFormEditor_Disposed(object sender, EventArgs e)
        {
            if (_bizFormInfo != null)
            {
                _bizFormInfo.MasterEntity.DetailEntities.ListChanged -= new ListChangedEventHandler(DetailEntities_ListChanged);
            }
        }

        protected override TreeViewCtrl TreeView
        {
            get { return tvMetadatas; }
        }

        protected override void ModelToUI(object editorModel)
        {
            this.EditorObject = editorModel;
            // Detaches from the previous form's detail list before _bizFormInfo is replaced, while
            // the old reference is still at hand.
            BizFormEditor_Disposed(this, EventArgs.Empty);
            _bizFormInfo = (BizFormInfo)editorModel;
            // Handlers are removed before the list is cleared; once the list is cleared,
            // AddRefMetadataEvent would subscribe the same objects again and each change would be
            // handled twice.
            RemoveAllRefMetadataEvent();
            _refMetadatas.Clear();
            _cmdExcutor.LoadModel(this.Context, _bizFormInfo);
            // Remove-then-add keeps exactly one AfterSelect handler however many times a model is
            // loaded.
            tvMetadatas.AfterSelect -= new TreeCtrlEventHandler(tvMetadatas_AfterSelect);
            this.tvMetadatas.AfterSelect += new TreeCtrlEventHandler(this.tvMetadatas_AfterSelect);
            // The provider is also kept in _provider, because the basic-info editor is given its
            // Roots when that node is selected.
            tvMetadatas.TreeProvider = _provider = new BizFormEditorTreeProvider(_bizFormInfo);
            tvMetadatas.TreeProvider.Images = this.imageList1;
            tvMetadatas.InitInput(_bizFormInfo, true);
            // The same detach-then-attach step keeps one ListChanged subscription when the same
            // form is reloaded; an earlier form was detached before _bizFormInfo was replaced.
            _bizFormInfo.MasterEntity.DetailEntities.ListChanged -= new ListChangedEventHandler(DetailEntities_ListChanged);
            _bizFormInfo.MasterEntity.DetailEntities.ListChanged += new ListChangedEventHandler(DetailEntities_ListChanged);
            tvMetadatas.ExpandAll();

            // Must run after InitInput, since it reads the tree's nodes to build the path-to-node
            // map used by SetValidationResult.
            RegistModelPathToTreeNode();
        }

        protected override void UIToModel()
        {
            base.UIToModel();
        }

        /// <summary>
        /// Handles removal of a detail entity from the master entity. Only Remove actions whose old
        /// value is a BizEntityInfo with an EntityInfo target get through. Every composite
        /// reference of kind UICategory, and then every one of kind UICategoryWPF, is told the
        /// entity was deleted. After that, the views of each BizPageInfo page are rebuilt.
        /// </summary>
        private void DetailEntities_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ActionType != ActionType.Remove)
            {
                return;
            }
            NoKeyNotifierList<IBizEntityInfo> detailEntities = sender as NoKeyNotifierList<IBizEntityInfo>;
            if (detailEntities == null)
            {
                return;
            }
            BizEntityInfo delEntityInfo = e.OldValue as BizEntityInfo;
            if (delEntityInfo == null)
            {
                return;
            }
            EntityInfo entity = delEntityInfo.TargetEntity as EntityInfo;
            if (entity == null)
            {
                return;
            }
            foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
            {
                if (refMeta.ObjectType == RootObjectType.UICategory && refMeta.IsComposite)
                {
                    ModifyMetaDataProperty(properyDelEntity, entity, refMeta.Target);
                }
            }
            foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
            {
                if (refMeta.ObjectType == RootObjectType.UICategoryWPF && refMeta.IsComposite)
                {
                    ModifyMetaDataProperty(properyDelEntity, entity, refMeta.Target);
                }
            }

            //刷新Views
            foreach (IBizPageBaseInfo page in _bizFormInfo.Pages)
            {
                // Other IBizPageBaseInfo kinds are left alone; only BizPageInfo pages rebuild
                // their views.
                if (page is BizPageInfo)
                {
                    (page as BizPageInfo).InitPageViews();
                }
            }
        }

        /// <summary>
        /// Reacts only to Name or DataType changes on a property. The change goes to each
        /// referenced object whose target is a WPF UI category first, and then to each plain UI
        /// category. Unlike the delete paths, this does not require the reference to be composite.
        /// </summary>
        private void ModifyEntityProperty(object sender, PropertyChangedArgs args)
        {
            if (!(sender is IPropertyInfo))
            {
                return;
            }
            if (!args.PropertyName.Equals(properyName) && !args.PropertyName.Equals(properyDataType))
            {
                return;
            }
            IPropertyInfo property = sender as IPropertyInfo;
            // The owning entity is found by walking up from the property, so EntityChangedExt
            // knows which entity's bindings to update.
            EntityInfo entity = MetadataUtils.GetParent<EntityInfo>(property);
            foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
            {
                if (refMeta.Target.ObjectType == RootObjectType.UICategoryWPF)
                {
                    ModifyMetaDataProperty(args.PropertyName, entity, refMeta.Target, property, args);
                }
            }
            foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
            {
                if (refMeta.Target.ObjectType == RootObjectType.UICategory)
                {
                    ModifyMetaDataProperty(args.PropertyName, entity, refMeta.Target, property, args);
                }
            }
        }

        /// <summary>
        /// Handles adds to and deletes from a referenced entity's property list; any other action
        /// type, or a non-property item, returns at once.
        /// </summary>
        private void DoEntityAddProperty(object sender, ListChangedEventArgs e)
        {
            // 实体属性集合增删: 删除的物理属性从组成的界面中去掉, 增删后刷新业务界面的视图
            IPropertyInfo property = (e.ActionType == ActionType.Delete ? e.OldValue : e.NewValue) as IPropertyInfo;
            // The list itself is the sender, so the owning entity is found from the list's owner
            // chain; a sender without an owner gives null and the event is ignored.
            EntityInfo entity = sender is IOwnerAware ? MetadataUtils.GetParent<EntityInfo>(sender as IOwnerAware) : null;
            if (property == null || entity == null || (e.ActionType != ActionType.Add && e.ActionType != ActionType.Delete))
            {
                return;
            }
            // Only persistent properties get a table column; other added properties go straight on
            // to the page refresh.
            if (e.ActionType == ActionType.Add && property is IPersistentPropertyInfo)
            {
                AddPropertyColumn(entity as IPersistentEntityInfo, (IPersistentPropertyInfo)property);
            }
            if (e.ActionType == ActionType.Delete)
            {
                // A deleted property is removed from each composite UI category reference,
                // whatever its platform kind.
                foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
                {
                    if (refMeta.IsComposite && refMeta.Target != null && (refMeta.ObjectType == RootObjectType.UICategory || refMeta.ObjectType == RootObjectType.UICategoryWPF))
                    {
                        ModifyMetaDataProperty(properyDelProperty, entity, refMeta.Target, property);
                    }
                }
            }
            // Views are rebuilt after both adds and deletes, so pages pick up the new property
            // list.
            foreach (IBizPageBaseInfo page in _bizFormInfo.Pages)
            {
                if (page is BizPageInfo)
                {
                    (page as BizPageInfo).InitPageViews();
                }
            }
        }

        /// <summary>
        /// 新加的物理属性取列名(同实体编辑器), 实体的表按由实体生成表的规则加上这一列
        /// </summary>
        private void AddPropertyColumn(IPersistentEntityInfo entity, IPersistentPropertyInfo property)
        {
            if (entity == null)
            {
                return;
            }
            // A column name is generated only when the property has none, and existing non-empty
            // column names are passed in so the new name can avoid them.
            if (string.IsNullOrEmpty(property.ColumnName))
            {
                string[] columnNames = entity.GetAllPersistentProperties().Select(p => p.ColumnName).Where(n => !string.IsNullOrEmpty(n)).ToArray();
                property.ColumnName = EditorUtils.GetPropertyColumnName(columnNames, property.Name);
            }
            IDataTableInfo table = entity.Table;
            // With no table, or a table that already has the column, nothing is added and nothing
            // is marked dirty.
            if (table == null || table.Columns.Contains(property.ColumnName))
            {
                return;
            }
            // Runs the entity-to-table converter on the entity, using the real table's full name,
            // and takes the first result; that generated table exists only to supply the column
            // definition.
            var generated = (IDataTableInfo)ModelConverterFactory.GetConverter(RootObjectType.Entity, RootObjectType.Table)
                .Convert(Context.Engine, new IRootMetadataObject[] { entity }, new[] { table.FullName })[0];
            // A deep clone of the generated column is added to the real table, not the generated
            // column object itself.
            table.Columns.Add(generated.Columns[property.ColumnName].DeepClone());
            // The table is recorded as updated under this form, so it is saved along with the
            // form.
            Context.DirtyObjects.Add(_bizFormInfo, table, DirtyState.Update);
        }

        /// <summary>
        /// Handles map changes from two kinds of source. For a multilingual field owned by a
        /// property, any non-Add action (such as a changed alias text) is sent to WPF UI categories
        /// first, then to plain ones. For a persistent property's extended data, only the CanModify
        /// and CanDisplay keys count, and only when they become false.
        /// </summary>
        private void ModifyMultilingualExtendData(object sender, MapChangedEventArgs e)
        {
            if (sender is MultilingualField && (sender as MultilingualField).Owner is IPropertyInfo)
            {
                if (e.ActionType == ActionType.Add)
                {
                    return;
                }
                IPropertyInfo property = (sender as MultilingualField).Owner as IPropertyInfo;
                EntityInfo entity = MetadataUtils.GetParent<EntityInfo>(property);
                MultilingualField field = sender as MultilingualField;
                foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
                {
                    if (refMeta.Target.ObjectType == RootObjectType.UICategoryWPF)
                    {
                        ModifyMetaDataProperty(properyAlias, entity, refMeta.Target, property, null, field, e);
                    }
                }
                foreach (var refMeta in _bizFormInfo.RefMetadataObjects)
                {
                    if (refMeta.Target.ObjectType == RootObjectType.UICategory)
                    {
                        ModifyMetaDataProperty(properyAlias, entity, refMeta.Target, property, null, field, e);
                    }
                }
            }
            else if (sender is ExtendDataList && (sender as ExtendDataList).Owner is IPersistentPropertyInfo)
            {
                IPersistentPropertyInfo property = (sender as IOwnerAware).Owner as IPersistentPropertyInfo;
                EntityInfo entity = MetadataUtils.GetParent<EntityInfo>(sender as IOwnerAware);
                string key = e.Key.ToString();
                if (key == properyCanModify || key == properyCanDisplay)
                {
                    // A null new value is ignored; otherwise the value's text must parse as a
                    // boolean, or bool.Parse throws. For example, CanDisplay set to "False" makes
                    // every referenced UI category hide the property, while "True" changes
                    // nothing.
                    if (e.NewValue != null && !bool.Parse(e.NewValue.ToString()))
                    {
                        foreach (RefMetadataObject refMeta in _bizFormInfo.RefMetadataObjects)
                        {
                            if (refMeta.Target.ObjectType == RootObjectType.UICategory
                                || refMeta.Target.ObjectType == RootObjectType.UICategoryWPF)
                            {
                                ModifyMetaDataProperty(key, entity, refMeta.Target, property);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one kind of entity change to one referenced UI metadata object. A new
        /// EntityChangedExt is created for each call, so every target is handled on its own. Which
        /// optional arguments are needed depends on the change type: Name and DataType read args,
        /// Alias reads field and e, and the delete and visibility kinds use only the property. An
        /// unknown change type matches no case and marks nothing dirty.
        /// </summary>
        private void ModifyMetaDataProperty(string changedType,
            EntityInfo entity,
            IRootMetadataObject metaData,
            IPropertyInfo property = null,
            PropertyChangedArgs args = null,
            IMultilingualField field = null,
            MapChangedEventArgs e = null)
        {
            try
            {
                EntityChangedExt entityChanged = EntityChangedExt.Create(Context, entity, metaData);
                switch (changedType)
                {
                    case properyName:
                        entityChanged.PropertyNameChanged(property, args.OldValue.ToString(), args.NewValue.ToString());
                        break;
                    case properyAlias:
                        entityChanged.AliasPropertyChanged(property, field, e.ActionType,
                            e.OldValue as Dictionary<CultureInfo, string>, e.NewValue as Dictionary<CultureInfo, string>);
                        break;
                    case properyCanModify:
                        entityChanged.SetPropertyReadOnly(property);
                        break;
                    case properyCanDisplay:
                        entityChanged.SetPropertyHidden(property);
                        break;
                    case properyDataType:
                        // The values are cast with 'as', so anything that is not a DataType
                        // reaches the change helper as null.
                        entityChanged.PropertyDataTypeChanged(property, args.OldValue as DataType, args.NewValue as DataType);
                        break;
                    case properyDelProperty:
                        entityChanged.DelProperty(property);
                        break;
                    case properyDelEntity:
                        entityChanged.AfterDelEntity();
                        break;
                }
                // The target is marked dirty only if the helper reports that it actually changed
                // something.
                if (entityChanged.IsUpdate)
                {
                    this.Context.DirtyObjects.Add(_bizFormInfo, metaData, DirtyState.Update);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so in the callers' loops a failure on one target
                // does not stop the remaining targets from being updated.
                UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Chooses and fills the right-hand editor for the selected node. Section nodes are
        /// BizFormEditorNode wrappers, which are unwrapped to their TargetModel before being
        /// loaded. The entity section makes sure the entity diagram exists, and the basic-info
        /// section is given the tree and its roots so it can navigate.
        /// </summary>
        private void tvMetadatas_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            if (args.NodeModel == null)
            {
                return;
            }
            object targetModel = args.NodeModel.TargetModel;
            StudioModelEditorBaseCtrl ctrl = _editFactory.GetEditCtrl(targetModel);
            if (targetModel is BizFormEditorNode)
            {
                if ((targetModel as BizFormEditorNode).Name == "业务实体")
                {
                    // Passing ctrl by ref lets the diagram check replace the editor with the error
                    // control when a named diagram cannot be found.
                    this.CheckEntityDiagramExist(ref ctrl);
                }
                else if ((targetModel as BizFormEditorNode).Name == "基本信息")
                {
                    ((BizFormInfoCtrl)ctrl).RootNodes = this._provider.Roots;
                    ((BizFormInfoCtrl)ctrl).NavigateTree = this.tvMetadatas;
                }
                targetModel = (targetModel as BizFormEditorNode).TargetModel;
            }

            // The panel is rebuilt only when the editor instance changes; reselecting within the
            // same editor just reloads its model.
            if (ctrl != _oldCtrl)
            {
                // Tree views inside the outgoing editor are emptied first, releasing the models
                // they show before that editor is dropped.
                RemoveTreeBindModel(_oldCtrl);
                pnlRight.Controls.Clear();
                if (ctrl != null)
                {
                    ctrl.Dock = DockStyle.Fill;
                    pnlRight.Controls.Add(ctrl);
                }

                this._oldCtrl = ctrl;
            }

            if (ctrl != null)
            {
                // Subscribing before ModelToEditor means that changes made while the editor loads
                // already reach the form.
                this.AddRefMetadataEvent(targetModel);
                try
                {
                    ctrl.SetReadOnly(this.IsReadOnly());
                    ctrl.ModelToEditor(targetModel);
                }
                catch (Exception ex)
                {
                    pnlRight.Controls.Clear();
                    // On failure the shared error control replaces the editor and is remembered as
                    // the current one, so the next selection swaps it out again.
                    ctrl = this.ErrorCtrl;
                    this.ErrorCtrl.ErrorMsg = ex.Message;
                    pnlRight.Controls.Add(ErrorCtrl);
                    this._oldCtrl = ctrl;
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth-first and gives each TreeViewCtrl an empty input; children
        /// of a TreeViewCtrl itself are not visited.
        /// </summary>
        private void RemoveTreeBindModel(Control oldCtrl)
        {
            if (oldCtrl == null)
            {
                return;
            }
            if (oldCtrl is TreeViewCtrl)
            {
                (oldCtrl as TreeViewCtrl).InitInput(new object[0], false);
            }
            else if (oldCtrl.HasChildren)
            {
                foreach (var ctrl in oldCtrl.Controls)
                {
                    RemoveTreeBindModel(ctrl as Control);
                }
            }
        }

        /// <summary>
        /// Finds or creates the entity diagram for the form. A stored DiagramName is only looked
        /// up. Without one, the name is derived from the form: Namespace "Sales" and Name "Order"
        /// give "Sales.Order_EntityDiagram", and if the engine already has that, "Sales.Order_ED"
        /// plus a short unique ID is used instead.
        /// </summary>
        private EntityDiagram CheckEntityDiagramExist(ref StudioModelEditorBaseCtrl ctrl)
        {
            EntityDiagram diagram = null;
            string diagramFullName = _bizFormInfo.DiagramName;
            if (!string.IsNullOrEmpty(diagramFullName))
            {
                diagram = Context.Engine.TryGetObject<EntityDiagram>(diagramFullName);
            }
            else
            {
                string entrityNameSpace = _bizFormInfo.Namespace;
                string entrityDiagramName = _bizFormInfo.Name + "_EntityDiagram";
                diagramFullName = entrityNameSpace + "." + entrityDiagramName;
                if (this.Context.Engine.HasObject(diagramFullName))
                {
                    entrityDiagramName = _bizFormInfo.Name + "_ED" + IDUtils.GetShortUniqueID();
                    diagramFullName = entrityNameSpace + "." + entrityDiagramName;
                }
                // The chosen name is written back to the form, so later selections take the lookup
                // branch and do not create another diagram.
                _bizFormInfo.DiagramName = diagramFullName;
                diagram = new EntityDiagram();
                diagram.Name = entrityDiagramName;
                diagram.Namespace = entrityNameSpace;
                diagram.SysVersion = "1.0.0.0";
                Context.Engine.AddObject(diagram);
                // The new diagram is registered in the engine and marked as new under this form,
                // so it is saved with the form.
                Context.DirtyObjects.Add(_bizFormInfo, diagram, DirtyState.New);
            }
            // This can only be true in the lookup branch, because a created diagram is never null.
            if (diagram == null && !string.IsNullOrEmpty(diagramFullName))
            {
                this.ErrorCtrl.ErrorMsg = string.Format("无法打开业务实体关系图，\n没有找到实体关系图模型({0})", diagramFullName);
                ctrl = this.ErrorCtrl;
            }
            // A null diagram is ignored by AddRefMetadataEvent.
            this.AddRefMetadataEvent(diagram);
            return diagram;
        }

        /// <summary>
        /// Set by ModelToUI; its Roots go to the basic-info editor.
        /// </summary>
        private BizFormEditorTreeProvider _provider;
        /// <summary>
        /// Editor currently in the right panel; AfterSelect compares against it to decide whether
        /// to swap.
        /// </summary>
        private StudioModelEditorBaseCtrl _oldCtrl;
        private BizFormErrorCtrl _errorCtrl;
        /// <summary>
        /// One error control is created on first use and reused for every later error.
        /// </summary>
        private BizFormErrorCtrl ErrorCtrl
        {
            get
            {
                if (_errorCtrl == null)
                {
                    this._errorCtrl = new BizFormErrorCtrl();
                }
                return _errorCtrl;
            }
        }

        /// <summary>
        /// Subscribes to the objects a selected model refers to. A wrapper's target names are
        /// resolved through the engine, and names that are missing or not notifiers are skipped.
        /// Any other model counts only if it is itself a root object and a notifier. The form
        /// itself and objects already tracked are left out, so the form's own events are not fed
        /// back into its Fire methods.
        /// </summary>
        private void AddRefMetadataEvent(object refObject)
        {
            List<IValueChangeNotifier> refObjects = new List<IValueChangeNotifier>();
            if (refObject is IBizMetadataWrapper)
            {
                string[] names = (refObject as IBizMetadataWrapper).TargetMetadataNames;
                if (names != null)
                {
                    foreach (string name in names)
                    {
                        IRootMetadataObject target = this.Context.Engine.TryGetObject(name);
                        if (target != null && target is IValueChangeNotifier)
                        {
                            refObjects.Add(target as IValueChangeNotifier);
                        }
                    }
                }
            }
            else if (refObject != null && refObject is IRootMetadataObject && refObject is IValueChangeNotifier)
            {
                refObjects.Add(refObject as IValueChangeNotifier);
            }
            foreach (IValueChangeNotifier ref_meta in refObjects)
            {
                if (ref_meta != null
                    && !object.Equals(ref_meta, _bizFormInfo)
                    && !_refMetadatas.Contains(ref_meta))
                {
                    // Removing first keeps at most one handler of each kind on the object, even if
                    // an earlier subscription was not tracked.
                    RemoveRefMetadataEvent(ref_meta);
                    ref_meta.MetadataPropertyChanged += new PropertyChangedHandler(refMetadata_MetadataPropertyChanged);
                    ref_meta.ListChanged += new ListChangedEventHandler(refMetadata_ListChanged);
                    ref_meta.MapChanged += new MapChangedEventHandler(refMetadata_MapChanged);
                    _refMetadatas.Add(ref_meta);
                }
            }
        }

        /// <summary>
        /// A fresh delegate can be used to unsubscribe because delegates with the same target and
        /// method compare equal; unsubscribing a handler that was never added does nothing.
        /// </summary>
        private void RemoveRefMetadataEvent(IValueChangeNotifier refObject)
        {
            IValueChangeNotifier metaObj;
            if ((metaObj = refObject) != null)
            {
                metaObj.MetadataPropertyChanged -= new PropertyChangedHandler(refMetadata_MetadataPropertyChanged);
                metaObj.ListChanged -= new ListChangedEventHandler(refMetadata_ListChanged);
                metaObj.MapChanged -= new MapChangedEventHandler(refMetadata_MapChanged);
            }
        }

        /// <summary>
        /// The list is left as it is; ModelToUI clears it afterwards.
        /// </summary>
        private void RemoveAllRefMetadataEvent()
        {
            foreach (IValueChangeNotifier obj in _refMetadatas)
            {
                RemoveRefMetadataEvent(obj);
            }
        }

        /// <summary>
        /// Re-raises the change on the form, marks the root object that owns the sender as updated
        /// under this form, and then runs the alias and extended-data propagation.
        /// </summary>
        private void refMetadata_MapChanged(object sender, MapChangedEventArgs e)
        {
            if (_bizFormInfo != null)
            {
                _bizFormInfo.FireMapChanged(sender, e);
                if (sender is IOwnerAware)
                {
                    IRootMetadataObject designerObject = MetadataUtils.GetParent<IRootMetadataObject>(sender as IOwnerAware);
                    if (designerObject != null)
                    {
                        Context.DirtyObjects.Add(_bizFormInfo, designerObject, DirtyState.Update);
                    }
                }
            }
            this.ModifyMultilingualExtendData(sender, e);
        }

        /// <summary>
        /// Same forward-and-mark pattern for list changes, followed by the property add/delete
        /// handling.
        /// </summary>
        private void refMetadata_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_bizFormInfo != null)
            {
                _bizFormInfo.FireListChanged(sender, e);
                if (sender is IOwnerAware)
                {
                    IRootMetadataObject designerObject = MetadataUtils.GetParent<IRootMetadataObject>(sender as IOwnerAware);
                    if (designerObject != null)
                    {
                        Context.DirtyObjects.Add(_bizFormInfo, designerObject, DirtyState.Update);
                    }
                }
            }
            DoEntityAddProperty(sender, e);
        }

        /// <summary>
        /// Same forward-and-mark pattern; here the rename and data-type propagation also runs only
        /// while a form is loaded.
        /// </summary>
        private void refMetadata_MetadataPropertyChanged(object sender, PropertyChangedArgs args)
        {
            if (_bizFormInfo != null)
            {
                _bizFormInfo.FirePropertyChanged(sender, args);
                if (sender is IOwnerAware)
                {
                    IRootMetadataObject designerObject = MetadataUtils.GetParent<IRootMetadataObject>(sender as IOwnerAware);
                    if (designerObject != null)
                    {
                        Context.DirtyObjects.Add(_bizFormInfo, designerObject, DirtyState.Update);
                    }
                }
                ModifyEntityProperty(sender, args);
            }
        }

        /// <summary>
        /// Signature of the callback that F9 triggers.
        /// </summary>
        public delegate void TestRun();

        public TestRun DelegateTestRun
        {
            get;
            set;
        }

        /// <summary>
        /// F9 calls DelegateTestRun when one is set; the key still goes on to the base handling in
        /// every case.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F9)
            {
                if (DelegateTestRun != null)
                {
                    DelegateTestRun();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves the tree to the node for the focused validation result before the base class shows
        /// the results. The result's URI key is lowercased and compared by prefix with each
        /// registered path; the first match wins. Overlapping prefixes point at the same node, so
        /// the match is stable: "/namespace/x" starts with both "/name" and "/namespace", and both
        /// map to the basic-info node.
        /// </summary>
        public override void SetValidationResult(ValidationResult[] results, ValidationResult focusResult)
        {
            string path = null;
            if (focusResult != null)
            {
                path = focusResult.ValidationUri.Key;
            }
            if (!string.IsNullOrEmpty(path))
            {
                path = path.ToLower();
                foreach (KeyValuePair<string, INodeModel> item in _modelPathContainer)
                {
                    if (path.StartsWith(item.Key.ToLower()))
                    {
                        tvMetadatas.CurrentNode = item.Value;
                        break;
                    }
                }
            }
            base.SetValidationResult(results, focusResult);
        }

        /// <summary>
        /// Maps lowercase model paths to the tree node that edits them; it is rebuilt on each model
        /// load.
        /// </summary>
        private readonly Dictionary<string, INodeModel> _modelPathContainer = new Dictionary<string, INodeModel>();
        /// <summary>
        /// Registers paths for each section node by its display name; sections with any other name
        /// get no paths and cannot be reached from validation results.
        /// </summary>
        private void RegistModelPathToTreeNode()
        {
            _modelPathContainer.Clear();
            INodeModel[] nodes = tvMetadatas.Nodes;
            foreach (INodeModel node in nodes)
            {
                if (node.TargetModel is BizFormEditorNode)
                {
                    BizFormEditorNode nodeModel = (BizFormEditorNode)node.TargetModel;
                    if (nodeModel.Name == "业务活动")
                    {
                        _modelPathContainer["/defaultactivity"] = node;
                        _modelPathContainer["/activities"] = node;
                    }
                    else if (nodeModel.Name == "权限项")
                    {
                        _modelPathContainer["/authitems"] = node;
                    }
                    else if (nodeModel.Name == "基本信息")
                    {
                        _modelPathContainer["/name"] = node;
                        _modelPathContainer["/namespace"] = node;
                        _modelPathContainer["/template"] = node;
                        _modelPathContainer["/masterentity"] = node;
                        _modelPathContainer["/refmetadataobjects"] = node;
                    }
                    else if (nodeModel.Name == "业务实体")
                    {
                        _modelPathContainer["/diagram"] = node;
                        // This runs after the basic-info entries only if that node comes earlier
                        // in the tree; in that case, when the entity node has children,
                        // "/masterentity" is moved from the info node to an entity child.
                        this.RegistEntityNodeModels(node);
                    }
                    else if (nodeModel.Name == "业务事件")
                    {
                        _modelPathContainer["/events"] = node;
                    }
                    else if (nodeModel.Name == "业务界面")
                    {
                        _modelPathContainer["/pages"] = node;
                    }
                }
            }
        }

        /// <summary>
        /// Every child overwrites the same two keys, so the last child ends up with both; an entity
        /// node with no children registers nothing here.
        /// </summary>
        private void RegistEntityNodeModels(INodeModel node)
        {
            foreach (INodeModel child in node.Children)
            {
                _modelPathContainer["/masterentityname"] = child;
                _modelPathContainer["/masterentity"] = child;
            }
        }
    }
}
