/*
 * Picks the filter that decides which properties may be mapped to a measure's dimension, one
 * shared instance per dimension type. Date, entity, paternity-entity and data-dictionary
 * dimensions get their own filters; every other type falls to the enum filter.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：度量维映射属性过滤器工厂。
    /// </summary>
    public static class MappingPropertyFilterFactory
    {
        /// <summary>
        /// 枚举维度: 映射属性须为该枚举类型
        /// </summary>
        private class EnumMappingPropertyFilter : AbstractMappingPropertyFilter
        {
            /// <summary>
            /// One shared instance without state serves every call.
            /// </summary>
            public static readonly EnumMappingPropertyFilter Instance = new EnumMappingPropertyFilter();

            protected override bool AcceptDimType(DimType dimType)
            {
                return dimType == DimType.Enum;
            }

            protected override bool AcceptConditions(IDimInfo dimInfo, IPropertyInfo property)
            {
                // Only the first level is checked; an empty level list, or a first level that is
                // not IEnumLevelInfo, rejects every property.
                var level = dimInfo.LevelInfos.Count == 0 ? null : dimInfo.LevelInfos[0] as IEnumLevelInfo;
                // The property's enum type must match the level's EnumFullName exactly, by ordinal
                // string comparison.
                return level != null && property.DataType.BasicType == BasicDataType.Enum && property.DataType.FullTypeName == level.EnumFullName;
            }
        }

        /// <summary>
        /// 根据维度类型生成一个映射属性过滤器; 不能映射的维度类型得到不接受任何属性的过滤器
        /// </summary>
        public static IMeasureDimMappingPropertyFilter CreateFilter(IDimInfo dimInfo)
        {
            // A null dimInfo is treated as Custom and so gets the enum filter, whose AcceptDimType
            // accepts only DimType.Enum.
            switch (dimInfo == null ? DimType.Custom : dimInfo.DimType)
            {
                case DimType.Date:
                    return DateMappingPropertyFilter.Instance;
                case DimType.Entity:
                    return EntityMappingPropertyFilter.Instance;
                case DimType.PaternityEntity:
                    return EntityWithPaternityMappingPropertyFilter.Instance;
                case DimType.DataDictEntity:
                    return DataDictMappingPropertyFilter.Instance;
                default:
                    return EnumMappingPropertyFilter.Instance;
            }
        }
    }
}
