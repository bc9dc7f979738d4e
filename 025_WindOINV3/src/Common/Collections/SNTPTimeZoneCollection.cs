/*
 * Builds, caches and looks up a fixed table of 137 time-zone entries, each with a daylight flag
 * and, for most flagged zones, a start and end rule made of month, week, weekday and clock time.
 * GetAllTimeZoneList fills one static list on its first call, creating one TALVINIATimeZoneCDC per
 * ID from 1 to 137 in ascending order. Display texts and the month, week and weekday labels come
 * from resource keys, while clock times are written as literals. Later calls return that same list
 * without rebuilding it. GetAllDisplayTimeZone and GetTimeZoneDisplayByID both read through
 * GetAllTimeZoneList, so whichever of the three is called first triggers the build. The static
 * list is the only shared state, and every entry object handed out by the three methods is an
 * element of it.
 */
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.Common.Collections
{
    /// <summary>
    /// Has only static members and keeps no instance state, so every caller in the program shares
    /// one table no matter how many instances might be created.
    /// </summary>
    public class SNTPTimeZoneCollection
    {
        /// <summary>
        /// Starts empty, and its emptiness is the only signal that the table has not been built.
        /// Callers receive this exact instance from GetAllTimeZoneList, so any Add, Remove or Clear
        /// they perform changes what every later call sees. A Clear brings Count back to zero, so
        /// the next call rebuilds all 137 entries and fetches every display text again. Removing
        /// only some entries leaves Count above zero, so no rebuild happens and the removed IDs
        /// stay missing.
        /// </summary>
        private static List<TALVINIATimeZoneCDC> SNTPTimeZoneList = new List<TALVINIATimeZoneCDC>();

        /// <summary>
        /// Returns the cached table, building it first when it is empty. Each region below creates
        /// exactly one entry. Blocks flagged DayLightNotExist or NotSupport set only the ID, the
        /// flag and the display text. Blocks flagged DayLightExist or DayLightOnly also set four
        /// start fields and four end fields, then call SetDisplayTime before the Add. The result is
        /// the shared list itself, not a copy, and ID n sits at index n - 1: index 0 holds ID 1 and
        /// index 136 holds ID 137.
        /// </summary>
        public static List<TALVINIATimeZoneCDC> GetAllTimeZoneList()
        {
            // Count is the only test. On the first call it is zero, so every block runs and Count
            // ends at 137. On the second call Count is 137, so the blocks are skipped and the same
            // list object comes back. The list field is never reassigned anywhere in the class; it
            // is only filled.
            if (SNTPTimeZoneList.Count == 0)
            {
                #region 1
                // One local variable is declared here and reassigned in every later block. Each
                // block has to start with its own new object. If a block only changed the fields
                // of the previous object and added it again, the list would hold the same
                // reference twice, and the edit would also overwrite the earlier entry.
                TALVINIATimeZoneCDC timeZoneCDC = new TALVINIATimeZoneCDC();
                // Each ID equals its region number and its position in the Add sequence, which
                // keeps ID n at list index n - 1. GetTimeZoneDisplayByID searches by ID rather
                // than by position, so it keeps working if blocks are reordered. Any use of a list
                // position as an ID, however, depends on this order being kept.
                timeZoneCDC.ID = 1;
                // A DayLightNotExist block stops after the display text. It sets no Start or End
                // field and does not call SetDisplayTime, so those fields keep whatever a freshly
                // constructed TALVINIATimeZoneCDC holds.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                // Every display key follows the pattern
                // WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_<ID>_50, and the key is written out literally
                // rather than built from the ID. When adding or renumbering a block, the ID and
                // the key must be changed together. Each key is looked up once, during the build,
                // and the returned text is stored on the entry rather than fetched again by later
                // calls.
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_1_50");
                // Entries are appended in block order. This is the order GetAllDisplayTimeZone
                // preserves and the order in which FirstOrDefault scans during a lookup.
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 2
                // Reassigning the variable does not touch the entry already added for ID 1,
                // because the list keeps its own reference to that object.
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 2;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_2_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 3
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 3;
                // First DayLightExist block, so it is the first to fill the start and end fields.
                // Its rule runs from the MARCH, WEEK2, SUNDAY keys at 02:00 to the NOVEMBER,
                // WEEK1, SUNDAY keys at 02:00. The same eight values recur unchanged for IDs 6, 8,
                // 10, 13, 18, 19, 20, 22, 25, 31, 32 and 37. ID 23 uses the same month, week and
                // day keys but different times.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_3_50");
                // Months, week ordinals and weekdays are stored as strings fetched by keys such as
                // WNV_SNTP_MARCH_50, not as numbers. Each entry therefore carries whatever text
                // those keys return at build time, and a block changes its rule only by naming
                // different keys.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                // Clock times are string literals in 24-hour HH:mm form with two digits per part,
                // such as 02:00, and do not go through the resource lookup. Minutes are not always
                // zero in this table: ID 133 uses 02:45 and 03:45. Keep the same two-digit layout
                // when editing these literals so they stay consistent with the rest of the table.
                timeZoneCDC.StartTime = "02:00";
                // The end fields follow the same key scheme as the start fields. A rule block sets
                // all four end fields even when a value repeats the start, as EndDay does here
                // with the same SUNDAY key as StartDay.
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                // In every block that calls it, SetDisplayTime runs only after all eight start and
                // end fields are assigned. Moving the call above any of those assignments would
                // make it run before that field holds this block's value.
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 4
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 4;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_4_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 5
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 5;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_5_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 6
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 6;
                // Same flag and the same eight rule values as ID 3. The two entries differ only in
                // their ID and display key.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_6_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 7
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 7;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_7_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 8
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 8;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_8_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 9
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 9;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_9_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 10
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 10;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_10_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 11
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 11;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_11_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 12
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 12;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_12_50");
                // First rule that starts in April instead of March: APRIL, WEEK1, SUNDAY at 02:00
                // through OCTOBER, WEEK_LAST, SUNDAY at 02:00. ID 15 carries exactly the same
                // eight values.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                // WEEK_LAST is used here as a week value for the first time. It is its own key,
                // separate from WEEK1, WEEK2 and WEEK3, so the entry stores whatever text that key
                // resolves to rather than a position number.
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 13
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 13;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_13_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 14
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 14;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_14_50");
                // The start month, September, falls later in the calendar than the end month,
                // April, so this rule's span runs across the turn of the year. IDs 26, 29, 115,
                // 118, 121, 122, 126, 130, 133 and 134 have the same shape, with the start month
                // in September or October and the end month in March or April.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_SEPTEMBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                // Saturday is used for both the start and the end day, unlike the Sunday used by
                // most rule blocks. IDs 35 and 61 also use Saturday on both ends.
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SATURDAY_50");
                // 22:00 is the latest start time in the table and appears only here and for ID 35.
                // Here the end time is also 22:00.
                timeZoneCDC.StartTime = "22:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SATURDAY_50");
                timeZoneCDC.EndTime = "22:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 15
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 15;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                // Same eight rule values as ID 12, from April, WEEK1, Sunday at 02:00 to October,
                // WEEK_LAST, Sunday at 02:00.
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_15_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 16
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 16;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_16_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 17
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 17;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_17_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 18
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 18;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                // IDs 18, 19 and 20 follow one another with identical March-to-November rules.
                // Only the ID and display key separate them, so matching on rule fields alone
                // cannot tell these entries apart.
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_18_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 19
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 19;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_19_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 20
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 20;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_20_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 21
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 21;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_21_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 22
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 22;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_22_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 23
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 23;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_23_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                // Same month, week and day keys as ID 3, but the times differ: 00:00 at the start
                // and 01:00 at the end. The two times in a rule are independent strings and do not
                // have to match.
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "01:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 24
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 24;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_24_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 25
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 25;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_25_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 26
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 26;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_26_50");
                // OCTOBER, WEEK1, SUNDAY at 00:00 through MARCH, WEEK_LAST, SUNDAY at 00:00. This
                // is the only rule in the table that ends in March, and its start falls later in
                // the calendar than its end.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "00:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 27
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 27;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_27_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 28
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 28;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_28_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 29
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 29;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_29_50");
                // SEPTEMBER, WEEK1, SUNDAY at 00:00 through APRIL, WEEK1, SUNDAY at 00:00. The
                // months match ID 14, but this rule uses Sunday at midnight on both ends instead
                // of Saturday at 22:00.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_SEPTEMBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "00:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 30
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 30;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_30_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 31
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 31;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_31_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 32
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 32;
                // First entry flagged DayLightOnly. It fills the same eight fields and calls
                // SetDisplayTime exactly as a DayLightExist block does, with the March-to-November
                // values of ID 3. Within this class, the flag is the only thing that tells the two
                // kinds apart, and GetAllDisplayTimeZone keeps both kinds. The other DayLightOnly
                // entries are IDs 115, 122 and 133.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightOnly;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_32_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 33
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 33;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_33_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 34
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 34;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_34_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 35
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 35;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_35_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                // WEEK_LAST with Saturday on both ends, from 22:00 to 23:00. The start and end
                // times differ here, unlike ID 14, which uses 22:00 for both.
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SATURDAY_50");
                timeZoneCDC.StartTime = "22:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SATURDAY_50");
                timeZoneCDC.EndTime = "23:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 36
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 36;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_36_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 37
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 37;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_37_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK2_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_NOVEMBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 38
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 38;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_38_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 39
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 39;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_39_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 40
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 40;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_40_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 41
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 41;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_41_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 42
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 42;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_42_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 43
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 43;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_43_50");
                // MARCH, WEEK_LAST, SUNDAY at 00:00 through OCTOBER, WEEK_LAST, SUNDAY at 01:00.
                // Every rule block from here through ID 68 uses March and October with WEEK_LAST
                // on both ends; those blocks differ only in weekday and times.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "01:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 44
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 44;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_44_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 45
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 45;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_45_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 46
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 46;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_46_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 47
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 47;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_47_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                // 01:00 to 02:00, one hour later on both ends than ID 43, with the same month,
                // week and day keys.
                timeZoneCDC.StartTime = "01:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 48
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 48;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_48_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 49
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 49;
                // First of four NotSupport entries: IDs 49, 56, 75 and 131. Like a
                // DayLightNotExist block, it sets no rule fields and skips SetDisplayTime.
                // GetAllDisplayTimeZone drops entries with this flag, but GetAllTimeZoneList and
                // GetTimeZoneDisplayByID still return them, so GetTimeZoneDisplayByID(49) finds an
                // entry that the display list leaves out.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.NotSupport;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_49_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 50
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 50;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_50_50");
                // IDs 50, 51, 52, 53 and 62 hold identical rules: MARCH, WEEK_LAST, SUNDAY at
                // 02:00 through OCTOBER, WEEK_LAST, SUNDAY at 03:00. Only the ID and display key
                // separate them, so matching an entry by its rule fields alone cannot pick one of
                // these five.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 51
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 51;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_51_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 52
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 52;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_52_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 53
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 53;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_53_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 54
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 54;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_54_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 55
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 55;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_55_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                // 03:00 to 04:00, the same hours used by ID 67 with the same months and by ID 134
                // with September and April.
                timeZoneCDC.StartTime = "03:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "04:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 56
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 56;
                // Second NotSupport entry. In the filtered display list, every entry from ID 57 to
                // ID 75 sits two places before its ID minus one; for example, ID 57 lands at index
                // 54 instead of 56.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.NotSupport;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_56_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 57
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 57;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_57_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 58
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 58;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_58_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                // The only rule whose start and end weekdays differ: FRIDAY at the start and
                // SUNDAY at the end, both at 02:00. Every other rule uses the same weekday key on
                // both ends.
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_FRIDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 59
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 59;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_59_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 60
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 60;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_60_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 61
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 61;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_61_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                // Saturday on both ends, from 00:00 to 01:00. The times match ID 43, which uses
                // Sunday instead.
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SATURDAY_50");
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SATURDAY_50");
                timeZoneCDC.EndTime = "01:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 62
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 62;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_62_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 63
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 63;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_63_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                // Friday on both ends, at 00:00 each. ID 58 is the only other rule that uses the
                // FRIDAY key, and there only at the start.
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_FRIDAY_50");
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_FRIDAY_50");
                timeZoneCDC.EndTime = "00:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 64
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 64;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_64_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 65
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 65;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_65_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 66
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 66;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_66_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 67
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 67;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_67_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                // Exact duplicate of ID 55's eight rule values: March, WEEK_LAST, Sunday at 03:00
                // through October, WEEK_LAST, Sunday at 04:00.
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "03:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "04:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 68
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 68;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_68_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_MARCH_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                // Same months, weeks and weekday as ID 43, but the end time is 00:00 instead of
                // 01:00, so both times here are midnight.
                timeZoneCDC.StartTime = "00:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "00:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 69
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 69;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_69_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 70
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 70;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_70_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 71
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 71;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_71_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 72
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 72;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_72_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 73
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 73;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_73_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 74
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 74;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_74_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 75
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 75;
                // Third NotSupport entry. It sits inside a long run of DayLightNotExist blocks
                // that covers ID 69 to ID 114, with only this ID breaking the run.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.NotSupport;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_75_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 76
                // IDs 76 through 114 are all DayLightNotExist: 39 consecutive blocks that each set
                // only the ID, the flag and the display key. Each has its own object and key, so
                // one of them can be edited without affecting its neighbours.
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 76;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_76_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 77
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 77;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_77_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 78
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 78;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_78_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 79
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 79;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_79_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 80
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 80;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_80_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 81
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 81;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_81_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 82
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 82;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_82_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 83
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 83;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_83_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 84
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 84;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_84_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 85
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 85;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_85_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 86
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 86;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_86_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 87
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 87;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_87_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 88
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 88;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_88_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 89
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 89;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_89_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 90
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 90;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_90_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 91
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 91;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_91_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 92
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 92;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_92_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 93
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 93;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_93_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 94
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 94;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_94_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 95
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 95;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_95_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 96
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 96;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_96_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 97
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 97;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_97_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 98
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 98;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_98_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 99
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 99;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_99_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 100
                // ID 100 is the first three-digit ID. Its key embeds the number without padding,
                // as TIMEZONE_100, and the entry sits at list index 99.
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 100;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_100_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 101
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 101;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_101_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 102
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 102;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_102_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 103
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 103;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_103_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 104
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 104;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_104_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 105
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 105;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_105_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 106
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 106;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_106_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 107
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 107;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_107_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 108
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 108;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_108_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 109
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 109;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_109_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 110
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 110;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_110_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 111
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 111;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_111_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 112
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 112;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_112_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 113
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 113;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_113_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 114
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 114;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_114_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 115
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 115;
                // Second DayLightOnly entry: OCTOBER, WEEK1, SUNDAY at 02:00 through APRIL, WEEK1,
                // SUNDAY at 03:00. IDs 118, 121 and 126 carry the same eight values flagged
                // DayLightExist, so they differ from this entry only in flag, ID and display key.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightOnly;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_115_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 116
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 116;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_116_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 117
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 117;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_117_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 118
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 118;
                // Same rule as ID 115, but flagged DayLightExist instead of DayLightOnly.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_118_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 119
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 119;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_119_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 120
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 120;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_120_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 121
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 121;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_121_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 122
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 122;
                // Third DayLightOnly entry. It matches ID 115 except that the end time is 02:00
                // rather than 03:00, which makes the start and end times equal.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightOnly;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_122_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "02:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 123
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 123;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_123_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 124
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 124;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_124_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 125
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 125;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_125_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 126
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 126;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_126_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_OCTOBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 127
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 127;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_127_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 128
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 128;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_128_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 129
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 129;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_129_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 130
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 130;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_130_50");
                // SEPTEMBER, WEEK_LAST, SUNDAY at 02:00 through APRIL, WEEK1, SUNDAY at 03:00.
                // Unlike most rules here, the start week and end week differ, with WEEK_LAST at
                // the start and WEEK1 at the end.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_SEPTEMBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 131
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 131;
                // Last of the four NotSupport entries. After filtering, every later entry sits
                // four places before its ID minus one; ID 132, for example, lands at index 127.
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.NotSupport;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_131_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 132
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 132;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_132_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 133
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 133;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightOnly;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_133_50");
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_SEPTEMBER_50");
                // The only use of the WEEK3 key in the table, and the only times with non-zero
                // minutes, 02:45 and 03:45. This is also the last DayLightOnly entry.
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK3_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "02:45";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "03:45";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 134
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 134;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_134_50");
                // SEPTEMBER, WEEK_LAST, SUNDAY at 03:00 through APRIL, WEEK1, SUNDAY at 04:00, one
                // hour later on both ends than ID 130.
                timeZoneCDC.StartMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_SEPTEMBER_50");
                timeZoneCDC.StartWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK_LAST_50");
                timeZoneCDC.StartDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.StartTime = "03:00";
                timeZoneCDC.EndMonth = XMLResourceManager.Default.GetMLString("WNV_SNTP_APRIL_50");
                timeZoneCDC.EndWeek = XMLResourceManager.Default.GetMLString("WNV_SNTP_WEEK1_50");
                timeZoneCDC.EndDay = XMLResourceManager.Default.GetMLString("WNV_SNTP_SUNDAY_50");
                timeZoneCDC.EndTime = "04:00";
                timeZoneCDC.SetDisplayTime();
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 135
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 135;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_135_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 136
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 136;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_136_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion

                #region 137
                // Final block. Once it is added, Count is 137, which keeps the guard at the top
                // from running the build again on later calls.
                timeZoneCDC = new TALVINIATimeZoneCDC();
                timeZoneCDC.ID = 137;
                timeZoneCDC.DayLightFlag = TimeZoneDayLight.DayLightNotExist;
                timeZoneCDC.TimeZoneDisplay = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIMEZONE_137_50");
                SNTPTimeZoneList.Add(timeZoneCDC);
                #endregion
            }
            // Reached whether or not the build ran. The caller gets the shared cached list, not a
            // copy.
            return SNTPTimeZoneList;
        }

        /// <summary>
        /// Returns the table without its NotSupport entries, which leaves 133 of the 137. It reads
        /// through GetAllTimeZoneList, so a first call here builds the table before filtering.
        /// </summary>
        public static List<TALVINIATimeZoneCDC> GetAllDisplayTimeZone()
        {
            // Where keeps the original order, and ToList makes a new list on every call. Changing
            // this list's membership leaves the cache untouched, but its elements are the cached
            // objects themselves. Positions shift after each removed ID: IDs 1 to 48 keep index ID
            // - 1, ID 50 moves to index 48, and ID 137 ends at index 132.
            return GetAllTimeZoneList().Where(item => item.DayLightFlag != TimeZoneDayLight.NotSupport).ToList();
        }

        /// <summary>
        /// Looks up one entry by ID, building the table first if it is empty. Each of the IDs 1 to
        /// 137 matches exactly one entry, NotSupport ones included. Any other value, such as 0, 138
        /// or a negative number, yields null.
        /// </summary>
        public static TALVINIATimeZoneCDC GetTimeZoneDisplayByID(int timeZoneID)
        {
            // Stays null whenever no entry has the requested ID.
            TALVINIATimeZoneCDC timeZoneCDC = null;
            // Inside this branch, the search reads through GetAllTimeZoneList rather than the
            // field directly, so a first call here builds the table before searching.
            if (SNTPTimeZoneList != null)
            {
                // FirstOrDefault returns the first entry in list order with a matching ID, or null
                // if there is none. Since each ID is added once, at most one entry matches. The
                // returned object is the one held in the cache, so setting its properties changes
                // the entry every later caller sees.
                timeZoneCDC = GetAllTimeZoneList().Where(item => item.ID == timeZoneID).FirstOrDefault();
            }
            // A caller passing an ID outside 1 to 137 gets null here and has to check for it
            // before reading any property.
            return timeZoneCDC;
        }
    }
}
