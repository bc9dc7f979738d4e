/*
 * Seven values, 0 to 6, naming which of time, date and week are set.
 */
namespace WindOINV3.CDC
{
    public enum TDWEnabled
    {
        AllEnabled = 0,
        Time = 1,
        Date = 2,
        Week = 3,
        TimeDate = 4,
        TimeWeek = 5,
        DateWeek = 6,
        NONE = AllEnabled,
        NT = Time,
        ND = Date,
        NW = Week,
        DT = TimeDate,
        WT = TimeWeek,
        DW = DateWeek,
        /// <summary>
        /// These are aliases of the same seven values, so TsInSlected is 1 and TtInSLastSelected is
        /// 6.
        /// </summary>
        TsAndTwInSelected = AllEnabled,
        TsInSlected = Time,
        TwInSelected = Date,
        NothingIn7SegmentSelected = Week,
        TsAndTtInSlected = TimeDate,
        TtInSelected = TimeWeek,
        TtInSLastSelected = DateWeek
    }
}
