/*
 * Maps a dimension's DimType to the shared filter instance that judges groups for that dimension.
 * A null dimension, Custom and any unlisted type all get NULLDimFilter. The private constructor
 * leaves the static CreateFitler as the only entry point.
 */
using System;
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：GroupInfo过滤器工厂。
    /// </summary>
    public class GroupInfoDimFilterFactory
    {
        #region fields
        #endregion

        #region properties
        #endregion

        #region constructors
        private GroupInfoDimFilterFactory()
        {

        }
        #endregion

        #region methods

        /// <summary>
        /// 根据Dim类型生成一个GroupInfo过滤器
        /// </summary>
        /// <param name="dim"></param>
        /// <returns></returns>
        public static IGroupInfoDimFilter CreateFitler(IDimInfo dim)
        {
            // A null dimension returns NULLDimFilter rather than null, so callers always get a
            // usable filter.
            if (dim == null) return NULLDimFilter.Instance;

            IGroupInfoDimFilter filter = null;

            // Each case returns a singleton, so repeated calls for the same type give the same
            // object. A DimType without its own case falls through to NULLDimFilter.
            switch (dim.DimType)
            {
                case DimType.Date:
                    filter = DateDimFilter.Instance;
                    break;
                case DimType.Entity:
                    filter = EntityDimFilter.Instance;
                    break;
                case DimType.PaternityEntity:
                    filter = EntityWithPaternityDimFilter.Instance;
                    break;
                case DimType.DataDictEntity:
                    filter = DataDictDimFilter.Instance;
                    break;
                case DimType.Enum:
                    filter = EnumDimFilter.Instance;
                    break;
                // Custom is treated the same as the default branch.
                case DimType.Custom:
                    filter = NULLDimFilter.Instance;
                    break;
                default:
                    filter = NULLDimFilter.Instance;
                    break;
            }

            return filter;
        }

        #endregion
    }
}
