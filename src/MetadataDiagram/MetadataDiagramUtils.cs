/*
 * Builds and edits entity diagrams from runtime metadata. It turns persistent entity definitions
 * into shapes listing their properties, methods and events, and draws generalization, association
 * and composition lines from the entities' parent names and link relations. Adding an entity goes
 * through a selection dialog, MetadataToElement and Diagram.InsertMetaDataShape. Linking two
 * shapes gathers the relations between them and lets the user confirm them in a dialog when
 * needed; InsertRelationShape then creates any missing end shapes and lines, each filled by
 * LinkPropertyToLine. Metadata lookups, current-culture aliases and dirty tracking all go through
 * the static Context, which must be set before these helpers run.
 */
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Connections;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram
{
    public static class MetadataDiagramUtils
    {
        #region 属性

        /// <summary>
        /// Shared by every helper here; it stays null until assigned through Context, so a call
        /// made before that fails on its first context access.
        /// </summary>
        private static StudioContext context;

        /// <summary>
        /// 获取或设置上下文。
        /// </summary>
        public static StudioContext Context
        {
            get { return context; }
            set { context = value; }
        }
        #endregion

        #region 元数据添加

        /// <summary>
        /// Asks the user for one persistent entity. On OK, it loads the entity's metadata, fills a
        /// new EntityObject, inserts it as a shape, sizes it to its content and only then moves it
        /// to location. Cancel changes nothing.
        /// </summary>
        internal static void AddEnityShape(Diagram grm, Point location)
        {
            MetadataSelectDialog dlg = new MetadataSelectDialog(context.Engine, false, false);
            dlg.MetadataType = new RootObjectType[] { RootObjectType.PersistentEntity };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string entityId = dlg.Result;

                IPersistentEntityInfo EntityMetaObject = (IPersistentEntityInfo)context.Engine.TryGetObject(entityId);
                EntityObject item = new EntityObject(EntityMetaObject.Name);
                MetadataToElement(item, EntityMetaObject, grm.Style);

                Shape Shape = grm.InsertMetaDataShape(item);
                Shape.AutoSize();
                Shape.Location = location;
            }
        }

        /// <summary>
        /// Links two entity shapes. A parent-child pair gets only a generalization line drawn from
        /// child to parent. Otherwise the relations between the two entities are gathered and
        /// passed to createConnectionLine with secondShape fixed.
        /// </summary>
        internal static void CreateEnityConnection(Diagram grm, Shape firstShape, Shape secondShape)
        {
            // A non-entity shape on either end stops here with a message box.
            if (firstShape.MetaData.MetaDataType != ElementType.Entity || secondShape.MetaData.MetaDataType != ElementType.Entity)
            {
                MessageBox.Show("无法在两个对象之间建立关系。");
                return;
            }

            IPersistentEntityInfo metaObject = context.Engine.GetObject<IPersistentEntityInfo>(firstShape.MetaData.FullName);
            IPersistentEntityInfo otherEntity = context.Engine.GetObject<IPersistentEntityInfo>(secondShape.MetaData.FullName);
            // Both directions are checked, so the line starts at the child whichever shape was
            // picked first.
            if (metaObject.ParentEntityName.Equals(otherEntity.FullName))
            {
                grm.AddConnetion(firstShape, secondShape, RelationshipType.Generalization);
                return;
            }
            else if (otherEntity.ParentEntityName.Equals(metaObject.FullName))
            {
                grm.AddConnetion(secondShape, firstShape, RelationshipType.Generalization);
                return;
            }
            else
            {
                // Collects every link relation joining the two entities, in either direction, as
                // declared on the first entity's properties.
                List<IRelationInfo> relations = new List<IRelationInfo>();
                foreach (IPropertyInfo p in metaObject.Properties)
                {
                    ILinkPropertyInfo linkproperty = p as ILinkPropertyInfo;
                    if (linkproperty != null && linkproperty.Relation != null)
                    {
                        if ((linkproperty.Relation.DestinationEntityName.Equals(otherEntity.FullName)
                            && linkproperty.Relation.SourceEntityName.Equals(metaObject.FullName))
                            || (otherEntity.FullName.Equals(linkproperty.Relation.SourceEntityName) && linkproperty.Relation.DestinationEntityName.Equals(metaObject.FullName)))
                        {
                            relations.Add(linkproperty.Relation);
                        }
                    }
                }
                // The second entity may declare the same relations or others the first lacks;
                // entries already in the list are skipped, so each relation is drawn once.
                foreach (IPropertyInfo p in otherEntity.Properties)
                {
                    ILinkPropertyInfo linkproperty = p as ILinkPropertyInfo;
                    if (linkproperty != null && linkproperty.Relation != null)
                    {
                        if ((linkproperty.Relation.DestinationEntityName.Equals(metaObject.FullName)
                            && linkproperty.Relation.SourceEntityName.Equals(otherEntity.FullName))
                            || (metaObject.FullName.Equals(linkproperty.Relation.SourceEntityName) && linkproperty.Relation.DestinationEntityName.Equals(otherEntity.FullName)))
                        {
                            if(!relations.Contains(linkproperty.Relation))
                            {
                                relations.Add(linkproperty.Relation);
                            }
                        }
                    }
                }

                // Passed by ref because createConnectionLine can take a changed value back from
                // its dialog. Starting false means an empty list shows the no-relation message.
                bool iscreateGeneralization = false;
                createConnectionLine(grm, firstShape, relations, ref iscreateGeneralization, secondShape);
            }


        }

        /// <summary>
        /// Decides which relations become lines from firstShape. With secondShape null, each
        /// relation's far end is found or created in InsertRelationShape. The user's choice can
        /// replace relations, and iscreateGeneralization carries the dialog's generalization choice
        /// back to the caller.
        /// </summary>
        internal static void createConnectionLine(Diagram grm, Shape firstShape, List<IRelationInfo> relations, ref bool iscreateGeneralization, Shape secondShape = null)
        {
            // Nothing to draw. The warning appears only when the caller isn't also drawing a
            // generalization line; in that case the method returns quietly.
            if(relations.Count == 0)
            {
                if(!iscreateGeneralization)
                {
                    MessageBox.Show("没有关联属性，不能生成关系图！");
                }
                return;
            }

            List<string> cLines = new List<string>();
            List<IRelationInfo> unselectRelations = new List<IRelationInfo>();
            // Existing line names equal relation FullNames, as set in LinkPropertyToLine, so
            // cLines tells the dialog which relations are already drawn.
            foreach (ConnectionLine link in firstShape.ConnetionLines)
            {
                cLines.Add(link.Relationship.Name);
            }
            // The dialog is skipped only when a second shape is known, there is exactly one
            // relation and it has no line yet; that relation is drawn at once. If the single
            // relation already has a line, the dialog opens so it can be kept or removed.
            if (secondShape == null || relations.Count != 1 || cLines.Contains(relations[0].FullName))
            {
                //执行这一步，确认创建哪些连线
                IPersistentEntityInfo metaObject = Context.Engine.TryGetObject<IPersistentEntityInfo>(firstShape.MetaData.FullName);
                dlgShowRelation dlg = new dlgShowRelation(metaObject, relations, cLines);
                dlg.IsCreateGeneralization = iscreateGeneralization;
                // Cancel leaves the diagram and iscreateGeneralization untouched.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                relations = dlg.SelectLinks;
                unselectRelations = dlg.UnSelectLinks;
                iscreateGeneralization = dlg.IsCreateGeneralization;
            }

            if (relations.Count > 0)
            {
                //执行这一步生成关系
                InsertRelationShape(grm, firstShape, secondShape, relations);
            }
            // Relations cleared in the dialog lose their existing line. When the dialog was
            // skipped this list is empty.
            foreach (IRelationInfo link in unselectRelations)
            {
                // A null result skips the diagram removal.
                ConnectionLine cLink = firstShape.RemoveLine(link.FullName);
                if (cLink != null)
                {
                    grm.RemoveRelationship(cLink.Relationship, false);
                }
            }

        }

        /// <summary>
        /// Draws one line per relation from firstShape. The far end is secondShape when given.
        /// Otherwise it is looked up by entity name in the diagram. If it is absent, a new shape is
        /// created and laid out in a row below firstShape, alternating left and right of its
        /// center.
        /// </summary>
        internal static void InsertRelationShape(Diagram grm, Shape firstShape, Shape secondShape, List<IRelationInfo> relations)
        {
            // Row anchor: the horizontal center of firstShape, 100 px below its bottom. Example:
            // X=200, Width=100, Y=50, Height=80 gives (250, 230).
            Point origin = new Point(firstShape.X + firstShape.Width / 2, firstShape.Y + firstShape.Height + 100);
            int XMaxLeft = origin.X;
            int XMaxRight = origin.X;
            int Xpadding = 20;

            // Counts only newly created shapes; an odd count tries the left side, an even count
            // goes right.
            int RelationShapeCount = 0;

            // Caches shapes by entity full name, so several relations to one entity reuse one
            // shape rather than searching or creating again. firstShape is seeded so a
            // self-reference resolves to it.
            Dictionary<string, Shape> dics = new Dictionary<string, Shape>();
            dics.Add(firstShape.MetaData.FullName, firstShape);
            foreach (var link in relations)
            {
                Shape secondShape1 = secondShape;
                string otherEntityName = secondShape == null ? string.Empty : secondShape.MetaData.FullName;
                // True when firstShape's entity is the relation's source. This chooses which end
                // is the other entity and the line direction below.
                bool isAsso = firstShape.MetaData.FullName.Equals(link.SourceEntityName);
                if (secondShape1 == null)
                {
                    if (isAsso)
                    {
                        otherEntityName = link.DestinationEntityName;
                    }
                    else
                    {
                        otherEntityName = link.SourceEntityName;
                    }

                    if (dics.ContainsKey(otherEntityName))
                    {
                        //从字典中读取
                        secondShape1 = dics[otherEntityName];
                    }
                    else
                    {
                        //从图中读取
                        secondShape1 = grm.FindShapeByName(otherEntityName);
                        // A null lookup result is cached too and is overwritten once a shape is
                        // created below.
                        dics.Add(otherEntityName, secondShape1);
                    }
                }



                if (secondShape1 == null)
                {
                    RelationShapeCount++;
                    //如果secondShape为null，则创建一个新的。此新的在firstShape的左右各创建一个
                    IPersistentEntityInfo otherEntity = null;
                    if (isAsso)
                    {
                        otherEntity = link.DestinationEntity;
                    }
                    else
                    {
                        otherEntity = link.SourceEntity;
                    }
                    if (otherEntity != null)
                    {
                        EntityObject item1 = new EntityObject(otherEntity.Name);
                        MetadataToElement(item1, otherEntity, grm.Style);

                        secondShape1 = grm.InsertMetaDataShape(item1);
                        secondShape1.AutoSize();
                        dics[otherEntityName] = secondShape1;

                        // The left slot is used only while the left edge stays positive.
                        // Continuing the anchor example with new widths 120, 80 and 150: the first
                        // goes left at 250-120-20=110; the second goes right at 250, moving
                        // XMaxRight to 350; the third would need 110-150-20=-60, so it goes right
                        // at 350, and every later shape also goes right.
                        if (XMaxLeft > 0)
                        {
                            if (RelationShapeCount % 2 == 1)
                            {
                                XMaxLeft = XMaxLeft - secondShape1.Width - Xpadding;
                            }
                        }
                        if (XMaxLeft > 0)
                        {
                            if (RelationShapeCount % 2 == 1)
                            {
                                secondShape1.Location = new Point(XMaxLeft, origin.Y);
                            }
                            else
                            {
                                //向左延伸可能会小于0
                                secondShape1.Location = new Point(XMaxRight, origin.Y);
                                XMaxRight = XMaxRight + secondShape1.Width + Xpadding;
                            }
                        }
                        else
                        {
                            secondShape1.Location = new Point(XMaxRight, origin.Y);
                            XMaxRight = XMaxRight + secondShape1.Width + Xpadding;
                        }
                    }
                }


                // The line always runs from the relation's source shape to its destination shape.
                // Composed relations become composition lines and all others many-to-one, with the
                // relation FullName passed along.
                ConnectionLine cline = null;
                if (isAsso)
                {
                    cline = grm.AddConnetion(firstShape, secondShape1, link.IsCompose ? RelationshipType.Composition : RelationshipType.ManyToOne, link.FullName);
                }
                else
                {
                    cline = grm.AddConnetion(secondShape1, firstShape, link.IsCompose ? RelationshipType.Composition : RelationshipType.ManyToOne, link.FullName);
                }
                // When a line comes back, its relationship gets the relation's roles, direction
                // and multiplicities, using the style from GetStyle(null) rather than grm.Style.
                if (cline != null)
                {
                    LinkPropertyToLine(link, cline.Relationship as AssociationRelationship, grm.GetStyle(null));
                }
            }
        }


        /// <summary>
        /// 创建继承关系线
        /// </summary>
        /// <param name="grm"></param>
        /// <param name="firstShape"></param>
        /// <param name="firstEntity"></param>
        internal static void createGeneralizationLine(Diagram grm, Shape firstShape, IPersistentEntityInfo firstEntity)
        {
            // Uses the parent entity's shape if the diagram has one, otherwise creates and places
            // it, then draws a generalization line from child to parent.
            Shape parent = grm.FindShapeByName(firstEntity.ParentEntityName);
            if (parent == null)
            {
                EntityObject item1 = new EntityObject(firstEntity.ParentEntityName);
                MetadataToElement(item1, firstEntity.ParentEntity, grm.Style);

                parent = grm.InsertMetaDataShape(item1);
                parent.AutoSize();
                // A new parent goes 50 px above the child, left-aligned with it. If its top would
                // be negative, it is placed at the top instead, 50 px right of the child. Example:
                // child Y=30, parent height 60 gives y=-80, so the parent lands at (child X +
                // child width + 50, 0).
                int y = firstShape.Y - 50 - parent.Height;
                int x = firstShape.X;
                if (y < 0)
                {
                    y = 0;
                    x = firstShape.X + firstShape.Width + 50;
                }
                parent.Location = new Point(x, y);

            }
            grm.AddConnetion(firstShape, parent, RelationshipType.Generalization);
        }
        #endregion

        #region 元数据操作
        /// <summary>
        /// Removes the link property from its owning persistent entity. Only a successful removal
        /// marks the entity as updated in the context's dirty list; a property not in the list, or
        /// not owned by a persistent entity, changes nothing.
        /// </summary>
        internal static void DeleteLinkProperty(ILinkPropertyInfo linkProperty)
        {
            IPersistentEntityInfo entity = linkProperty.Entity as IPersistentEntityInfo;
            if (entity != null && entity.Properties.Remove(linkProperty))
            {
                context.DirtyObjects.Add(entity, null, DirtyState.Update);
            }
        }
        #endregion

        #region 内部工具方法
        /// <summary>
        /// Rebuilds element's member lists from scratch; a null element or entity returns with no
        /// change. Each show-parent style setting defaults to true when unset, which selects
        /// inherited plus own members instead of the entity's own only.
        /// </summary>
        internal static void MetadataToElement(MetadataObject element, IPersistentEntityInfo entity, DiagramStyle style)
        {
            if (element == null || entity == null)
            {
                return;
            }
            // Clearing first stops repeated calls on the same element from duplicating members,
            // and the three groups exist before any member is filed into them.
            element.ClearMember();
            element.AddGroup(ObjectMemberType.EntyityProperty);
            element.AddGroup(ObjectMemberType.EntyityMethod);
            element.AddGroup(ObjectMemberType.EntyityEvent);

            element.Namespace = entity.Namespace;
            element.Name = entity.Name;
            element.AliasName = entity.Alias.GetValue(context.CurrentCulture);
            if (entity.IsAbstracted)
            {
                (element as EntityObject).Modifier = EntityModifier.Abstract;
            }
            bool isShowParentProperty = style.GetStyleParas(DiagramEditor.StyleParas.ShowParentProperty) == null ? true : Convert.ToBoolean(style.GetStyleParas(DiagramEditor.StyleParas.ShowParentProperty));
            bool isShowParentMethod = style.GetStyleParas(DiagramEditor.StyleParas.ShowParentMethod) == null ? true : Convert.ToBoolean(style.GetStyleParas(DiagramEditor.StyleParas.ShowParentMethod));
            bool isShowParentEvent = style.GetStyleParas(DiagramEditor.StyleParas.ShowParentEvent) == null ? true : Convert.ToBoolean(style.GetStyleParas(DiagramEditor.StyleParas.ShowParentEvent));

            IPropertyInfo[] Props = isShowParentProperty ? entity.GetAllProperties() : entity.Properties.ToArray();
            IOperationInfo[] Operations = isShowParentMethod ? entity.GetAllOperations() : entity.Operations.ToArray();
            IEventInfo[] Events = isShowParentEvent ? entity.GetAllEvents() : entity.Events.ToArray();


            foreach (var p in Props)
            {
                // Key properties use the icon key "key"; others use the runtime type name of their
                // metadata object.
                element.AddMember(ObjectMemberType.EntyityProperty, new ObjectMember()
                {
                    AliasName = p.Alias.GetValue(context.CurrentCulture),
                    Name = string.Format("{0}", p.Name),
                    IconKey = p.IsKey ? "key" : p.GetType().Name,
                    ReturnType = p.DataType.ToShortName()
                });
            }
            foreach (var p in Operations)
            {
                // The return type reads void when absent. Otherwise it is the short type name,
                // with [] for collections, so a collection of A.B.Order gives Order[].
                element.AddMember(ObjectMemberType.EntyityMethod, new ObjectMember()
                {
                    AliasName = p.Alias.GetValue(context.CurrentCulture),
                    Name = string.Format("{0}", p.Name),
                    ArgStr = ArgsToString(p.Arguments),
                    ReturnType = string.Format("{0}{1}", p.ReturnType == null ? "void" : p.ReturnType.ToShortName(), p.ReturnType == null ? string.Empty : (p.ReturnType.IsCollection ? "[]" : string.Empty))
                });
            }
            foreach (var p in Events)
            {
                // Event arguments are folded into Name, e.g. Changed(String  key). ArgStr is left
                // unset, and the trigger type fills ReturnType.
                element.AddMember(ObjectMemberType.EntyityEvent, new ObjectMember()
                {
                    AliasName = p.Alias.GetValue(context.CurrentCulture),
                    Name = string.Format("{0}({1})", p.Name, ArgsToString(p.Arguments)),

                    ReturnType = p.TriggerType.ToString()
                });
            }
        }

        /// <summary>
        /// Copies a relation onto a drawn association. The relation is kept in Tag, and its
        /// FullName becomes the line name that the name lookups in createConnectionLine depend on.
        /// The source property's display name becomes the start role.
        /// </summary>
        internal static void LinkPropertyToLine(IRelationInfo link, AssociationRelationship relationship, DiagramStyle style)
        {
            relationship.Tag = link;
            relationship.Name = link.FullName;
            relationship.StartRole = GetDisplayName(link.SourceProperty.Name, link.SourceProperty.Alias, style.NameDisplay);
            if (link.IsBidirectional)
            {
                relationship.Direction = Core.Direction.Bidirectional;
            }
            else
            {
                relationship.Direction = Core.Direction.Unidirectional;
            }
            // Other relation types leave both multiplicities as they were.
            switch (link.RelationType)
            {
                case RelationType.ManyToOne:
                    relationship.StartMultiplicity = "*";
                    relationship.EndMultiplicity = "1";
                    break;
                case RelationType.OneToMany:
                    relationship.StartMultiplicity = "1";
                    relationship.EndMultiplicity = "*";
                    break;
                case RelationType.OneToOne:
                    relationship.StartMultiplicity = "1";
                    relationship.EndMultiplicity = "1";
                    break;
            }
            // Without a destination property the end role is not set.
            if (link.DestinationProperty != null)
            {
                relationship.EndRole = GetDisplayName(link.DestinationPropertyName, link.DestinationProperty.Alias, style.NameDisplay);
            }

        }


        /// <summary>
        /// Writes each argument as type, optional [], two spaces, then name, joined by bare commas.
        /// Example: a String collection ids and an Int32 count give String[]  ids,Int32  count.
        /// </summary>
        private static string ArgsToString(IList<IArgumentInfo> args)
        {
            List<string> argStrs = new List<string>();
            foreach (IArgumentInfo arg in args)
            {
                argStrs.Add(string.Format("{0}{2}  {1}", arg.DataType.ToShortName(), arg.Name, arg.DataType.IsCollection ? "[]" : ""));
            }
            return string.Join(",", argStrs);
        }

        /// <summary>
        /// Takes the text after the last dot of FullTypeName, so A.B.Order gives Order. A name with
        /// no dot is returned whole, since LastIndexOf gives -1. A blank FullTypeName falls back to
        /// the DataType's own ToString.
        /// </summary>
        internal static string ToShortName(this DataType dataType)
        {
            if (string.IsNullOrWhiteSpace(dataType.FullTypeName))
            {
                return dataType.ToString();
            }
            return dataType.FullTypeName.Substring(dataType.FullTypeName.LastIndexOf(".") + 1);

        }
        /// <summary>
        /// Code mode always returns the raw name. Other modes need a non-blank alias in the current
        /// culture, or the name is used. Alias returns the alias, NameAndAlias gives e.g.
        /// OrderId(Order No), and any other mode keeps the name.
        /// </summary>
        internal static string GetDisplayName(string name, IMultilingualField Alias, NameDisplayMode displayMode)
        {
            string shortname = name;
            if (displayMode != NameDisplayMode.Code)
            {
                string alias = Alias.GetValue(context.CurrentCulture);
                if (!string.IsNullOrWhiteSpace(alias))
                {
                    switch (displayMode)
                    {
                        case NameDisplayMode.Alias:
                            shortname = alias;
                            break;
                        case NameDisplayMode.NameAndAlias:
                            shortname = string.Format("{0}({1})", name, alias);
                            break;
                    }
                }
            }
            return shortname;
        }
        #endregion

        #region Control
        /// <summary>
        /// Locks a control tree recursively. Text boxes become read-only rather than disabled, and
        /// labels are untouched. Other controls are disabled only when they have no children, so
        /// containers stay enabled and the recursion handles their children.
        /// </summary>
        internal static void SetControlReadOnly(Control control)
        {
            if (control is TextBoxBase)
                (control as TextBoxBase).ReadOnly = true;
            else if (!(control is Label) && control.Controls.Count == 0)
                control.Enabled = false;

            foreach (Control ctl in control.Controls)
                SetControlReadOnly(ctl);
        }
        #endregion




    }
}
