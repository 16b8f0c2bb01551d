/*
 * Lets an entity take over link properties that it inherits from its parent entity through
 * abstract relations. GetLinkPropertiesToOverride finds the inherited properties the entity has
 * not yet redefined by name. OverrideLinkProperties clones each one's relation into a concrete
 * relation that names this entity, adds it to the engine, and adds a matching link property to the
 * entity, so a second call finds nothing left to do. GetLinkProperty and GetOppositeEntity look a
 * link property up by name through the entity's indexer.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Metadata.Utils
{
    /// <summary>
    /// 连接属性的工具: 覆盖父实体的抽象连接属性(其关系为抽象关系), 取对端实体
    /// </summary>
    public static class LinkPropertyUtils
    {
        /// <summary>
        /// 父实体中关系为抽象、而本实体尚未覆盖的连接属性
        /// </summary>
        private static List<ILinkPropertyInfo> GetLinkPropertiesToOverride(IPersistentEntityInfo entity)
        {
            var result = new List<ILinkPropertyInfo>();
            // With no entity or no parent the list is empty, so HasLinkPropertyToOverride returns
            // false.
            if (entity == null || entity.ParentEntity == null) return result;
            foreach (ILinkPropertyInfo property in entity.ParentEntity.GetAllLinkProperties())
            {
                // A same-named property already on the entity counts as overridden, whatever kind
                // of property it is.
                if (entity.Properties.ContainsKey(property.Name)) continue;
                IRelationInfo relation;
                // If the relation cannot be found, the property is skipped rather than aborting
                // the scan.
                try { relation = property.Relation; }
                catch (KeyNotFoundException) { continue; }
                if (relation != null && relation.IsAbstracted) result.Add(property);
            }
            return result;
        }

        public static bool HasLinkPropertyToOverride(this IPersistentEntityInfo entity)
        {
            return GetLinkPropertiesToOverride(entity).Count > 0;
        }

        /// <summary>
        /// 为每个要覆盖的连接属性建一个非抽象的关系(本实体代替父实体一端)和同名连接属性, 关系加入引擎
        /// </summary>
        public static ILinkPropertyInfo[] OverrideLinkProperties(this IPersistentEntityInfo entity, IMetadataDesigntimeEngine engine)
        {
            var result = new List<ILinkPropertyInfo>();
            foreach (ILinkPropertyInfo inherited in GetLinkPropertiesToOverride(entity))
            {
                // The clone keeps the other end of the relation; only the namespace, the name, the
                // abstract flag and the parent's end change.
                IRelationInfo relation = inherited.Relation.DeepClone();
                relation.Namespace = entity.Namespace;
                // A fresh short unique id keeps the names of relations from several overrides
                // apart.
                relation.Name = "R_" + IDUtils.GetShortUniqueID();
                relation.IsAbstracted = false;
                // IsSource tells which end the parent occupied; that end now holds this entity's
                // full name.
                if (inherited.IsSource)
                    relation.SourceEntityName = entity.FullName;
                else
                    relation.DestinationEntityName = entity.FullName;
                // The relation is added first, and the new property refers to it by its full name.
                engine.AddObject(relation);

                var property = new LinkPropertyInfo
                {
                    Name = inherited.Name,
                    DataType = inherited.DataType.Clone(),
                    ColumnName = inherited.ColumnName,
                    IsNullable = inherited.IsNullable,
                    RelationName = relation.FullName
                };
                property.Alias.Assign(inherited.Alias);
                property.Description.Assign(inherited.Description);
                property.ExtData.Assign(inherited.ExtData);
                entity.Properties.Add(property);
                result.Add(property);
            }
            return result.ToArray();
        }

        /// <summary>
        /// 实体(含继承的)中给定名称的连接属性的对端实体
        /// </summary>
        public static IPersistentEntityInfo GetOppositeEntity(IPersistentEntityInfo entity, string linkPropertyName)
        {
            ILinkPropertyInfo property = GetLinkProperty(entity, linkPropertyName);
            return property == null ? null : property.OppositeEntity;
        }

        public static ILinkPropertyInfo GetLinkProperty(IPersistentEntityInfo entity, string linkPropertyName)
        {
            // A null entity gives null, and so does a property of another kind, through the as
            // cast.
            return entity == null ? null : entity[linkPropertyName] as ILinkPropertyInfo;
        }
    }
}
