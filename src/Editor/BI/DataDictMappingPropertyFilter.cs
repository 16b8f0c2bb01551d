/*
 * Accepts a property for a data-dictionary dimension when the property's type is a data dictionary
 * and its full type name holds the first level's dictionary name followed by "#". Instance hands
 * out one lazily created shared object, and the base Accept runs the null, kind and dimension-type
 * checks before AcceptConditions.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：数据字典维度的映射属性过滤器。
    /// </summary>
    public class DataDictMappingPropertyFilter : AbstractMappingPropertyFilter
    {
        #region fields

        /// <summary>
        /// Lock object that guards the first creation of _Instance.
        /// </summary>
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
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new DataDictMappingPropertyFilter();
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
        private DataDictMappingPropertyFilter()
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
            // Only DataDictEntity dimensions reach AcceptConditions.
            if (dimType != DimType.DataDictEntity) return false;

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
            // A dimension with no levels has no dictionary to compare against, so it is rejected.
            if (dimInfo.LevelInfos.Count == 0) return false;

            // Only the first level is consulted, and it must be a data-dictionary level.
            var level = dimInfo.LevelInfos[0] as IDataDictLevelInfo;
            if (level == null) return false;

            if (property.DataType.BasicType != BasicDataType.DataDictType) return false;
            // The dictionary name plus "#" must begin or end the type name. With dictionary name
            // "Region", "Region#Code" passes by prefix and "A.Region#" by suffix, while
            // "A.Region#B" and "Regions" fail.
            return property.DataType.FullTypeName.StartsWith(level.DataDictFullName + "#") || property.DataType.FullTypeName.EndsWith(level.DataDictFullName + "#");
        }
        #endregion
    }
}
