/*
 * Decides whether an entity property may be mapped to a dimension. Accept runs shared checks on
 * nulls, property kind and dimension type, and only then hands the pair to the subclass's
 * AcceptConditions. Subclasses supply both hooks, and AcceptConditions is never reached for a pair
 * that failed an earlier step.
 */
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：抽象度量维映射属性过滤器。
    /// </summary>
    public abstract class AbstractMappingPropertyFilter : IMeasureDimMappingPropertyFilter
    {
        #region Public
        /// <summary>
        /// 判断是否为可接受的维度类型
        /// </summary>
        /// <param name="dimType">维度类型</param>
        /// <returns>可否接受</returns>
        protected abstract bool AcceptDimType(DimType dimType);

        /// <summary>
        /// 判断是否为可接受的维度类型
        /// </summary>
        /// <param name="dimInfo">维度信息</param>
        /// <param name="property">属性信息</param>
        /// <returns>可否接受</returns>
        protected abstract bool AcceptConditions(IDimInfo dimInfo, IPropertyInfo property);

        /// <summary>
        /// 判断是否为可接受的DimInfo
        /// </summary>
        /// <param name="dimInfo">维度信息</param>
        /// <param name="property">属性信息</param>
        /// <returns>是否可接受</returns>
        public bool Accept(IDimInfo dimInfo, IPropertyInfo property)
        {
            // Null for either argument rejects before any hook runs, so subclass hooks may
            // dereference both arguments without their own null checks.
            if (property == null || dimInfo == null) return false;

            // Only link, persistent or query properties pass this step; a property of any other
            // kind is rejected whatever the dimension is.
            if (!(property is ILinkPropertyInfo) && !(property is IPersistentPropertyInfo) && !(property is IQueryPropertyInfo))
            {
                return false;
            }

            // The dimension type is checked before AcceptConditions, so that hook only ever sees
            // dimensions whose type the subclass accepts.
            if (!this.AcceptDimType(dimInfo.DimType))
            {
                return false;
            }

            return this.AcceptConditions(dimInfo, property);
        }
        #endregion
    }
}
