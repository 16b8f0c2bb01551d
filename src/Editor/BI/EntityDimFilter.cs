/*
 * Decides whether an entity dimension suits a group by examining each of its hierarchies. For
 * every non-null hierarchy there must be exactly one level reference at Index 0, and its level
 * must be an entity level with an entity. The group's entity must then pass the base AcceptEntity
 * check against that level, or be the very same object as the level's entity. AcceptDimType and
 * AcceptConditions override AbstractDimFilter hooks, and Instance hands out one lazily created
 * shared object.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：实体维度过滤器。
    /// </summary>
    public class EntityDimFilter : AbstractDimFilter
    {
        #region fields

        private static readonly object lockFlag = new object();
        private static IGroupInfoDimFilter _Instance;
        #endregion

        #region properties

        /// <summary>
        /// 单例Instance
        /// </summary>
        public static IGroupInfoDimFilter Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids locking after creation, and the
                // inner test prevents a second instance under a race.
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new EntityDimFilter();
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
        private EntityDimFilter()
        {
        }

        #endregion


        #region Public Methods
        #endregion

        #region Public  Methods

        /// <summary>
        /// 判断是否为可接受的DimType
        /// </summary>
        /// <param name="dimType">维度类型</param>
        /// <returns>是否可接受</returns>
        protected override bool AcceptDimType(DimType dimType)
        {
            // Only Entity dimensions are accepted by type.
            if (dimType != DimType.Entity) return false;

            return true;
        }

        /// <summary>
        /// 判断是否为可接受的GroupInfo
        /// </summary>
        /// <param name="groupInfo">维度组</param>
        /// <param name="dim">维度信息</param>
        /// <returns>是否可接受</returns>
        protected override bool AcceptConditions(IGroupInfo groupInfo, IDimInfo dim)
        {
            // A dimension without hierarchies is rejected outright, so an empty list never counts
            // as passing.
            if (dim.HieInfos == null || dim.HieInfos.Count == 0) return false;

            bool result = true;

            // Null hierarchies are skipped, and the first rejecting hierarchy ends the loop with
            // false. Hierarchies [accepted, null, rejected] give false, while a list holding only
            // null gives true.
            foreach (var hie in dim.HieInfos)
            {
                if (hie == null) continue;

                if (!AcceptByMoreLevel(groupInfo, hie))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 判断是否接受当前GroupInfo
        /// </summary>
        /// <param name="groupInfo">当前选中的群组</param>
        /// <param name="hie">层次结构</param>
        /// <returns>是否可接受</returns>
        private bool AcceptByMoreLevel(IGroupInfo groupInfo, IHieInfo hie)
        {
            // Starts as true and ends false only when AcceptEntity fails and the level's entity is
            // not the same object as the group's entity.
            var flag = true;

            ILevelRefInfo mostLevelRef = this.GetMostGranularLevel(hie);
            // GetMostGranularLevel gives null unless exactly one reference has Index 0, and null
            // rejects the hierarchy.
            ILevelRefInfo currLevelRef = GetMostGranularLevel(hie);

            if (currLevelRef == null || currLevelRef.LevelInfo == null)
            {
                return false;
            }

            // A level that is not an entity level, or that has no entity, rejects the hierarchy.
            var entityLevel = currLevelRef.LevelInfo as IEntityLevelInfo;
            if (entityLevel == null || entityLevel.Entity == null)
            {
                return false;
            }

            if (AcceptEntity(groupInfo.Entity, entityLevel))
            {
                flag = true;
            }
            else if (entityLevel.Entity == null || entityLevel.Entity != groupInfo.Entity)
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 群组实体中是否存在与内置Entity的SourceKey
        /// </summary>
        /// <param name="entity">groupInfo的实体</param>
        /// <param name="entityLevel">维度Level</param>
        /// <returns></returns>
        private bool GroupEntityExistLevelEntitySourceKey(IEntityInfo entity, IEntityLevelInfo entityLevel)
        {
            // Null arguments give false, and a non-query entity gives true without further checks.
            // A query entity passes when any of its query properties has a mapping whose
            // PropertyName equals the level's SourceKey.
            if (entity == null || entityLevel == null) return false;

            if (entity is IQueryEntityInfo == false) return true;

            //entity中QueryPropertyMapping是否存在维的SourceKey和groupinfo的property对应
            return (entity as IQueryEntityInfo).GetAllQueryProperties().Any(p => p.Mappings.Any(m => m.PropertyName == entityLevel.SourceKey));
        }

        /// <summary>
        /// 根据层次结构获取最细粒度的层级。
        /// </summary>
        /// <param name="hie"></param>
        /// <returns></returns>
        private ILevelRefInfo GetMostGranularLevel(IHieInfo hie)
        {

            // Missing or empty level references give null before any Index 0 search.
            if (hie.LevelRefs == null || hie.LevelRefs.Count == 0) return null;

            // No level reference with Index 0, or more than one, gives null, so only a hierarchy
            // holding exactly one level at Index 0 yields a level.
            var matches = hie.LevelRefs.Where(refLevel => refLevel.Index == 0).Take(2).ToList();
            // Take(2) stops enumerating after a second match, which is enough to tell one match
            // from many without throwing as Single would.
            var levelInfo = matches.Count == 1 ? matches[0] : null;

            return levelInfo;
        }

        #endregion
    }
}
