/*
 * Accepts a property for a parent-child entity dimension only when it is a link property typed as
 * an entity whose full type name equals the full name of the first level's entity. Instance hands
 * out one lazily created shared object, and the base Accept does the null, kind and dimension-type
 * checks first.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：具有父子级关系的实体维度的映射属性过滤器。
    /// </summary>
    public class EntityWithPaternityMappingPropertyFilter : AbstractMappingPropertyFilter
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
                            _Instance = new EntityWithPaternityMappingPropertyFilter();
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
        private EntityWithPaternityMappingPropertyFilter()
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
            // Only PaternityEntity dimensions reach AcceptConditions.
            if (dimType != DimType.PaternityEntity) return false;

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
            // A dimension with no levels has no entity to compare, so it is rejected.
            if (dimInfo.LevelInfos.Count == 0) return false;

            var level = dimInfo.LevelInfos[0] as IEntityLevelInfo;

            if (level == null || level.Entity == null) return false;

            // Persistent and query properties, though let through by the base Accept, are rejected
            // here.
            if (!(property is ILinkPropertyInfo)) return false;

            if (property.DataType.BasicType != BasicDataType.EntityType) return false;

            // An exact string comparison with no inheritance walk: a link to a parent of the
            // level's entity fails.
            return level.Entity.FullName == property.DataType.FullTypeName;
        }
        #endregion
    }
}
