/*
 * Accepts a property for a date dimension whenever the property's basic data type is DateTime.
 * Instance hands out one lazily created shared object, and the base Accept runs the null, kind and
 * dimension-type checks before AcceptConditions.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：时间维度的映射属性过滤器。
    /// </summary>
    public class DateMappingPropertyFilter : AbstractMappingPropertyFilter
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
                // inner test keeps racing threads from building a second instance.
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new DateMappingPropertyFilter();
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
        private DateMappingPropertyFilter()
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
            // Only Date dimensions reach AcceptConditions.
            if (dimType != DimType.Date) return false;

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
            // No level information is read. Any link, persistent or query property typed DateTime
            // passes, even for a date dimension with no levels.
            return property.DataType.BasicType == BasicDataType.DateTime;
        }
        #endregion
    }
}
