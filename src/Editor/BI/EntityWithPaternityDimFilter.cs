/*
 * Decides whether a parent-child entity dimension suits a group. The dimension's first level must
 * be an entity level with an entity, and the group's entity must then pass the base AcceptEntity
 * check against that level. AcceptDimType and AcceptConditions override AbstractDimFilter hooks,
 * and Instance hands out one lazily created shared object. The private helpers compare a
 * hierarchy's level entity with each of the group's measures.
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
    /// 说明：具有父子级关系的实体维度过滤器。
    /// </summary>
    public class EntityWithPaternityDimFilter : AbstractDimFilter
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
                // Double-checked locking: the outer test avoids the lock after creation, and the
                // inner test prevents a second instance under a race.
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new EntityWithPaternityDimFilter();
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
        private EntityWithPaternityDimFilter()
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
            // Only PaternityEntity dimensions are accepted by type.
            if (dimType != DimType.PaternityEntity) return false;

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
            // Only the first level is consulted; hierarchies play no part in this decision.
            if (dim.LevelInfos == null || dim.LevelInfos.Count == 0) return false;

            var level = dim.LevelInfos[0] as IEntityLevelInfo;

            if (level == null || level.Entity == null) return false;

            bool result = true;

            // Once the level checks pass, the result is exactly AcceptEntity's answer for the
            // group's entity.
            if (!AcceptEntity(groupInfo.Entity, level))
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 多级层次判断，在当前业务中不存在这种情况。
        /// </summary>
        /// <param name="groupInfo"></param>
        /// <param name="hie"></param>
        /// <returns></returns>
        private bool AcceptByMoreLevel(IGroupInfo groupInfo, IHieInfo hie)
        {
            var flag = true;
            ILevelRefInfo mostLevelRef = null;
            IEntityLevelInfo mostEntityLevel = null;

            // This GetMostGranularLevel uses Single, so it throws instead of returning null when
            // zero or several references have Index 0.
            mostLevelRef = GetMostGranularLevel(hie);

            if (mostLevelRef == null || mostLevelRef.LevelInfo == null)
            {
                flag = false;
            }

            mostEntityLevel = mostLevelRef.LevelInfo as IEntityLevelInfo;

            if (mostEntityLevel == null || mostEntityLevel.Entity == null)
            {
                flag = false;
            }

            //当选中的维度组中有两个及以上的度量，并且度量所属的实体不一样时，只显示二级层次关系中最细一级的实体
            foreach (var measure in groupInfo.Measures)
            {
                if (measure == null || measure.Entity == null)
                {
                    flag = false;
                }

                if (mostEntityLevel.Entity != measure.Entity)
                {
                    flag = false;
                    break;
                }
            }

            return flag;
        }

        /// <summary>
        /// 当前对于只有一级层次关系的维处理方式。
        /// </summary>
        /// <param name="groupInfo"></param>
        /// <param name="hie"></param>
        /// <returns></returns>
        private bool AcceptByOnlyOneLevel(IGroupInfo groupInfo, IHieInfo hie)
        {
            var flag = true;

            ILevelRefInfo levelRef = null;
            IEntityLevelInfo hieEntityLevel = null;

            // Only the first level reference is used, whatever its Index.
            levelRef = hie.LevelRefs[0];

            if (levelRef == null || levelRef.LevelInfo == null)
            {
                flag = false;
            }

            hieEntityLevel = levelRef.LevelInfo as IEntityLevelInfo;

            if (hieEntityLevel == null || hieEntityLevel.Entity == null)
            {
                flag = false;
            }

            // A measure whose entity has the level entity's full name passes directly; any other
            // must pass AcceptEntity. Unlike the loop in AcceptByMoreLevel, this loop does not
            // stop at the first failure.
            foreach (var measure in groupInfo.Measures)
            {
                if (measure == null || measure.Entity == null)
                {
                    flag = false;
                }

                if (hieEntityLevel.Entity.FullName != measure.Entity.FullName)
                {
                    if (!AcceptEntity(measure.Entity, hieEntityLevel))
                    {
                        flag = false;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// 根据层次结构获取最细粒度的层级。
        /// </summary>
        /// <param name="hie"></param>
        /// <returns></returns>
        private ILevelRefInfo GetMostGranularLevel(IHieInfo hie)
        {

            // Missing or empty level references give null.
            if (hie.LevelRefs == null || hie.LevelRefs.Count == 0) return null;

            // Single throws InvalidOperationException when no reference, or more than one, has
            // Index 0.
            var levelInfo = hie.LevelRefs.Single(refLevel => refLevel.Index == 0);

            return levelInfo;
        }

        #endregion
    }
}
