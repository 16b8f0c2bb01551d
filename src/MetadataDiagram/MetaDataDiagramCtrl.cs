/*
 * Hosts an entity-relationship diagram editor for an EntityDiagram model: a canvas with zoom
 * tools, a metadata tree that entities are dragged from, and a navigator view. ModelToUI keeps the
 * model as the storage and draws it through StorageToDiagrm: shapes first, then lines that point
 * at shapes by ID, then diagram style. It then subscribes to engine events. UIToModel writes the
 * drawing back through DiagrmToStorage, and so does the ParentChanged handler when the control
 * leaves its parent with a dirty diagram. Engine notifications and per-entity rename events feed
 * mostly into RefreshMetadata, which re-reads an entity's properties into each of its shapes and
 * drops outgoing lines whose relation is gone. The Insert methods let callers add entities,
 * optionally with relation lines, master-detail chains and inheritance lines.
 */
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Diagram;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes;
using VALRELIO.Studio.Controls.MetadataDiagram.GUI;
using VALRELIO.Studio.Metadata.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.MetadataDiagram
{
    public class MetaDataDiagramCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// The single drawing document created in the constructor and shown by canvas1; each load
        /// clears and refills this same object rather than replacing it.
        /// </summary>
        Diagram diagram;

        /// <summary>
        /// Set from Context.Engine in both ModelToUI and the Load handler; the cast yields null
        /// when the engine is not a design-time engine, and InitEvents and the detach handlers need
        /// it to be non-null.
        /// </summary>
        IMetadataDesigntimeEngine metadataEngine;

        /// <summary>
        /// The model passed to ModelToUI; StorageToDiagrm reads its Shapes, Lines and Config,
        /// DiagrmToStorage rewrites them, and diagram and rename events mark it dirty.
        /// </summary>
        EntityDiagram storage;

        /// <summary>
        /// Root metadata objects whose MetadataPropertyChanged this control has subscribed to, kept
        /// so the handlers can be detached when the control leaves its parent; an object is added
        /// when a shape for it appears and removed when a rename finds none of its shapes.
        /// </summary>
        List<AbstractRootMetadataObject> eventsObj = new List<AbstractRootMetadataObject>();

        public MetaDataDiagramCtrl()
        {
            // The designer builds the controls first; the diagram must then exist and be assigned
            // to canvas1 before Init, which reads the dynamic menu from canvas1.Document and hooks
            // the diagram's events.
            InitializeComponent();
            diagram = new Diagram("实体关系图");
            canvas1.Document = diagram;
            Init();
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // The context goes into a static member of MetadataDiagramUtils, shared by every
            // instance of this control, so the most recently loaded control sets it.
            MetadataDiagramUtils.Context = this.Context;
            metadataEngine = this.Context.Engine as IMetadataDesigntimeEngine;

            EntityDiagram entityDiagram = editorModel as EntityDiagram;
            // Any other model type leaves the diagram and the subscriptions as they were.
            if (entityDiagram != null)
            {
                storage = entityDiagram;
                diagram.Name = entityDiagram.Name;
                this.metadataNav.InitTree(this.Context);
                // Drawing runs before the Modified handler is attached, so on the first load the
                // shapes and lines added by StorageToDiagrm do not mark the storage dirty.
                StorageToDiagrm();
                InitEvents();
                // Removing before adding leaves exactly one Modified handler however many times
                // ModelToUI runs.
                diagram.Modified -= diagram_Modified;
                diagram.Modified += diagram_Modified;
                this.ParentChanged += new EventHandler(MetaDataDiagramCtrl_ParentChanged);
            }
        }

        private void MetaDataDiagramCtrl_ParentChanged(object sender, EventArgs e)
        {
            // A null Parent means the control was taken out of its container: engine and
            // per-entity subscriptions are dropped so the engine no longer calls into it, and
            // pending edits are written to the storage.
            if (this.Parent == null)
            {
                this.metadataEngine.AllMetadataRefreshed -= metadataEngine_AllMetadataRefreshed;
                this.metadataEngine.MetadataAdded -= metadataEngine_MetadataAdded;
                this.metadataEngine.MetadataRefreshed -= metadataEngine_MetadataRefreshed;
                this.metadataEngine.MetadataRemoved -= metadataEngine_MetadataRemoved;
                this.metadataEngine.MetadataSaved -= metadataEngine_MetadataSaved;

                foreach (var item in eventsObj)
                {
                    item.MetadataPropertyChanged -= metadata_MetadataPropertyChanged;
                }

                // The handler removes itself, so a later re-parenting does not run this teardown
                // again unless ModelToUI attaches it anew.
                this.ParentChanged -= MetaDataDiagramCtrl_ParentChanged;
                diagram.Modified -= diagram_Modified;
                // Checking IsDirty first means leaving with an unchanged diagram keeps the storage
                // exactly as it was loaded.
                if (diagram.IsDirty)
                {
                    DiagrmToStorage();
                }

            }
        }

        protected override void UIToModel()
        {
            // Unlike the ParentChanged path, this rewrites the storage without checking whether
            // the diagram changed.
            base.UIToModel();
            DiagrmToStorage();
        }

        void Init()
        {
            // The diagram's own menu items come first on the toolbar; the designer-created
            // separator and zoom controls are appended after them here rather than in
            // InitializeComponent.
            DynamicMenu mList = canvas1.Document.GetDynamicMenu();
            this.toolStrip1.Items.AddRange(mList.ToArray());
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolSepRedo, this.toolZoomValue, toolZoomOut, this.toolZoom, this.toolZoomIn, this.toolAutoZoom });
            this.diagramNavigator1.DocumentVisualizer = this.canvas1;

            // Diagram events are attached once per control here, while engine events are attached
            // on each load in InitEvents; both sets are removed in the Disposed handler.
            this.diagram.EntityAdded += new EntityEventHandler(grm_EntityAdded);
            this.diagram.EntityRemoved += new EntityEventHandler(grm_EntityRemoved);
            this.diagram.RelationAdded += new RelationshipEventHandler(grm_RelationAdded);
            this.diagram.RelationRemoved += new RelationshipEventHandler(grm_RelationRemoved);
            this.diagram.EntityEdit += new EntityEventHandler(grm_EntityEdit);
            this.diagram.AutoCreateConnet += new EntityEventHandler(grm_AutoCreateConnet);

            this.Load += MetaDataDiagramCtrl_Load;
            this.canvas1.ZoomChanged += new EventHandler(canvas1_ZoomChanged);
            this.Disposed += MetaDataDiagramCtrl_Disposed;
        }

        private void MetaDataDiagramCtrl_Load(object sender, EventArgs e)
        {
            // Repeats the context and engine setup of ModelToUI, so both are set once the control
            // loads even if no model has been passed yet.
            MetadataDiagramUtils.Context = this.Context;
            metadataEngine = this.Context.Engine as IMetadataDesigntimeEngine;
        }

        private void MetaDataDiagramCtrl_Disposed(object sender, EventArgs e)
        {
            // Detaches what Init and InitEvents attached; the per-entity handlers in eventsObj are
            // removed only by the ParentChanged handler.
            this.metadataEngine.AllMetadataRefreshed -= metadataEngine_AllMetadataRefreshed;
            this.metadataEngine.MetadataAdded -= metadataEngine_MetadataAdded;
            this.metadataEngine.MetadataRefreshed -= metadataEngine_MetadataRefreshed;
            this.metadataEngine.MetadataRemoved -= metadataEngine_MetadataRemoved;
            this.metadataEngine.MetadataSaved -= metadataEngine_MetadataSaved;

            this.diagram.EntityAdded -= grm_EntityAdded;
            this.diagram.EntityRemoved -= grm_EntityRemoved;
            this.diagram.RelationAdded -= grm_RelationAdded;
            this.diagram.RelationRemoved -= grm_RelationRemoved;
            this.diagram.EntityEdit -= grm_EntityEdit;
            this.diagram.AutoCreateConnet -= grm_AutoCreateConnet;
            this.diagram.Modified -= diagram_Modified;
        }


        protected void InitEvents()
        {
            // Each handler is removed before being added, so repeated loads leave one subscription
            // per event instead of stacking duplicates that would run the same refresh several
            // times.
            this.metadataEngine.AllMetadataRefreshed -= metadataEngine_AllMetadataRefreshed;
            this.metadataEngine.MetadataAdded -= metadataEngine_MetadataAdded;
            this.metadataEngine.MetadataRefreshed -= metadataEngine_MetadataRefreshed;
            this.metadataEngine.MetadataRemoved -= metadataEngine_MetadataRemoved;
            this.metadataEngine.MetadataSaved -= metadataEngine_MetadataSaved;

            this.metadataEngine.AllMetadataRefreshed += metadataEngine_AllMetadataRefreshed;
            this.metadataEngine.MetadataAdded += metadataEngine_MetadataAdded;
            this.metadataEngine.MetadataRefreshed += metadataEngine_MetadataRefreshed;
            this.metadataEngine.MetadataRemoved += metadataEngine_MetadataRemoved;
            this.metadataEngine.MetadataSaved += metadataEngine_MetadataSaved;
        }

        #region Diagram控件事件

        /// <summary>
        /// 图发生了变化，通常从打开图到图有了修改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void diagram_Modified(object sender, EventArgs e)
        {
            // Only flags the model; the shapes and lines themselves are copied into it later by
            // DiagrmToStorage.
            storage.SetDirty();
        }

        private void grm_RelationAdded(object sender, RelationshipEventArgs e)
        {

        }

        private void grm_RelationRemoved(object sender, RelationshipEventArgs e)
        {
            // Only when DelRelation is set does removing the line also delete the underlying link
            // property from the metadata.
            if (e.DelRelation)
            {
                ILinkPropertyInfo linkInfo = e.Relationship.Tag as ILinkPropertyInfo;
                // A line whose Tag is not a link property changes no metadata.
                if (linkInfo == null)
                {
                    return;
                }
                MetadataDiagramUtils.DeleteLinkProperty(linkInfo);
                // The owning entity is then refreshed so its shapes drop lines for the deleted
                // relation and its tree node updates; RefreshMetadata returns at once if Entity is
                // not a persistent entity.
                RefreshMetadata(linkInfo.Entity as IPersistentEntityInfo);
            }
        }
        /// <summary>
        /// 实体添加到图中
        /// </summary>
        private void grm_EntityAdded(object sender, ElementObjectEventArgs e)
        {
            // Comment shapes have no engine object, so only entity shapes are tracked.
            if (e.Entity.MetaDataType == ElementObjectType.Entity)
            {
                AbstractRootMetadataObject metadata = metadataEngine.TryGetObject<AbstractRootMetadataObject>(e.Entity.FullName);
                // Each entity is subscribed at most once even when several shapes show it; the
                // eventsObj check and the -= before += both guard against a second handler.
                if (metadata != null && !eventsObj.Contains(metadata))
                {
                    eventsObj.Add(metadata);
                    metadata.MetadataPropertyChanged -= metadata_MetadataPropertyChanged;
                    metadata.MetadataPropertyChanged += metadata_MetadataPropertyChanged;
                }
            }
        }

        void metadata_MetadataPropertyChanged(object sender, PropertyChangedArgs args)
        {
            // Only Name and Namespace changes of persistent entities matter here, because shapes
            // are found by full name, which these two parts form.
            var entity = sender as IPersistentEntityInfo;
            if (entity != null)
            {
                if (args.PropertyName.Equals("Name") || args.PropertyName.Equals("Namespace"))
                {
                    var metadataObj = sender as AbstractRootMetadataObject;
                    string fullName = string.Empty;
                    // The old full name is rebuilt from the unchanged part plus OldValue: renaming
                    // Order to SalesOrder in namespace Sales looks up Sales.Order, and moving
                    // Order from namespace Sales to Trade also looks up Sales.Order.
                    if (args.PropertyName.Equals("Name"))
                    {
                        fullName = string.Format("{0}.{1}", metadataObj.Namespace, args.OldValue);
                    }
                    else
                    {
                        fullName = string.Format("{0}.{1}", args.OldValue, metadataObj.Name);
                    }
                    List<Shape> shapes = diagram.FindShapesByName(fullName);
                    foreach (MetadataShape shape in shapes)
                    {
                        // Both parts are copied from the metadata object, whichever one changed.
                        shape.MetaDataElement.Name = metadataObj.Name;
                        shape.MetaDataElement.Namespace = metadataObj.Namespace;
                    }
                    // No shape under the old name means the entity is no longer drawn, so its
                    // subscription is dropped; otherwise the renamed shapes have to be saved, so
                    // the storage is marked dirty.
                    if (shapes.Count == 0)
                    {
                        metadataObj.MetadataPropertyChanged -= metadata_MetadataPropertyChanged;
                        eventsObj.Remove(metadataObj);
                    }
                    else
                    {
                        storage.SetDirty();
                    }
                    diagram.Redraw();
                }
            }
        }

        private void grm_EntityRemoved(object sender, ElementObjectEventArgs e)
        {
            var tag = e.Tag;
        }
        private void grm_AutoCreateConnet(object sender, ElementObjectEventArgs e)
        {
            // Draws the lines an entity shape should have from its link properties and its parent.
            IPersistentEntityInfo entity = metadataEngine.TryGetObject<IPersistentEntityInfo>(e.Entity.FullName);
            // The root entity (no parent) is the base of the drawn entities, not one with lines of its own.
            if (entity == null || entity.ParentEntityName == null)
            {
                return;
            }
            List<IRelationInfo> relations = new List<IRelationInfo>();
            ILinkPropertyInfo linkInfo;
            foreach (IPropertyInfo item in entity.Properties)
            {

                linkInfo = item as ILinkPropertyInfo;
                if (linkInfo != null && linkInfo.Relation != null)
                {
                    relations.Add(linkInfo.Relation);
                }
            }
            // isExist starts true for any parent other than the base entity and is passed by ref,
            // so the value createConnectionLine leaves in it, not this one, decides between
            // drawing the inheritance line and removing it.
            bool isExist = !entity.ParentEntityName.Equals("VALRELIO.Runtime.Metadata.BaseEntity");
            MetadataDiagramUtils.createConnectionLine(diagram, e.Shape, relations, ref isExist);
            if (isExist)
            {
                MetadataDiagramUtils.createGeneralizationLine(diagram, e.Shape, entity);
            }
            else
            {
                // The relation name comes from the entity and parent names via
                // GeneralizationRelationship.CreateRelationName; when the shape holds no line by
                // that name, RemoveLine returns null and nothing is removed.
                string relationName = GeneralizationRelationship.CreateRelationName(entity.Name, entity.ParentEntity.Name);
                var dropLine = e.Shape.RemoveLine(relationName);
                if (dropLine != null)
                {
                    diagram.RemoveRelationship(dropLine.Relationship, false);
                }
            }
        }

        private void grm_EntityEdit(object sender, ElementObjectEventArgs e)
        {
            // Editing a shape runs the locate-by-name command with the shape's full name and this
            // control's context; the diagram itself is not changed.
            VSExtensionCmdCall.ExecuteMetadataLocateExtensionCommand(VSExtensionCommand.MetadataLocateByNameCmd, new MetadataLocatedInfo { MetadataFullName = e.Entity.FullName, MetadataContext = this.Context });
        }

        #endregion

        #region 远程服务的事件

        private void metadataEngine_MetadataSaved(Runtime.Metadata.Engine.Storages.MetadataStorageInfo storageInfo)
        {
            // Only entity models react; for those, a save is handled exactly like a refresh of the
            // same full name.
            if (storageInfo.MetadataType == RootObjectType.EntityModel)
            {
                this.metadataEngine_MetadataRefreshed(storageInfo.MetadataFullName);
            }
        }

        private void metadataEngine_MetadataRemoved(string fullName)
        {
            // Every shape showing the removed entity is deleted, not just the first, and its tree
            // node goes as well.
            List<Shape> shapes = diagram.FindShapesByName(fullName);
            foreach (var shape in shapes)
            {
                diagram.RemoveEntity(shape, true);
            }
            this.metadataNav.DeleteNode(fullName);
        }

        /// <summary>
        /// 元数据被修改后对元数据的修改要反映到画图上
        /// </summary>
        /// <param name="fullName"></param>
        private void metadataEngine_MetadataRefreshed(string fullName)
        {
            // A null result from TryGetObject is ignored by RefreshMetadata.
            var entity = metadataEngine.TryGetObject<IPersistentEntityInfo>(fullName);
            RefreshMetadata(entity);
        }

        private void metadataEngine_MetadataAdded(IRootMetadataObject metadata)
        {
            // Only entity models get a node in the metadata tree.
            if (metadata.ObjectType == RootObjectType.EntityModel)
            {
                this.metadataNav.AddNode(metadata);
            }
        }

        /// <summary>
        /// After a full reload, every entity shape is refreshed from the engine (a comment is no metadata), then the tree is rebuilt.
        /// The tree may already be disposed if the panel is closing.
        /// </summary>
        private void metadataEngine_AllMetadataRefreshed(object sender, EventArgs e)
        {
            IPersistentEntityInfo entity;
            // RefreshMetadata only marks shapes with NeedsRedraw, so the single Redraw after the
            // loop paints them all.
            foreach (Shape shape in diagram.Shapes.Where(s => s.MetaData.MetaDataType == ElementObjectType.Entity))
            {
                entity = metadataEngine.GetObject<IPersistentEntityInfo>(shape.MetaData.FullName);
                RefreshMetadata(entity);
            }
            diagram.Redraw();
            //刷新元数据导航树
            if (metadataNav != null && !metadataNav.IsDisposed)
            {
                this.metadataNav.InitTree(this.Context);
            }
        }

        private void RefreshMetadata(IPersistentEntityInfo entity)
        {
            // A null entity, from a failed lookup or a non-persistent owner, leaves the diagram
            // and the tree untouched.
            if (entity == null)
            {
                return;
            }
            List<Shape> shapes = diagram.FindShapesByName(entity.FullName);
            foreach (Shape shape in shapes)
            {
                // Each shape showing the entity gets the entity's current properties through
                // MetadataToElement, using that shape's own style.
                MetadataDiagramUtils.MetadataToElement(shape.MetaData as MetadataObject, entity, shape.style);
                shape.NeedsRedraw = true;
                // Relations are keyed by FullName while lines are matched by their relationship's
                // Name, so a line is kept and updated only when that Name equals a relation's
                // FullName; a later property with the same relation overwrites the earlier entry.
                Dictionary<string, IRelationInfo> relations = new Dictionary<string, IRelationInfo>();
                foreach (var item in entity.Properties)
                {
                    IRelationInfo relation = (item as ILinkPropertyInfo)?.Relation;
                    if (relation != null)
                    {
                        relations[relation.FullName] = relation;
                    }
                }
                // Lines are collected first and removed after the loop, because removing a
                // relationship while enumerating ConnetionLines would change that collection. Only the
                // lines that start at the shape are the entity's own (its relations, its parent); a
                // line ending here is checked when its start entity is refreshed.
                List<ConnectionLine> needRemoveLine = new List<ConnectionLine>();
                // Example: relations {S.R1, S.R2} and outgoing lines named S.R1 and S.R3 update
                // the S.R1 line and remove the S.R3 line, unless S.R3 is a comment line or an
                // inheritance line to the current parent.
                foreach (ConnectionLine line in shape.ConnetionLines.Where(l => l.StartShape == shape))
                {
                    if (relations.ContainsKey(line.Relationship.Name))
                    {
                        MetadataDiagramUtils.LinkPropertyToLine(relations[line.Relationship.Name], line.Relationship as AssociationRelationship, diagram.GetStyle(null));
                    }
                    else
                    {
                        //这里还应该判定是否是继承线。按说继承会引起重绘，在加载图时继承类可能还未加载需要判定
                        if (line.Relationship.RelationshipType == RelationshipType.Generalization)
                        {
                            // An inheritance line survives only while its end shape's full name
                            // equals the entity's ParentEntityName; after a parent change the old
                            // line is removed.
                            if (!entity.ParentEntityName.Equals(line.EndShape.MetaData.FullName))
                            {
                                needRemoveLine.Add(line);
                            }
                        }
                        else if (line.Relationship.RelationshipType != RelationshipType.Comment)
                        {
                            // Comment lines never come from metadata, so they are kept; any other
                            // unmatched line is removed.
                            needRemoveLine.Add(line);
                        }
                    }
                }

                foreach (ConnectionLine line in needRemoveLine)
                {
                    diagram.RemoveRelationship(line.Relationship, false);
                }
            }
            // The tree node is updated once per entity, even when no shape shows it.
            metadataNav.UpdateNode(entity.FullName);
        }

        #endregion


        private void toolZoom_ZoomValueChanged(object sender, EventArgs e)
        {
            // The toolbar's zoom value drives the canvas; canvas1_ZoomChanged carries canvas
            // changes back to the toolbar and the percentage label.
            this.canvas1.Zoom = this.toolZoom.ZoomValue;
        }

        private void canvas1_ZoomChanged(object sender, EventArgs e)
        {
            this.toolZoom.ZoomValue = this.canvas1.Zoom;
            this.toolZoomValue.Text = this.canvas1.ZoomPercentage + "%";
        }

        private void toolAutoZoom_Click(object sender, EventArgs e)
        {
            this.canvas1.AutoZoom();
        }

        private void toolZoomIn_Click(object sender, EventArgs e)
        {
            this.canvas1.ZoomIn();
        }

        private void toolZoomOut_Click(object sender, EventArgs e)
        {
            this.canvas1.ZoomOut();
        }

        private void canvas1_DragEnter(object sender, DragEventArgs e)
        {
            // Any dragged data is offered Copy; canvas1_DragDrop then ignores data that is not a
            // TreeNode.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// 拖入图编辑器内的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvas1_DragDrop(object sender, DragEventArgs e)
        {
            // The data is the TreeNode started by treeView1_ItemDrag; the shape's name comes from
            // the node text and its content from the node's Tag.
            TreeNode dragTreeNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (dragTreeNode != null)
            {
                Diagram document = canvas1.Document as Diagram;

                EntityObject metadata = new EntityObject(dragTreeNode.Text);
                PersistentEntityInfo entity = dragTreeNode.Tag as PersistentEntityInfo;
                MetadataDiagramUtils.MetadataToElement(metadata, entity, document.Style);

                Shape insertShape = document.InsertMetaDataShape(metadata);
                // e.X and e.Y are screen coordinates: they are turned into canvas client
                // coordinates, then into document coordinates by ConvertRelativeToAbsolute, and
                // the new shape is placed at that point and auto-sized.
                Point point = canvas1.PointToClient(new Point(e.X, e.Y));
                PointF p = canvas1.ConvertRelativeToAbsolute(point);
                insertShape.Location = new Point((int)p.X, (int)p.Y);
                insertShape.AutoSize();
            }
        }

        /// <summary>
        /// 开始元数据拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            // Only left-button drags of nodes that have a Parent start a drag, so top-level nodes
            // cannot be dragged; Copy is among the allowed effects, matching what
            // canvas1_DragEnter sets.
            if ((e.Button == MouseButtons.Left) && node != null && node.Parent != null)//从缓冲对象拖出来
            {
                metadataNav.DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            }
        }

        #region 图存储和读取

        private void ShapeStorageToShape(ShapeStorage shapeStorage)
        {
            Shape shape = null;
            // MetadataType holds an enum name written by DiagrmToStorage; Enum.Parse throws for
            // any other text.
            ElementObjectType type = (ElementObjectType)Enum.Parse(typeof(ElementObjectType), shapeStorage.MetadataType);
            switch (type)
            {
                // Comments are rebuilt from their stored text; entities are rebuilt only if the
                // engine still knows the stored full name.
                case ElementObjectType.Comment:
                    shape = diagram.AddShape(type);
                    shape.ID = shapeStorage.ID;
                    CommentShape commentShape = shape as CommentShape;
                    commentShape.Text = shapeStorage.Text;
                    break;
                case ElementObjectType.Entity:
                    PersistentEntityInfo entityInfo = Context.Engine.TryGetObject<PersistentEntityInfo>(shapeStorage.MetadataFullName);
                    // An entity missing from the engine leaves shape null, so nothing is added;
                    // any stored line that pointed at it is later dropped by LineStorageToLine,
                    // which finds no shape for its ID.
                    if (entityInfo != null)
                    {
                        EntityObject metaData = new EntityObject(shapeStorage.MetadataFullName);
                        shape = diagram.InsertMetaDataShape(metaData);
                        shape.ID = shapeStorage.ID;
                        //由于ID改变位置关系改变，再重新调整位置，所以这里样式参数要在赋值前赋上。
                        DiagramStyle style = shape.style;
                        // Config entries whose Key is not a StyleParas name are skipped by
                        // TryParse.
                        foreach (var config in shapeStorage.Config)
                        {
                            DiagramEditor.StyleParas key = StyleParas.None;
                            if (Enum.TryParse<StyleParas>(config.Key, out key))
                            {
                                style.AddStyleParas(key, config.Value);
                            }
                        }
                        MetadataDiagramUtils.MetadataToElement(metaData, entityInfo, shape.style);
                        if (shape is MetadataShape)
                        {
                            (shape as MetadataShape).Collapsed = shapeStorage.Collapsed;
                        }
                    }
                    break;
            }
            // Size, location and background color are restored for both kinds of shape after their
            // content is set; BgColor is the ARGB integer written by ToArgb.
            if (shape != null)
            {
                shape.Size = new Size(shapeStorage.Width, shapeStorage.Height);
                shape.Location = new Point(shapeStorage.X, shapeStorage.Y);

                shape.style.BackgroundColor = Color.FromArgb(shapeStorage.BgColor);
            }
        }

        private void LineStorageToLine(LineStorage lineStorage)
        {
            //这里采用ID换名字，生成时采用ID。这样的缺点是加载后如再保存，ID
            Shape sShape = diagram.FindShapeByID(lineStorage.StartShape);
            // Lines name their end shapes by ID, so the shapes must already be rebuilt with their
            // stored IDs; a line whose start or end shape was not restored is dropped.
            Shape eShape = diagram.FindShapeByID(lineStorage.EndShape);
            if (sShape == null || eShape == null)
            {
                return;
            }

            ConnectionLine line = null;
            // An empty RelationName is how DiagrmToStorage writes lines that are neither
            // association nor composition; the end shape's type then picks between a comment line
            // and an inheritance line.
            if (string.IsNullOrWhiteSpace(lineStorage.RelationName))
            {
                //非业务对象才会有
                if (eShape.MetaData.MetaDataType == ElementObjectType.Comment)
                {
                    diagram.AddConnetion(sShape, eShape, RelationshipType.Comment);
                }
                else
                {
                    diagram.AddConnetion(sShape, eShape, RelationshipType.Generalization);
                }
            }
            else
            {
                // The start shape's entity owns the relation: its link properties are searched for
                // one whose RelationName equals the stored name, and the first match decides
                // between a composition and an association line.
                IPersistentEntityInfo entity = Context.Engine.GetObject<IPersistentEntityInfo>(sShape.MetaData.FullName);
                foreach (var item in entity.Properties)
                {
                    if (item is ILinkPropertyInfo)
                    {
                        ILinkPropertyInfo linkPropertyInfo = item as ILinkPropertyInfo;
                        //匹配属性获取颜色配置
                        if (!string.IsNullOrWhiteSpace(linkPropertyInfo.RelationName) && linkPropertyInfo.RelationName.Equals(lineStorage.RelationName))
                        {
                            line = diagram.AddConnetion(sShape, eShape, linkPropertyInfo.IsCompose ? RelationshipType.Composition : RelationshipType.Association, linkPropertyInfo.RelationName);
                            if (line == null)
                            {
                                // A null line from AddConnetion ends the search with nothing
                                // restored.
                                break;
                            }
                            MetadataDiagramUtils.LinkPropertyToLine(linkPropertyInfo.Relation, line.Relationship as AssociationRelationship, diagram.GetStyle(null));
                            break;
                        }
                    }
                }
            }

            if (line != null)
            {
                line.ID = lineStorage.ID;

                // Orientations are stored as enum names; Enum.Parse throws on any other text.
                line.StartOrientation = (LineOrientation)Enum.Parse(typeof(LineOrientation), lineStorage.StartOrientation);
                line.EndOrientation = (LineOrientation)Enum.Parse(typeof(LineOrientation), lineStorage.EndOrientation);
                // Any bend points the new line already has are replaced by the stored ones, each
                // anchored to the start or the end shape as its flag says.
                line.BendPoints.Clear();
                foreach (var bendPoint in lineStorage.BendPoints)
                {
                    Shape baseShape = bendPoint.RelativeToStartShape ? sShape : eShape;
                    BendPoint p = new BendPoint(baseShape, bendPoint.RelativeToStartShape, false, line.Isstraight);
                    p.X = bendPoint.X;
                    p.Y = bendPoint.Y;
                    line.BendPoints.Add(p);
                }
                // The list is then made to start with a point anchored to the start shape and end
                // with one anchored to the end shape. With no stored points, a start anchor is
                // added, which is also the last point and start-relative, so an end anchor
                // follows, giving two points. Stored points [start-relative, end-relative] need no
                // additions.
                if (line.BendPoints.Count == 0 || !line.FirstBendPoint.RelativeToStartShape)
                {
                    line.BendPoints.AddFirst(new BendPoint(sShape, true, line.Isstraight));
                }
                if (line.LastBendPoint.RelativeToStartShape)
                {
                    line.BendPoints.Add(new BendPoint(eShape, false, line.Isstraight));
                }
                line.Reroute();
                line.NeedsRedraw = true;
            }
        }

        /// <summary>
        /// Rewrites the stored shapes, lines and configuration from the current drawing.
        /// </summary>
        public void DiagrmToStorage()
        {
            // Each list in the storage is cleared and rebuilt, so the storage ends up holding
            // exactly what the drawing holds now; shape and line IDs are written as they are so
            // lines can refer to shapes by ID on reload.
            Diagram document = canvas1.Document as Diagram;

            storage.Shapes.Clear();
            foreach (var shape in document.Shapes)
            {
                ShapeStorage shapeStorage = new ShapeStorage();
                // The stored size comes from GetExpandSize rather than Size.
                Size s = shape.GetExpandSize();
                shapeStorage.Width = s.Width;
                shapeStorage.Height = s.Height;
                shapeStorage.X = shape.Location.X;
                shapeStorage.Y = shape.Location.Y;
                shapeStorage.ID = shape.ID;
                shapeStorage.MetadataFullName = shape.MetaData.FullName;
                // This value is overwritten just below: comment shapes are stored as Comment and
                // every other shape as Entity.
                shapeStorage.MetadataType = shape.MetaData.MetaDataType.ToString();
                shapeStorage.BgColor = shape.style.BackgroundColor.ToArgb();

                if (shape is CommentShape)
                {
                    shapeStorage.Text = (shape as CommentShape).Text;
                    shapeStorage.MetadataType = ElementObjectType.Comment.ToString();
                }
                else
                {
                    shapeStorage.MetadataType = ElementObjectType.Entity.ToString();
                    shapeStorage.Collapsed = (shape as MetadataShape).Collapsed;
                }
                // Each style parameter is written as its enum name and string value, the form
                // ShapeStorageToShape parses back.
                foreach (var config in shape.style.StyleParas.Keys)
                {
                    shapeStorage.Config.Add(new DiagramConfig { Key = config.ToString(), IsSystem = true, Value = shape.style.StyleParas[config].ToString() });
                }

                storage.Shapes.Add(shapeStorage);
            }

            storage.Lines.Clear();
            foreach (var line in document.Connections)
            {
                LineStorage lineStorage = new LineStorage();
                // Only association and composition lines keep a relation name; other lines are
                // stored with an empty one, which LineStorageToLine reads as a comment or
                // inheritance line.
                switch (line.Relationship.RelationshipType)
                {
                    case RelationshipType.Association:
                    case RelationshipType.Composition:
                        AssociationLine associationLine = line as AssociationLine;
                        lineStorage.RelationName = associationLine.Relationship.Name;
                        break;
                }

                // Lines refer to their shapes by the same IDs written for the shapes above.
                lineStorage.StartShape = line.StartShape.ID;
                lineStorage.EndShape = line.EndShape.ID;
                lineStorage.ID = line.ID;
                lineStorage.StartOrientation = line.StartOrientation.ToString();
                lineStorage.EndOrientation = line.EndOrientation.ToString();

                // Every bend point is stored with its anchor flag, including the start and end
                // anchors that LineStorageToLine adds on load.
                foreach (var bendPoint in line.BendPoints)
                {
                    lineStorage.BendPoints.Add(new BendPointStorage { RelativeToStartShape = bendPoint.RelativeToStartShape, X = bendPoint.X, Y = bendPoint.Y });
                }
                storage.Lines.Add(lineStorage);
            }
            // Diagram-wide style goes into storage.Config and is read back at the end of
            // StorageToDiagrm.
            DiagramStyle style = diagram.GetStyle(null);
            storage.Config.Clear();
            foreach (var styleConfig in style.StyleParas.Keys)
            {
                storage.Config.Add(new DiagramConfig { Key = styleConfig.ToString(), IsSystem = true, Value = style.StyleParas[styleConfig].ToString() });
            }
        }

        /// <summary>
        /// 显示图
        /// </summary>
        private void StorageToDiagrm()
        {
            Diagram document = canvas1.Document as Diagram;
            // The shared document is emptied first, so a reload does not add to the shapes already
            // drawn.
            document.Clear();

            //添加元素
            foreach (var shapeStorage in storage.Shapes)
            {
                // Shapes come before lines because each line looks up its end shapes by the IDs
                // restored here.
                ShapeStorageToShape(shapeStorage);
            }

            //添加线
            foreach (var lineStorage in storage.Lines)
            {
                LineStorageToLine(lineStorage);
            }

            // Diagram-wide style is applied after shapes and lines, with unknown keys skipped.
            DiagramStyle style = diagram.GetStyle(null);
            foreach (var styleConfig in storage.Config)
            {
                StyleParas para = StyleParas.None;
                if (Enum.TryParse<StyleParas>(styleConfig.Key, out para))
                {
                    style.AddStyleParas(para, styleConfig.Value);
                }
            }

            ((IModifiable)document).Clean();
            // Clean was called just above, so what was loaded starts as the unmodified state of
            // the document.
            document.Redraw();
        }
        #endregion

        public int DiagramElementCount
        {
            get
            {
                return diagram.ShapeCount;
            }
        }

        #region 在图中添加元数据实体
        /// <summary>
        /// 插入一个主实体和它的明细实体节点到图中
        /// </summary>
        /// <param name="masterEntityName">主实体名称</param>
        /// <param name="detailEnityNames">明细实体名称列表</param>       
        public void InsertMasterEntityDiagram(string masterEntityName, string[] detailEnityNames = null)
        {
            // Names the engine cannot resolve are skipped; an unknown master name inserts nothing.
            IPersistentEntityInfo masterEntity = metadataEngine.TryGetObject<IPersistentEntityInfo>(masterEntityName);
            if (masterEntity != null)
            {
                List<IPersistentEntityInfo> detailEnityInfos = new List<IPersistentEntityInfo>();
                if (detailEnityNames != null && detailEnityNames.Length > 0)
                {
                    foreach (string detailEnityName in detailEnityNames)
                    {
                        IPersistentEntityInfo detailEnity = metadataEngine.TryGetObject<IPersistentEntityInfo>(detailEnityName);
                        if (detailEnity != null)
                        {
                            detailEnityInfos.Add(detailEnity);
                        }
                    }
                }
                InsertMasterEntityDiagram(masterEntity, detailEnityInfos);
            }
        }

        /// <summary>
        /// 插入一个主实体和它的明细实体节点到图中
        /// </summary>
        /// <param name="masterEntity">主实体</param>
        /// <param name="detailEnities">明细实体列表</param>
        public void InsertMasterEntityDiagram(IPersistentEntityInfo masterEntity, IList<IPersistentEntityInfo> detailEnities = null)
        {
            // The EntityObject is built even when a shape for the master already exists; it is
            // inserted only when FindShapeByName finds none.
            EntityObject metadata = new EntityObject(masterEntity.FullName);
            MetadataDiagramUtils.MetadataToElement(metadata, masterEntity, diagram.Style);
            Shape masterShape = diagram.FindShapeByName(masterEntity.FullName);
            if (masterShape == null)
            {
                masterShape = diagram.InsertMetaDataShape(metadata);
                masterShape.AutoSize();
            }

            if (detailEnities != null && detailEnities.Count > 0)
            {
                // Only the master's relations whose destination is in the detail list are drawn;
                // relations to other entities are left out.
                List<IRelationInfo> relations = new List<IRelationInfo>();
                ILinkPropertyInfo linkInfo;
                foreach (IPropertyInfo item in masterEntity.Properties)
                {
                    linkInfo = item as ILinkPropertyInfo;
                    if (linkInfo != null && linkInfo.Relation != null)
                    {
                        foreach (var detailEnity in detailEnities)
                        {
                            if (linkInfo.Relation.DestinationEntityName.Equals(detailEnity.FullName))
                            {
                                relations.Add(linkInfo.Relation);
                            }
                        }
                    }
                }
                MetadataDiagramUtils.InsertRelationShape(diagram, masterShape, null, relations);

                // detailEnities is the caller's list and is modified: each call removes its master
                // before recursing, so an entity already expanded is not expanded again and a
                // cycle such as A to B to A ends.
                detailEnities.Remove(masterEntity);
                foreach (var relation in relations)
                {
                    //主明细表的明细表还会有明细表，这样递归到主表依次加载
                    if ((detailEnities.Count > 0 && detailEnities.Contains(relation.DestinationEntity)))
                    {
                        // Example: master Invoice with details [Item, Tax], where Invoice links to
                        // Item and Item links to Tax. The Invoice-Item line is drawn, then Item is
                        // expanded: the Item-Tax line is drawn and Item is removed. Tax is then
                        // expanded with [Tax] and removed, leaving the list empty.
                        InsertMasterEntityDiagram(relation.DestinationEntity, detailEnities);
                    }
                }
            }
        }
        /// <summary>
        /// 在图中建立一个实体及实体的关系
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="createAssociation"></param>
        /// <param name="createGeneralization"></param>
        public void InsertEnityDiagram(IPersistentEntityInfo entity, bool createAssociation = true, bool createGeneralization = false)
        {
            if (entity == null)
            {
                return;
            }
            // An entity already drawn keeps its shape; only relation and inheritance lines are
            // added to it.
            Shape shape = diagram.FindShapeByName(entity.FullName);
            if (shape == null)
            {
                EntityObject metadata = new EntityObject(entity.FullName);
                MetadataDiagramUtils.MetadataToElement(metadata, entity, diagram.Style);
                shape = diagram.InsertMetaDataShape(metadata);
                shape.AutoSize();
            }
            if (createAssociation)
            {
                // Every relation of the entity is drawn, unlike the master-detail insert, which
                // keeps only relations to the listed details.
                List<IRelationInfo> relations = entity.Properties.OfType<ILinkPropertyInfo>().Where(l => l.Relation != null).Select(l => l.Relation).ToList();
                if (relations.Count > 0)
                {
                    MetadataDiagramUtils.InsertRelationShape(diagram, shape, null, relations);
                }
            }
            // An inheritance line is drawn only when requested and when the entity has a parent.
            if (createGeneralization && entity.ParentEntity != null)
            {
                MetadataDiagramUtils.createGeneralizationLine(diagram, shape, entity);
            }
        }

        /// <summary>
        /// 在图中建立一个实体及实体的关系
        /// </summary>
        /// <param name="entityName"></param>
        /// <param name="createAssociation">创建关连</param>
        /// <param name="createGeneralization">创建继承</param>
        public void InsertEnityDiagram(string entityName, bool createAssociation = true, bool createGeneralization = false)
        {
            // A name the engine cannot resolve gives null, which the overload above ignores.
            InsertEnityDiagram(metadataEngine.TryGetObject<IPersistentEntityInfo>(entityName), createAssociation, createGeneralization);
        }
        #endregion

        #region 组件设计器生成的代码

        private IContainer components;
        private ToolStrip toolStrip1;
        private Panel panel1;
        private Panel panel3;
        private DiagramNavigator diagramNavigator1;
        private Splitter splitter1;
        private Panel panel4;
        private MetadataNavigator metadataNav;
        private Splitter splitter2;
        private Panel panel2;
        private Canvas canvas1;
        private ToolStripSeparator toolSepRedo;
        private ToolStripLabel toolZoomValue;
        private ToolStripButton toolZoomOut;
        private ToolStripButton toolZoomIn;
        private ToolStripButton toolAutoZoom;
        private ZoomingToolStrip toolZoom;

        /// <summary>
        /// Only the components container is disposed here; event detaching happens in the Disposed
        /// handler, and the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar on top, a left panel with the metadata tree over the
        /// diagram navigator, a vertical splitter, and the canvas filling the rest. The fixed
        /// sample tree nodes built here are what metadataNav holds before InitTree runs.
        /// canvas1.AllowDrop must stay true for the DragEnter and DragDrop handlers wired here to
        /// fire. The zoom controls are created here but placed on the toolbar by Init, and
        /// toolZoomValue has AutoSize off, so its 36-pixel width stays fixed as the percentage text
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("实体1");
            TreeNode treeNode2 = new TreeNode("实体2");
            TreeNode treeNode3 = new TreeNode("实体", new TreeNode[] { treeNode1, treeNode2 });
            TreeNode treeNode4 = new TreeNode("关系1");
            TreeNode treeNode5 = new TreeNode("关系", new TreeNode[] { treeNode4 });
            TreeNode treeNode6 = new TreeNode("元数据对象", new TreeNode[] { treeNode3, treeNode5 });
            TreeNode treeNode7 = new TreeNode("项目1");
            TreeNode treeNode8 = new TreeNode("项目2");
            TreeNode treeNode9 = new TreeNode("引用元数据", new TreeNode[] { treeNode7, treeNode8 });
            this.toolStrip1 = new ToolStrip();
            this.panel1 = new Panel();
            this.splitter1 = new Splitter();
            this.panel4 = new Panel();
            this.metadataNav = new MetadataNavigator();
            this.panel3 = new Panel();
            this.diagramNavigator1 = new DiagramNavigator();
            this.splitter2 = new Splitter();
            this.panel2 = new Panel();
            this.canvas1 = new Canvas();
            this.toolSepRedo = new ToolStripSeparator();
            this.toolZoomValue = new ToolStripLabel();
            this.toolZoomOut = new ToolStripButton();
            this.toolZoomIn = new ToolStripButton();
            this.toolAutoZoom = new ToolStripButton();
            this.toolZoom = new ZoomingToolStrip();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(759, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 384);
            this.panel1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = SystemColors.GradientActiveCaption;
            this.splitter1.BorderStyle = BorderStyle.Fixed3D;
            this.splitter1.Dock = DockStyle.Bottom;
            this.splitter1.Location = new Point(0, 269);
            this.splitter1.MinExtra = 200;
            this.splitter1.MinSize = 200;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(200, 6);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.metadataNav);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(200, 275);
            this.panel4.TabIndex = 3;
            // 
            // metadataNav
            // 
            this.metadataNav.Dock = DockStyle.Fill;
            this.metadataNav.ImageKey = "FolderClose";
            this.metadataNav.Location = new Point(0, 0);
            this.metadataNav.Name = "metadataNav";
            treeNode1.Name = "节点3";
            treeNode1.Text = "实体1";
            treeNode2.Name = "节点4";
            treeNode2.Text = "实体2";
            treeNode3.Name = "节点1";
            treeNode3.Text = "实体";
            treeNode4.Name = "节点7";
            treeNode4.Text = "关系1";
            treeNode5.Name = "节点6";
            treeNode5.Text = "关系";
            treeNode6.Name = "节点0";
            treeNode6.Text = "元数据对象";
            treeNode7.Name = "节点11";
            treeNode7.Text = "项目1";
            treeNode8.Name = "节点12";
            treeNode8.Text = "项目2";
            treeNode9.Name = "节点10";
            treeNode9.Text = "引用元数据";
            this.metadataNav.Nodes.AddRange(new TreeNode[] { treeNode6, treeNode9 });
            this.metadataNav.SelectedImageKey = "FolderOpen";
            this.metadataNav.Size = new Size(200, 275);
            this.metadataNav.TabIndex = 0;
            this.metadataNav.ItemDrag += new ItemDragEventHandler(this.treeView1_ItemDrag);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.diagramNavigator1);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 275);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(200, 109);
            this.panel3.TabIndex = 1;
            // 
            // diagramNavigator1
            // 
            this.diagramNavigator1.BackColor = SystemColors.Window;
            this.diagramNavigator1.Dock = DockStyle.Fill;
            this.diagramNavigator1.DocumentVisualizer = null;
            this.diagramNavigator1.Location = new Point(0, 0);
            this.diagramNavigator1.Name = "diagramNavigator1";
            this.diagramNavigator1.Size = new Size(200, 109);
            this.diagramNavigator1.TabIndex = 1;
            this.diagramNavigator1.Text = "diagramNavigator1";
            // 
            // splitter2
            // 
            this.splitter2.BackColor = SystemColors.GradientInactiveCaption;
            this.splitter2.Location = new Point(200, 25);
            this.splitter2.MinExtra = 100;
            this.splitter2.MinSize = 100;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new Size(6, 384);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.canvas1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(206, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(553, 384);
            this.panel2.TabIndex = 3;
            // 
            // canvas1
            // 
            this.canvas1.AllowDrop = true;
            this.canvas1.AutoScroll = true;
            this.canvas1.AutoScrollMargin = new Size(15, 15);
            this.canvas1.BorderStyle = BorderStyle.Fixed3D;
            this.canvas1.Dock = DockStyle.Fill;
            this.canvas1.Document = null;
            this.canvas1.Location = new Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Offset = new Point(0, 0);
            this.canvas1.Size = new Size(553, 384);
            this.canvas1.TabIndex = 1;
            this.canvas1.Zoom = 1F;
            this.canvas1.DragDrop += new DragEventHandler(this.canvas1_DragDrop);
            this.canvas1.DragEnter += new DragEventHandler(this.canvas1_DragEnter);
            // 
            // toolSepRedo
            // 
            this.toolSepRedo.Name = "toolSepRedo";
            this.toolSepRedo.Size = new Size(6, 25);
            // 
            // toolZoomValue
            // 
            this.toolZoomValue.AutoSize = false;
            this.toolZoomValue.Name = "toolZoomValue";
            this.toolZoomValue.Size = new Size(36, 22);
            this.toolZoomValue.Text = "100%";
            this.toolZoomValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolZoomOut
            // 
            this.toolZoomOut.Image = DiagramEditor.Resources.ZoomOut;
            this.toolZoomOut.ImageTransparentColor = Color.Magenta;
            this.toolZoomOut.Name = "toolZoomOut";
            this.toolZoomOut.Size = new Size(23, 22);
            this.toolZoomOut.Text = null;
            this.toolZoomOut.ToolTipText = "放大";
            this.toolZoomOut.Click += new EventHandler(this.toolZoomOut_Click);
            // 
            // toolZoomIn
            // 
            this.toolZoomIn.Image = DiagramEditor.Resources.ZoomIn;
            this.toolZoomIn.ImageTransparentColor = Color.Magenta;
            this.toolZoomIn.Name = "toolZoomIn";
            this.toolZoomIn.Size = new Size(23, 22);
            this.toolZoomIn.Text = null;
            this.toolZoomIn.ToolTipText = "缩小";
            this.toolZoomIn.Click += new EventHandler(this.toolZoomIn_Click);
            // 
            // toolAutoZoom
            // 
            this.toolAutoZoom.Image = DiagramEditor.Resources.AutoZoom;
            this.toolAutoZoom.ImageTransparentColor = Color.Magenta;
            this.toolAutoZoom.Name = "toolAutoZoom";
            this.toolAutoZoom.Size = new Size(23, 22);
            this.toolAutoZoom.Text = "适合屏幕";
            this.toolAutoZoom.ToolTipText = "适合屏幕";
            this.toolAutoZoom.Click += new EventHandler(this.toolAutoZoom_Click);
            // 
            // toolZoom
            // 
            this.toolZoom.Name = "toolZoom";
            this.toolZoom.Size = new Size(100, 22);
            this.toolZoom.ZoomValueChanged += new EventHandler(this.toolZoom_ZoomValueChanged);
            // 
            // MetaDataDiagramCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MetaDataDiagramCtrl";
            this.Size = new Size(759, 409);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
