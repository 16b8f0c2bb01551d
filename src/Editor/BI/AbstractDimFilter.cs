/*
 * Decides whether a BI dimension may be used with a measure group's entity. Accept first rejects a
 * missing group, a group without an entity, and a dimension that has no levels. It then asks the
 * subclass whether it handles the dimension type, and only after that hands off to the subclass's
 * own conditions. The protected helpers let subclasses test a property's kind. They also test
 * whether the measure entity reaches a level's entity: through a many-to-one link for persistent
 * entities, or through a join and key mapping for query entities.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public abstract class AbstractDimFilter : IGroupInfoDimFilter
    {
        protected abstract bool AcceptDimType(DimType dimType);

        protected abstract bool AcceptConditions(IGroupInfo groupInfo, IDimInfo dim);

        /// <summary>
        /// The shared checks run before the subclass hooks. AcceptDimType and AcceptConditions can
        /// therefore rely on a non-null group entity and at least one level; DataDictDimFilter
        /// reads LevelInfos[0] directly because of this.
        /// </summary>
        public bool Accept(IGroupInfo groupInfo, IDimInfo dim)
        {
            if (groupInfo == null || groupInfo == null || groupInfo.Entity == null)
            {
                return false;
            }
            if (dim == null || dim.LevelInfos == null || dim.LevelInfos.Count == 0)
            {
                return false;
            }

            if (!AcceptDimType(dim.DimType))
            {
                return false;
            }

            return AcceptConditions(groupInfo, dim);

        }

        /// <summary>
        /// Only persistent and query properties count. Null and any other kind of property are
        /// rejected.
        /// </summary>
        protected bool AcceptPropertyType(IPropertyInfo property)
        {
            if (property == null)
            {
                return false;
            }
            if (property is IPersistentPropertyInfo || property is IQueryPropertyInfo)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the reachability test from the kind of the measure entity. A measure entity that
        /// is neither persistent nor a query entity yields false.
        /// </summary>
        protected bool AcceptEntity(IEntityInfo entityOfMeasure, IEntityLevelInfo entityLevel)
        {
            if (entityOfMeasure == null || entityLevel == null || entityLevel.Entity == null)
            {
                return false;
            }
            bool exist = false;
            if (entityOfMeasure is IPersistentEntityInfo)
            {
                exist = ExistMany2OneRelations(entityOfMeasure as IPersistentEntityInfo, entityLevel.Entity);
            }
            else if (entityOfMeasure is IQueryEntityInfo)
            {
                exist = QueryEntityInfoExistEntityKeys(entityOfMeasure as IQueryEntityInfo, entityLevel);
            }
            return exist;

        }

        /// <summary>
        /// If the query's own entity is the level entity, this returns true when some property with
        /// exactly one mapping maps the level's SourceKey. Otherwise it takes the first join to the
        /// level entity and keeps the single-mapping properties whose RelatedEntityAlias equals
        /// that join's RelationPath. It returns true if any of them maps SourceKey. Example: join
        /// to X with path "p", SourceKey "Id", and one property mapped to {alias "p", PropertyName
        /// "Id"} gives true. A property with two mappings is ignored even when one of them matches.
        /// </summary>
        private bool QueryEntityInfoExistEntityKeys(IQueryEntityInfo queryEntityInfo, IEntityLevelInfo entityLevel)
        {
            if (queryEntityInfo.Entity.FullName == entityLevel.Entity.FullName)
            {
                return queryEntityInfo.GetAllQueryProperties().Where(q => (q as IQueryExpressionMapping).Mappings.Count == 1).Any(q => (q as IQueryExpressionMapping).Mappings.Any(m => m.PropertyName == entityLevel.SourceKey));
            }
            var joins = queryEntityInfo.Joins.ToList();
            if (joins == null || joins.Count == 0)
            {
                return false;
            }
            IJoinInfo targetJoin = queryEntityInfo.Joins.FirstOrDefault(j => j.EntityName == entityLevel.Entity.FullName);
            if (targetJoin == null)
            {
                return false;
            }
            var exprProperties = queryEntityInfo.GetAllQueryProperties().Where(q => (q as IQueryExpressionMapping).Mappings.Count == 1).Where(q => (q as IQueryExpressionMapping).Mappings.Any(m => m.RelatedEntityAlias == targetJoin.RelationPath)).ToList();

            if (exprProperties == null || exprProperties.Count == 0)
            {
                return false;
            }

            return exprProperties.Any(q => (q as IQueryExpressionMapping).Mappings.Any(m => m.PropertyName == entityLevel.SourceKey));
        }

        /// <summary>
        /// Scans the link properties of the "many" side. Only ManyToOne relations are considered,
        /// and entities are compared by FullName. The scan stops at the first match.
        /// </summary>
        private bool ExistMany2OneRelations(IPersistentEntityInfo theMany, IPersistentEntityInfo theOne)
        {
            ILinkPropertyInfo[] links = theMany.GetAllLinkProperties();
            if (links == null || links.Length == 0)
            {
                return false;
            }
            bool exists = false;
            IPersistentEntityInfo targetEntity = null;
            foreach (var link in links)
            {
                if (link.Relation.RelationType == RelationType.ManyToOne)
                {
                    // A failure while resolving the opposite entity is swallowed. targetEntity
                    // then still holds null or an earlier non-matching entity, so the link counts
                    // as no match.
                    try
                    {
                        targetEntity = link.OppositeEntity;
                    }
                    catch (Exception)
                    { }
                    if (targetEntity != null && targetEntity.FullName == theOne.FullName)
                    {
                        exists = true;
                        break;
                    }
                }
            }
            return exists;
        }
    }
}
