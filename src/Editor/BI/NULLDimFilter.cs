/*
 * Used when a dimension has no dedicated filter. It accepts any group and dimension pair as long
 * as both are non-null, and makes no type or content checks. Instance hands out one lazily created
 * shared object through double-checked locking.
 */
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Enums;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 说明：无维度过滤器
    /// </summary>
    public class NULLDimFilter : IGroupInfoDimFilter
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
                // The outer test skips the lock once the instance exists, and the inner test stops
                // racing threads from creating a second one.
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new NULLDimFilter();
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
        private NULLDimFilter()
        {
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// 判断是否为可接受的GroupInfo
        /// </summary>
        /// <param name="groupInfo">维度组</param>
        /// <param name="dim">维度信息</param>
        /// <returns>是否可接受</returns>
        public bool Accept(IGroupInfo groupInfo, IDimInfo dim)
        {
            // Null for either argument rejects; every non-null pair is accepted, so Custom and
            // unlisted dimension types pass for any group.
            if (groupInfo == null || dim == null) return false;

            return true;
        }

        #endregion
    }
}
