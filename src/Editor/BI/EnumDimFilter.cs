/*
 * Decides whether an enumeration dimension suits a group. The dimension's first level must be an
 * enum level with enum info. The group's entity must own a property that passes the base
 * AcceptPropertyType check, has basic type EnumType, and has a full type name equal to the enum's
 * full name. Instance hands out one lazily created shared object.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：枚举维过滤器。
    /// </summary>
    public class EnumDimFilter : AbstractDimFilter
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
                            _Instance = new EnumDimFilter();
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
        private EnumDimFilter()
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
            // Only Enum dimensions are accepted by type.
            if (dimType != DimType.Enum) return false;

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
            // Only the first level is consulted, and it must be an enum level carrying enum info.
            if (dim.LevelInfos == null || dim.LevelInfos.Count == 0) return false;

            var level = dim.LevelInfos[0] as IEnumLevelInfo;

            if (level == null) return false;

            if (level.EnumInfo == null) return false;

            bool result = true;

            // Once the level checks pass, the result is exactly ExistProperty's answer for the
            // group's entity.
            if (!ExistProperty(groupInfo.Entity, level.EnumInfo))
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 判断选中的groupInfo中是否存在和当前枚举类型匹配的Property。
        /// 这个过滤器同时也满足枚举表的数据字典。
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="enumInfo"></param>
        /// <returns></returns>
        private bool ExistProperty(IEntityInfo entity, IEnumInfo enumInfo)
        {
            // A null entity or enum never matches.
            if (entity == null || enumInfo == null) return false;

            var flag = false;
            var properties = entity.GetAllProperties();

            // An entity whose property list is null or empty has nothing to match, so it is
            // rejected.
            if (properties == null || properties.Length == 0) return false;

            foreach (var property in properties)
            {
                // The first property meeting all three conditions ends the search with true. For
                // enum full name "E.Status", an EnumType property typed "E.Status" passes if
                // AcceptPropertyType accepts it, while one typed "E.State" does not.
                if (AcceptPropertyType(property) && property.DataType.BasicType == BasicDataType.EnumType && property.DataType.FullTypeName == enumInfo.FullName)
                {
                    flag = true;
                    break;
                }
            }

            return flag;
        }

        #endregion
    }
}
