/*
 * Builds the selectable values for a referenced date level as a new key-to-label dictionary on
 * every call.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 日期参照粒度可选的取值: 键为日期部分的值(星期从 0 即星期日起, 其余从 1 起), 值为显示文字.
    /// 月末、年末是紧接最后一日(周)之后的特殊取值.
    /// </summary>
    internal static class ReferValueDataSource
    {
        /// <summary>
        /// 32 is one past the largest day of month, so it cannot clash with a real day.
        /// </summary>
        public static readonly KeyValuePair<int, string> THEENDOFMONTH_DAYOFMONTH = new KeyValuePair<int, string>(32, "月末");

        /// <summary>
        /// 54 sits just past week 53, the largest key WeekOfYear produces.
        /// </summary>
        public static readonly KeyValuePair<int, string> THEENDOFYEAR_WEEKOFYEAR = new KeyValuePair<int, string>(54, "年末");

        private static readonly string[] WEEKDAYS = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        public static IDictionary<int, string> GetDataSource(ReferencedDateLevelType referencedType)
        {
            switch (referencedType)
            {
                case ReferencedDateLevelType.DayOfWeek:
                    return Enumerable.Range(0, 7).ToDictionary(i => i, i => WEEKDAYS[i]);
                case ReferencedDateLevelType.DayOfMonth:
                // The end-of-month variant lists the same days 1 to 31; the 月末 entry is not
                // included here.
                case ReferencedDateLevelType.TheEndOfMonthAndDayOfMonth:
                    return Range(31, "{0}日");
                case ReferencedDateLevelType.MonthOfQuarter:
                    return Range(3, "季中第{0}月");
                case ReferencedDateLevelType.DayOfYear:
                    // 366 entries, so the leap day of a leap year has a key.
                    return Range(366, "第{0}天");
                case ReferencedDateLevelType.WeekOfYear:
                case ReferencedDateLevelType.TheEndOfYearAndWeekOfYear:
                    return Range(53, "第{0}周");
                case ReferencedDateLevelType.MonthOfYear:
                    return Range(12, "{0}月");
                case ReferencedDateLevelType.QuarterOfYear:
                    return Range(4, "第{0}季度");
                default:
                    // None and any other type get an empty dictionary, never null.
                    return new Dictionary<int, string>();
            }
        }

        private static IDictionary<int, string> Range(int count, string format)
        {
            // Keys run from 1 to count; count 3 with "季中第{0}月" gives 1 → 季中第1月 through 3 → 季中第3月.
            return Enumerable.Range(1, count).ToDictionary(i => i, i => string.Format(format, i));
        }
    }
}
