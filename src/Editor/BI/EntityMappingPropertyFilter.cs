/*
 * Accepts a property for an entity dimension by comparing it with the level at Index 0 in the
 * dimension's first hierarchy. A link property passes when its opposite entity has that level
 * entity's full name. A persistent property passes when its owning entity is the level's entity or
 * one of its ancestors and its name equals the level's SourceKey. A query property passes by the
 * same rule, applied through its single mapping's related entity and mapped property name.
 * Instance hands out one shared object, and the base Accept does the null, kind and dimension-type
 * checks first.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：实体维度的映射属性过滤器。
    /// </summary>
    public class EntityMappingPropertyFilter : AbstractMappingPropertyFilter
    {
        #region fields

        private static readonly object lockFlag = new object();
        private static IMeasureDimMappingPropertyFilter _Instance;

        #endregion

        #region properties
        /// <summary>
        /// 单例Instance
        /// </summary>
        public static IMeasureDimMappingPropertyFilter Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids the lock after creation, and the
                // inner test prevents a second instance under a race.
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new EntityMappingPropertyFilter();
                        }
                    }
                }
                return _Instance;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// 构造函数。
        /// </summary>
        private EntityMappingPropertyFilter()
        {
        }
        #endregion


        #region Public
        /// <summary>
        /// 判断是否为可接受的维度类型
        /// </summary>
        /// <param name="dimType">维度类型</param>
        /// <returns>可否接受</returns>
        protected override bool AcceptDimType(DimType dimType)
        {
            // Only Entity dimensions reach AcceptConditions.
            if (dimType != DimType.Entity) return false;

            return true;
        }

        /// <summary>
        /// 判断是否为可接受的维度类型
        /// </summary>
        /// <param name="dimInfo">维度信息</param>
        /// <param name="property">属性信息</param>
        /// <returns>可否接受</returns>
        protected override bool AcceptConditions(IDimInfo dimInfo, IPropertyInfo property)
        {
            // A dimension with no level infos is rejected before any branch runs.
            if (dimInfo.LevelInfos.Count == 0) return false;

            var isMappingPropertyTrue = false;

            // If a property implements several of these interfaces, the link test wins, then
            // persistent, then query. A property matching none stays false.
            if (property is ILinkPropertyInfo)
            {
                isMappingPropertyTrue = AcceptByMultiHies(dimInfo, (property as ILinkPropertyInfo));
            }
            else if (property is IPersistentPropertyInfo)
            {
                isMappingPropertyTrue = AcceptByPersistentProperty(dimInfo, (property as IPersistentPropertyInfo));
            }
            else if (property is IQueryPropertyInfo)
            {
                isMappingPropertyTrue = AcceptByQueryProperty(dimInfo, (property as IQueryPropertyInfo));
            }

            return isMappingPropertyTrue;
        }
        /// <summary>
        /// 根据查询属性的Mapping信息是否对应的最细粒度的层级实体
        /// </summary>
        /// <param name="dimInfo"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private bool AcceptByQueryProperty(IDimInfo dimInfo, IQueryPropertyInfo property)
        {
            var levelOfMinIndex = GetLevelOfMinIndex(dimInfo);
            var queryEntity = property.GetParent<IQueryEntityInfo>();

            // A query property with no owning query entity cannot resolve its mapping alias, so it
            // is rejected.
            if (queryEntity == null) return false;

            if (levelOfMinIndex == null) return false;

            // Exactly one mapping is required; a property with zero or several mappings is
            // rejected.
            if (property.Mappings.Count != 1) return false;

            // The mapping's alias is resolved in the owning query entity. An alias that yields
            // nothing, or a non-persistent entity, rejects the property.
            var refEntity = queryEntity.GetEntityByAlias(property.Mappings[0].RelatedEntityAlias) as IPersistentEntityInfo;
            if (refEntity == null) return false;

            // Suppose the level entity is Order with SourceKey "Id", and the alias resolves to
            // Order or one of its ancestors. A mapping whose PropertyName is "Id" then passes,
            // while "Code" fails.
            if (IsInheritanceOrSame(levelOfMinIndex.Entity, refEntity) && levelOfMinIndex.SourceKey == property.Mappings[0].PropertyName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据持久化属性是不是LevelInfo的最细粒度的层级对应的实体属性。
        /// </summary>
        /// <param name="dimInfo"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private bool AcceptByPersistentProperty(IDimInfo dimInfo, IPropertyInfo property)
        {
            var levelOfMinIndex = GetLevelOfMinIndex(dimInfo);
            var persistentEntity = property.GetParent<IPersistentEntityInfo>();
            if (persistentEntity == null) return false;

            if (levelOfMinIndex == null) return false;

            // Only the level entity's own ParentEntity chain is searched. If level entity B has
            // parent A, an "Id" property on A or on B passes when SourceKey is "Id", but a
            // property on a subclass of B fails.
            if (IsInheritanceOrSame(levelOfMinIndex.Entity, persistentEntity) && levelOfMinIndex.SourceKey == property.Name)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据直接关系来过滤实体
        /// </summary>
        /// <param name="dimInfo"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private bool AcceptByMultiHies(IDimInfo dimInfo, ILinkPropertyInfo property)
        {
            var levelOfMinIndex = GetLevelOfMinIndex(dimInfo);

            if (levelOfMinIndex == null) return false;

            if (property.OppositeEntity == null || levelOfMinIndex.Entity == null) return false;

            // Link properties are compared by full name only, with no inheritance walk, so a link
            // to an ancestor of the level entity is rejected.
            if (levelOfMinIndex.Entity.FullName == property.OppositeEntity.FullName)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 根据层次关系获取最细粒度的层级等级。
        /// </summary>
        /// <param name="dimInfo"></param>
        /// <returns></returns>
        private IEntityLevelInfo GetLevelOfMinIndex(IDimInfo dimInfo)
        {
            //最细层级的关联实体。
            if (dimInfo == null || dimInfo.LevelInfos.Count == 0 ||
                dimInfo.HieInfos.Count == 0 || dimInfo.HieInfos[0].LevelRefs.Count == 0) return null;

            // Only the first hierarchy is consulted, and FirstOrDefault takes the first reference
            // with Index 0 if several exist. A level that is not an entity level yields null.
            var refLevel = dimInfo.HieInfos[0].LevelRefs.FirstOrDefault(r => r.Index == 0);

            if (refLevel == null) return null;

            return refLevel.LevelInfo as IEntityLevelInfo;
        }

        /// <summary>
        /// 是否为继承关系。
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="parentEntity"></param>
        /// <returns></returns>
        private bool IsInheritanceOrSame(IPersistentEntityInfo entity, IPersistentEntityInfo parentEntity)
        {
            // A null on either side is never a match.
            if (entity == null || parentEntity == null) return false;

            // Identical full names count as a match before any parent walk.
            if (entity.FullName == parentEntity.FullName) return true;

            var tempEntity = entity.ParentEntity;
            var flag = false;

            // Walks up through ParentEntity until a full name matches or the chain ends. For C
            // with parent B and grandparent A, searching for A checks B and then A, and returns
            // true.
            while (tempEntity != null)
            {
                if (tempEntity.FullName == parentEntity.FullName)
                {
                    flag = true;
                    break;
                }

                tempEntity = tempEntity.ParentEntity;
            }

            return flag;
        }
        #endregion
    }
}
