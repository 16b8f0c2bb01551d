/*
 * Enumerations shared by the BI metadata model: dimension kinds, date-level reference kinds,
 * measure trend and fact-table partitioning. An alias reuses an existing member's value, so
 * parsing any alias gives that member.
 */
namespace VALRELIO.Runtime.Metadata.Model.BI
{
    /// <summary>
    /// 维度类型; 同一类型的各种叫法取同一个值
    /// </summary>
    public enum DimType
    {
        /// <summary>
        /// Aliases don't advance the numbering: Enum is 0, Date 1, MultiLayerParentChild 2,
        /// PaternityParentChild 3, PureDictionary 4, Flat 5, then Custom 6 through YearDim 13.
        /// ToString on an aliased value may return any of its names.
        /// </summary>
        Enum,
        EnumType = Enum,
        Date,
        DateType = Date,
        DateDim = Date,
        TimeDurationHierarchy = Date,
        MultiLayerParentChild,
        Entity = MultiLayerParentChild,
        EntityType = MultiLayerParentChild,
        NormalDim = MultiLayerParentChild,
        PaternityParentChild,
        PaternityEntity = PaternityParentChild,
        PaternityType = PaternityParentChild,
        ParentChild = PaternityParentChild,
        PaternityHierarchy = PaternityParentChild,
        PureDictionary,
        DataDict = PureDictionary,
        DataDictEntity = PureDictionary,
        DictionaryType = PureDictionary,
        Flat,
        WordBookType = Flat,
        Custom,
        Geography,
        Time,
        Organism,
        ProfileDim,
        ScenarioDim,
        VersionDim,
        YearDim
    }

    /// <summary>
    /// 日期粒度的参照类型
    /// </summary>
    public enum ReferencedDateLevelType
    {
        /// <summary>
        /// None and Non are both 0, the default of an unset field; DayOfWeek is 1 and
        /// TheEndOfYearAndWeekOfYear is 10.
        /// </summary>
        None,
        Non = None,
        DayOfWeek,
        DayOfMonth,
        MonthOfQuarter,
        DayOfYear,
        DateOfYear,
        WeekOfYear,
        MonthOfYear,
        QuarterOfYear,
        TheEndOfMonthAndDayOfMonth,
        TheEndOfYearAndWeekOfYear
    }

    /// <summary>
    /// 度量的趋势: 值越大越好或越小越好
    /// </summary>
    public enum Trend
    {
        None,
        Up,
        Down
    }

    /// <summary>
    /// 度量组(事实表)的分区方式
    /// </summary>
    public enum PartitionType
    {
        /// <summary>
        /// Undefined is 0, so a new group starts unpartitioned.
        /// </summary>
        Undefined,
        Year,
        Month
    }
}
