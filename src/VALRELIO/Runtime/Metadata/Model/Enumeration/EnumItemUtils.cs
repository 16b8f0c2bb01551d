/*
 * Chooses the value for a new enum item from the values already in use.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.Enums;

namespace VALRELIO.Runtime.Metadata.Model.Enumeration
{
    public static class EnumItemUtils
    {
        /// <summary>
        /// 新枚举项的值: 已有项的最大值加一, 没有项时为 0
        /// </summary>
        public static int GetNextValue(IEnumInfo enumInfo)
        {
            // Example: items valued 0, 3 and 7 give 8; the maximum is used rather than the count,
            // so gaps and item order do not matter.
            return enumInfo.Items.Count == 0 ? 0 : enumInfo.Items.Max(i => i.Value) + 1;
        }
    }
}
