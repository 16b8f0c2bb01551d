/*
 * Provides a base editor control for the link properties of a persistent entity, plus a filter for
 * choosing the entity at the other end of a link. InitTargetEdit sets up a metadata picker. When
 * the link is overridden and the opposite entity of the parent's link can be found, the picker
 * offers only entities derived from that entity. TargetEntityChanged handles a new choice: it
 * retypes the link and points the relation at the new entity. For bidirectional relations it also
 * moves the matching property from the old opposite entity to the new one. Every change is
 * recorded in Context.DirtyObjects against EditingEntity, which these methods read throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// Its protected helpers work on EditingEntity and on the picker and link property passed in by
    /// the caller, and keep no other state.
    /// </summary>
    public class LinkPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// The entity whose link property is being edited; the retargeted opposite property and
        /// every dirty record refer to it.
        /// </summary>
        public IPersistentEntityInfo EditingEntity
        {
            get;
            set;
        }
        /// <summary>
        /// 使当前实体被标记为脏
        /// </summary>
        protected void FireEntityDirty()
        {
            // With no entity there is nothing to mark, so it returns quietly.
            if (EditingEntity == null)
            {
                return;
            }
            // Any exception from either write is swallowed and not shown to the user.
            try
            {
                // SysVersion is first altered by a trailing space and then restored, so its value
                // ends unchanged and only the assignments have an effect; a null version goes to "
                // " and back to null.
                string originalSysVersion = EditingEntity.SysVersion;
                EditingEntity.SysVersion = (originalSysVersion == null ? " " : originalSysVersion + " ");
                EditingEntity.SysVersion = originalSysVersion;
            }
            catch (Exception)
            {
            }
        }

        #region 目标实体方法
        /// <summary>
        /// 初始化目标实体
        /// </summary>
        protected void InitTargetEdit(MetadataSelectEditor mseTargetEntity, bool isOverride, string linkPropertyName, bool useAssemblyTargetEntity)
        {
            // The picker is editable only when the control is editable and the link is overridden;
            // otherwise it stays read-only and nothing more is set up.
            mseTargetEntity.SetReadOnly(IsReadOnly() || !isOverride);
            if (isOverride)
            {
                mseTargetEntity.MetadataType = new RootObjectType[]{RootObjectType.OBJECT_ENTITY};
                IPersistentEntityInfo oppositeEntity = null;
                try
                {
                    // The parent entity's link of the same name gives the entity on the other
                    // side, and candidates are later limited to entities derived from it.
                    oppositeEntity = LinkPropertyUtils.GetOppositeEntity(EditingEntity.ParentEntity, linkPropertyName);
                }
                catch (Exception ex)
                {
                    // On failure the error is shown and oppositeEntity stays null, so the filter
                    // below accepts every entity that passes its other checks.
                    UIUtils.ShowError(string.Format("获取连接属性[{0}]对端实体的父实体时发生异常,异常如下:\n{1}", linkPropertyName, ex.Message));
                }

                // useAssemblyTargetEntity decides whether entities from referenced engines or
                // assemblies can be chosen.
                mseTargetEntity.Filter = new SubEntitySelectFilter()
                {
                    AcceptRefAssemblyMetadata = useAssemblyTargetEntity,
                    ParentEntity = oppositeEntity,
                };
            }
        }

        protected void TargetEntityChanged(ILinkPropertyInfo linkProperty, string oppositeEntityName, bool isSource)
        {
            // The old target name is read before DataType is overwritten, because it is the only
            // way to find the old opposite entity that ModifyOppositeProperty cleans up.
            string oldOppositeEntityFullName = linkProperty.DataType.FullTypeName;
            IPersistentEntityInfo oldOppositeEntity = null;
            // An empty name means the link had no target yet, so there is no old entity to clean.
            if (!string.IsNullOrEmpty(oldOppositeEntityFullName))
            {
                oldOppositeEntity = Context.Engine.TryGetObject<IPersistentEntityInfo>(oldOppositeEntityFullName);
            }

            //修改关系双方属性的类型
            linkProperty.DataType.FullTypeName = oppositeEntityName;

            IRelationInfo relationInfo = linkProperty.Relation;
            // When this side is the source, the new entity becomes the destination, and the other
            // way round.
            if (isSource)
            {
                relationInfo.DestinationEntityName = oppositeEntityName;
            }
            else
            {
                relationInfo.SourceEntityName = oppositeEntityName;
            }

            if (relationInfo.IsBidirectional)
            {
                IPersistentEntityInfo oppositeEntity = Context.Engine.TryGetObject<IPersistentEntityInfo>(oppositeEntityName);
                // The property to fix on the other entity is the one named for the other end of
                // the relation.
                string oppositePropertyName = isSource ? relationInfo.DestinationPropertyName : relationInfo.SourcePropertyName;
                ModifyOppositeProperty(oldOppositeEntity, oppositeEntity, relationInfo, oppositePropertyName);
                // The opposite entity is recorded as modified because ModifyOppositeProperty may
                // have added, retyped or removed its properties.
                Context.DirtyObjects.Add(EditingEntity, oppositeEntity, DirtyState.Modified);
            }

            //保存修改
            Context.DirtyObjects.Add(EditingEntity, relationInfo, DirtyState.Modified);
        }

        /// <summary>
        /// 对端关系所在实体发生了修改
        /// </summary>
        private void ModifyOppositeProperty(IPersistentEntityInfo oldOppositeEntity, IPersistentEntityInfo oppositeEntity, IRelationInfo relationInfo, string oppositePropertyName)
        {
            //如果没有该属性，就是新建对端实体了
            if (!oppositeEntity.Properties.ContainsKey(oppositePropertyName))
            {
                //尝试寻找父似有关系
                ILinkPropertyInfo linkProperty = LinkPropertyUtils.GetLinkProperty(oppositeEntity, oppositePropertyName);
                // Without an inherited link to copy, the error is shown and the opposite entity
                // gets no property.
                if (linkProperty == null)
                {
                    UIUtils.ShowError(string.Format("错误:对端父实体中没有找到连接属性[{0}]，请确认对端父实体和本端父实体有抽象关系.", oppositePropertyName));
                }
                else
                {
                    // The new property copies the inherited link's name, column, nullability and
                    // texts, but its type is retargeted to EditingEntity and it is bound to this
                    // relation.
                    ILinkPropertyInfo property = new LinkPropertyInfo();
                    property.Name = linkProperty.Name;
                    property.DataType = linkProperty.DataType.Clone();
                    property.DataType.FullTypeName = EditingEntity.FullName;
                    property.IsNullable = linkProperty.IsNullable;
                    property.ColumnName = linkProperty.ColumnName;

                    property.Alias.Assign(linkProperty.Alias);
                    property.Description.Assign(linkProperty.Description);
                    property.ExtData.Assign(linkProperty.ExtData);

                    property.RelationName = relationInfo.FullName;
                    oppositeEntity.Properties.Add(property);
                }
            }
            else
            {
                ILinkPropertyInfo property = (ILinkPropertyInfo)oppositeEntity.Properties[oppositePropertyName];
                //检验这个属性原来的关系是否是当前的关系,通常情况下是
                if (!string.IsNullOrEmpty(property.RelationName) && property.RelationName != relationInfo.FullName)
                {
                    // If the property belonged to another relation, that relation is marked
                    // deleted. When that relation was bidirectional, its property on the far side
                    // is removed and that entity is marked modified. Errors from that removal are
                    // ignored, and others are shown.
                    try
                    {
                        Context.DirtyObjects.Add(EditingEntity, property.Relation, DirtyState.Deleted);
                        if (property.Relation.IsBidirectional)
                        {
                            try
                            {
                                ILinkPropertyInfo oppProperty = property.OppositeProperty;
                                if (oppProperty != null)
                                {
                                    oppProperty.Entity.Properties.Remove(oppProperty);
                                    Context.DirtyObjects.Add(EditingEntity, oppProperty.Entity, DirtyState.Modified);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        UIUtils.ShowError(string.Format("删除对端已有的连接关系时发生错误.错误信息如下:\n {0}", ex.Message));
                    }
                }

                // Whether or not it was rebound, the property now points at EditingEntity through
                // this relation.
                property.DataType.FullTypeName = EditingEntity.FullName;
                property.RelationName = relationInfo.FullName;
            }

            //若之前对端节点已添加过连接属性，需移除该属性，否则会导致数据同步出错
            if (oldOppositeEntity != null && oldOppositeEntity.Properties.ContainsKey(oppositePropertyName))
            {
                ILinkPropertyInfo oldProperty = (ILinkPropertyInfo)oldOppositeEntity.Properties[oppositePropertyName];
                // Only a property still typed to EditingEntity is removed, so a property on the
                // old entity that merely shares the name is kept.
                if (oldProperty.DataType.FullTypeName == EditingEntity.FullName)
                {
                    oldOppositeEntity.Properties.Remove(oppositePropertyName);
                    Context.DirtyObjects.Add(EditingEntity, oldOppositeEntity, DirtyState.Modified);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Decides which metadata items the picker lists: entities only, optionally without referenced
    /// ones, and, when ParentEntity is set, only its descendants other than itself.
    /// </summary>
    internal class SubEntitySelectFilter : IMetadataFilter
    {
        public SubEntitySelectFilter()
        {
            // Referenced metadata is accepted unless the caller turns it off.
            AcceptRefAssemblyMetadata = true;
        }

        #region IMetadataFilter Members

        /// <summary>
        /// Null means no inheritance restriction.
        /// </summary>
        public IPersistentEntityInfo ParentEntity
        {
            get;
            set;
        }

        public bool AcceptRefAssemblyMetadata
        {
            get;
            set;
        }

        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            if (objectType != RootObjectType.OBJECT_ENTITY)
            {
                return false;
            }

            // The reference check runs before the entity is looked up, so excluded names are never
            // resolved.
            if (!AcceptRefAssemblyMetadata && engine.IsFromRefEngineOrRefAssembly(fullName))
            {
                return false;
            }

            if (ParentEntity == null)
            {
                return true;
            }
            IPersistentEntityInfo entity = engine.TryGetObject<IPersistentEntityInfo>(fullName);
            // A name that does not resolve is rejected, and the parent itself is excluded by full
            // name.
            if (entity != null &&
                ParentEntity.FullName != entity.FullName &&
                ParentEntity.IsAssignableFrom(entity))
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
