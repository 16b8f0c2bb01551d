/*
 * Maps JoinType enum values to the display strings used in the query editor, and maps those
 * strings back. JoinTypes supplies the combo-box items, GetDisplayName turns a value into text,
 * and GetJoinType parses text back. Both conversions fall back to the inner-join value or text for
 * anything they do not match.
 */
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.Query
{
	/// <summary>
	/// 关联类型常量定义
	/// </summary>
	internal class JoinTypeConstant
	{
        /// <summary>
        /// 关联类型显示名称数组
        /// </summary>
        public static string[] JoinTypeDisplayNames
        {
            // Builds a new array on each read, so callers may change the returned array without
            // affecting later reads.
            get { return new string[] { InnerJoinStr, LeftJoinStr, RightJoinStr, FullJoinStr }; }
        }

        /// <summary>
        /// 关联类型枚举数组
        /// </summary>
        public static JoinType[] JoinTypes
        {
            // Also a new array on each read; the order Inner, Left, Right is the order the combo
            // box shows.
            get { return new JoinType[] { JoinType.Inner, JoinType.Left, JoinType.Right }; }
        }

        /// <summary>
        /// 获取指定关联类型枚举的显示名
        /// </summary>
        /// <param name="joinType">关联枚举类型</param>
        /// <returns>关联类型的显示名</returns>
        public static string GetDisplayName(JoinType joinType)
        {
            // Starts with the inner-join text, so any enum member not matched below returns it.
            string displayName = InnerJoinStr;
            switch (joinType)
            {
                case JoinType.Inner:
                    displayName = InnerJoinStr;
                    break;
                case JoinType.Left:
                    displayName = LeftJoinStr;
                    break;
                case JoinType.Right:
                    displayName = RightJoinStr;
                    break;
            }

            return displayName;
        }

        /// <summary>
        /// 根据关联类型获取关联枚举
        /// </summary>
        /// <param name="displayName">关联类型名</param>
        /// <returns>所指定关联类型枚举</returns>
        public static JoinType GetJoinType(string displayName)
        {
            // Text that matches no label, including FullJoinStr or null, leaves the result as
            // Inner.
            JoinType type = JoinType.Inner;
            switch (displayName)
            {
                case InnerJoinStr:
                    type = JoinType.Inner;
                    break;
                case LeftJoinStr:
                    type = JoinType.Left;
                    break;
                case RightJoinStr:
                    type = JoinType.Right;
                    break;
            }

            return type;
        }

        #region 常量定义
        /// <summary>
        /// These are compile-time constants, which is what lets GetJoinType use them as switch case
        /// labels.
        /// </summary>
        public const string RightJoinStr = "子实体中所有行";
        public const string LeftJoinStr = "父实体中所有行";
        public const string InnerJoinStr = "仅匹配的行";
        public const string FullJoinStr = "所有行";
        #endregion
	}
}
