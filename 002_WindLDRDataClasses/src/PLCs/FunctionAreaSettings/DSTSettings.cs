/*
 * Holds one daylight saving time setup: an enable flag, a region, and a start and an end point,
 * each made of week, day of week, month and time. It converts that setup two ways. One way is to
 * and from localized display strings looked up through XMLResourceManager. The other is to and
 * from an 8-byte block: GetBinaryData writes byte 0 as the enable and region flags, then
 * MemberToBinaryCode packs the start point into bytes 1 to 3 and the end point into bytes 4 to 6.
 * SetBinaryData reverses this through BinaryCodeToMember, which writes straight into the fields by
 * ref. Input that matches no known string or code falls back to Custom or Disabled instead of
 * throwing, and Initialize restores that default state.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class DSTSettings
    {
        /// <summary>
        /// Custom is the default set by Initialize and the fallback for any unmatched string or
        /// code. The enum's numeric value is not what goes into the binary block, which uses the
        /// Region* constants instead.
        /// </summary>
        public enum DstRegion
        {
            Custom = 0,
            UsaCanada,
            Europe,
            Australia
        }
        /// <summary>
        /// Which occurrence of the weekday within the month. The enum values 1 to 6 are stored as
        /// the high nibble 0x10 to 0x60 of the day byte, not as themselves.
        /// </summary>
        public enum DstWeek
        {
            Disabled = 0,
            First,
            Second,
            Third,
            Fourth,
            Fifth,
            Last
        }
        public enum DstMonth
        {
            Disabled = 0,
            January,
            February,
            March,
            April,
            May,
            June,
            July,
            August,
            September,
            October,
            November,
            December
        }
        /// <summary>
        /// Numbered Monday = 1 to Sunday = 7, while the binary codes below number Sunday = 1 to
        /// Saturday = 7. MemberToBinaryCode therefore maps each day case by case: Sunday is enum 7
        /// but code 0x01, and Monday is enum 1 but code 0x02.
        /// </summary>
        public enum DstDoW
        {
            Disabled = 0,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Sunday
        }

        // byte constant
        private const byte DaylightSavingTimeDisable = 0x00;    // 0x**00
        /// <summary>
        /// Bit 0 of byte 0, and the only bit SetBinaryData tests to decide DstEnabled.
        /// </summary>
        private const byte DaylightSavingTimeEnable = 0x01;     // 0x**01
        /// <summary>
        /// Region codes sit in bits 1 to 3 of byte 0 (mask 0x0e). A byte with those bits all clear
        /// still decodes as Custom through the default branch.
        /// </summary>
        private const byte RegionCustom         = 0x02;         // 0x**02
        private const byte RegionUsaCanada      = 0x04;         // 0x**04
        private const byte RegionEurope         = 0x06;         // 0x**06
        private const byte RegionAustralia      = 0x08;         // 0x**08
        /// <summary>
        /// Written together with the enable bit whenever DST is enabled, but SetBinaryData does not
        /// test it, so it has no effect on decoding.
        /// </summary>
        private const byte BiassSettingEnable   = 0x10;         // 0x**10
        /// <summary>
        /// Default start and end time set by Initialize; after Initialize, GetBinaryData writes
        /// this value into both time bytes.
        /// </summary>
        public const byte TimeDisabled = 0x18;                  // 0x**18

        //for Month in Daylight Saving Table
        private const byte MonthDisable = 0x00;     // 0x0000
        /// <summary>
        /// Month codes equal the DstMonth enum values 1 to 12 and fill a whole byte at offset + 1.
        /// </summary>
        private const byte MonthJan = 0x01;         // 0x0001
        private const byte MonthFeb = 0x02;         // 0x0002
        private const byte MonthMar = 0x03;         // 0x0003
        private const byte MonthApr = 0x04;         // 0x0004
        private const byte MonthMay = 0x05;         // 0x0005
        private const byte MonthJun = 0x06;         // 0x0006
        private const byte MonthJul = 0x07;         // 0x0007
        private const byte MonthAug = 0x08;         // 0x0008
        private const byte MonthSep = 0x09;         // 0x0009
        private const byte MonthOct = 0x0a;         // 0x000a
        private const byte MonthNov = 0x0b;         // 0x000b
        private const byte MonthDec = 0x0c;         // 0x000c

        //for DayOfWeek in Daylight Saving Table
        private const byte DowDisable = 0x00;       // 0x0000
        /// <summary>
        /// Day codes use the low nibble of the byte at offset + 2. BinaryCodeToMember masks with
        /// 0x0f before matching, so a nibble of 0 or 8 to 15 decodes as Disabled.
        /// </summary>
        private const byte DowSun = 0x01;           // 0x0001
        private const byte DowMon = 0x02;           // 0x0002
        private const byte DowTue = 0x03;           // 0x0003
        private const byte DowWed = 0x04;           // 0x0004
        private const byte DowThu = 0x05;           // 0x0005
        private const byte DowFri = 0x06;           // 0x0006
        private const byte DowSat = 0x07;           // 0x0007

        //for Week in Daylight Saving Table
        private const byte WeekDisable = 0x00;      // 0x0000
        /// <summary>
        /// Week codes use the high nibble of the same byte as the day code, so the two are combined
        /// with OR; for example, the second Sunday is 0x20 | 0x01 = 0x21.
        /// </summary>
        private const byte WeekFirst = 0x10;        // 0x0010
        private const byte WeekSecond = 0x20;       // 0x0020
        private const byte WeekThird = 0x30;        // 0x0030
        private const byte WeekFourth = 0x40;       // 0x0040
        private const byte WeekFifth = 0x50;        // 0x0050
        private const byte WeekLast = 0x60;         // 0x0060

        /// <summary>
        /// Length of the array GetBinaryData returns; the layout fills bytes 0 to 6 and leaves byte
        /// 7 zero.
        /// </summary>
        public const int DSTSettingsBinaryCodeSize = 8;
        public const int NumberOfDaylightSavingTimeSettings = 2;
        public const int StartTimeRowIndex = 0;
        public const int EndTimeRowIndex = 1;


        //internal member
        private int InitialAddress;
        /// <summary>
        /// Every index is InitialAddress plus one of these offsets. InitialAddress is never
        /// assigned, so it stays 0: the start point takes bytes 1 to 3 and the end point bytes 4 to
        /// 6, three bytes each.
        /// </summary>
        private int StartTimeOffset = 1;    // 1Byte
        private int EndTimeOffset = 4;      // 1Byte

        private bool dstEnabled;
        private DstRegion region;
        private DstWeek dstStartWeek;
        private DstDoW dstStartDoW;
        private DstMonth dstStartMonth;
        private int dstStartTime;
        private DstWeek dstEndWeek;
        private DstDoW dstEndDoW;
        private DstMonth dstEndMonth;
        private int dstEndTime;
        /// <summary>
        /// Shared lookup used by every string getter and setter. Each setter compares against the
        /// same keys its getter emits, so a string taken from a getter maps back to the value that
        /// produced it.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #region Interface
        public DSTSettings()
        {
            Initialize();
        }
        /// <summary>
        /// Resets to DST off, the Custom region, and both points Disabled with time TimeDisabled.
        /// It can be called at any time to clear a configuration before reuse.
        /// </summary>
        public void Initialize()
        {
            dstEnabled = false;
            region = DstRegion.Custom;
            dstStartWeek = DstWeek.Disabled;
            dstStartDoW = DstDoW.Disabled;
            dstStartMonth = DstMonth.Disabled;
            dstStartTime = TimeDisabled;
            dstEndWeek = DstWeek.Disabled;
            dstEndDoW = DstDoW.Disabled;
            dstEndMonth = DstMonth.Disabled;
            dstEndTime = TimeDisabled;
        }
        /// <summary>
        /// Returns the localized enable or disable label for DstEnabled. There is no string setter
        /// for it; the flag changes only through the property or SetBinaryData.
        /// </summary>
        public string GetEnableDST()
        {
            if (DstEnabled)return xmlResourceManager.GetMLString("IDS_ENABLE");
            else return xmlResourceManager.GetMLString("IDS_DISABLE");
        }
        /// <summary>
        /// Custom, and any value outside the three named regions, yields the CUSTOM_1 label.
        /// </summary>
        public string GetDSTRegion()
        {
            switch(region)
            {
                case DstRegion.UsaCanada:
                    return  xmlResourceManager.GetMLString("USA_OR_CANADA");
                case DstRegion.Europe:
                    return xmlResourceManager.GetMLString("EUROPE");
                case DstRegion.Australia:
                    return xmlResourceManager.GetMLString("AUSTRALIA");
                case DstRegion.Custom:
                default:
                    return xmlResourceManager.GetMLString("CUSTOM_1");
            }
        }
        /// <summary>
        /// Inverse of GetDSTRegion, using exact, case-sensitive string equality. Any text that
        /// matches none of the three region labels sets Custom.
        /// </summary>
        public void SetDSTRegion(string dstRegion)
        {
            if (dstRegion == xmlResourceManager.GetMLString("USA_OR_CANADA")) region = DstRegion.UsaCanada;
            else if (dstRegion == xmlResourceManager.GetMLString("EUROPE")) region = DstRegion.Europe;
            else if (dstRegion == xmlResourceManager.GetMLString("AUSTRALIA")) region = DstRegion.Australia;
            else region = DstRegion.Custom;
        }
        /// <summary>
        /// Start and end share one converter, so a label change in GetDSTWeekString affects both
        /// points alike.
        /// </summary>
        public string GetDSTStartWeek()
        {
            return GetDSTWeekString(dstStartWeek);
        }
        public string GetDSTEndWeek()
        {
            return GetDSTWeekString(dstEndWeek);
        }
        /// <summary>
        /// Text that matches no week label stores Disabled (see GetDSTWeek).
        /// </summary>
        public void SetDSTStartWeek(string startWeek)
        {
            dstStartWeek = GetDSTWeek(startWeek);
        }
        public void SetDSTEndWeek(string endWeek)
        {
            dstEndWeek = GetDSTWeek(endWeek);
        }
        public string GetDSTStartDayOfWeek()
        {
            return GetDSTDayOfWeekString(dstStartDoW);
        }
        public string GetDSTEndDayOfWeek()
        {
            return GetDSTDayOfWeekString(dstEndDoW);
        }
        /// <summary>
        /// Text that matches no day label stores Disabled; the enum value, not the binary code, is
        /// kept here.
        /// </summary>
        public void SetDSTStartDayOfWeek(string startDow)
        {
            dstStartDoW = GetDSTDayOfWeek(startDow);
        }
        public void SetDSTEndDayOfWeek(string endDow)
        {
            dstEndDoW = GetDSTDayOfWeek(endDow);
        }
        public string GetDSTStartMonth()
        {
            return GetDSTMonthString(dstStartMonth);
        }
        public string GetDSTEndMonth()
        {
            return GetDSTMonthString(dstEndMonth);
        }
        /// <summary>
        /// Text that matches no month label stores Disabled.
        /// </summary>
        public void SetDSTStartMonth(string startMonth)
        {
            dstStartMonth = GetDSTMonth(startMonth);
        }
        public void SetDSTEndMonth(string endMonth)
        {
            dstEndMonth = GetDSTMonth(endMonth);
        }
        /// <summary>
        /// Builds a new 8-byte array on each call. Byte 0 comes from the enable flag and the
        /// region, then the start and end points are packed. Enabled with Europe gives 0x01 | 0x10
        /// | 0x06 = 0x17. Disabled with Europe gives 0x06, because the region is written whether or
        /// not DST is enabled.
        /// </summary>
        public byte[] GetBinaryData()
        {
            byte[] binaryData = new byte[DSTSettingsBinaryCodeSize];

            // set Address binaryData[0].Bit{0} -> daylight saving time settings
            // and DST Region(bit1-bit3)
            if (DstEnabled) binaryData[InitialAddress] = DaylightSavingTimeEnable | BiassSettingEnable;
            else binaryData[InitialAddress] = DaylightSavingTimeDisable;
            // Region bits are ORed onto the flag already in byte 0, so the enable assignment above
            // must come first.
            switch (region)
            {
                case DstRegion.UsaCanada:
                    binaryData[InitialAddress] |= RegionUsaCanada;
                    break;

                case DstRegion.Europe:
                    binaryData[InitialAddress] |= RegionEurope;
                    break;

                case DstRegion.Australia:
                    binaryData[InitialAddress] |= RegionAustralia;
                    break;

                case DstRegion.Custom:
                default:
                    binaryData[InitialAddress] |= RegionCustom;
                    break;
            }

            // set Address binaryData[1] -> daylight saving time start point
            //                binaryData[4] -> daylight saving time end point
            MemberToBinaryCode(binaryData, StartTimeOffset, dstStartTime, dstStartMonth, dstStartDoW, dstStartWeek);

            // set Address binaryData[4] -> daylight saving time end point
            MemberToBinaryCode(binaryData, EndTimeOffset, dstEndTime, dstEndMonth, dstEndDoW, dstEndWeek);

            return (binaryData);
        }
        /// <summary>
        /// Decodes a block laid out as GetBinaryData writes it. It reads only bytes 0 to 6, so the
        /// array must hold at least seven bytes or indexing throws. Every field is overwritten:
        /// unknown codes become Custom or Disabled, and each time byte is taken as is (0 to 255).
        /// </summary>
        public void SetBinaryData(byte[] binaryData)
        {
            // takeout Daylight Saving Time setting from Address 0
            if ((binaryData[InitialAddress] & DaylightSavingTimeEnable) != 0) DstEnabled = true;
            else DstEnabled = false;

            // takeout DST Region(bit1-bit3) from Address 0
            switch (binaryData[InitialAddress] & 0x0e)
            {
                // The masked values 0x00, 0x0a, 0x0c and 0x0e have no named case and fall to
                // Custom.
                case RegionUsaCanada:
                    region = DstRegion.UsaCanada;
                    break;

                case RegionEurope:
                    region = DstRegion.Europe;
                    break;

                case RegionAustralia:
                    region = DstRegion.Australia;
                    break;
                case RegionCustom:
                default:
                    region = DstRegion.Custom;
                    break;
            }

            // takeout Daylight Saving Time Point information from Address 1, 4
            BinaryCodeToMember(binaryData, StartTimeOffset, ref dstStartTime, ref dstStartMonth, ref dstStartDoW, ref dstStartWeek);
            // The end point is read from offset 4 in the same way as the start point from offset
            // 1.
            BinaryCodeToMember(binaryData, EndTimeOffset, ref dstEndTime, ref dstEndMonth, ref dstEndDoW, ref dstEndWeek);


        }

        #endregion Interface

        #region Properties
        public Boolean DstEnabled
        {
            get
            {
                return (dstEnabled);
            }
            set
            {
                dstEnabled = value;
            }
        }
        /// <summary>
        /// Stored as an int but written as a single byte, so GetBinaryData keeps only the low 8
        /// bits of values above 255; for example, 300 becomes 44. The same applies to DstEndTime.
        /// </summary>
        public int DstStartTime
        {
            get
            {
                return (dstStartTime);
            }
            set
            {
                dstStartTime = value;
            }
        }
        public int DstEndTime
        {
            get
            {
                return (dstEndTime);
            }
            set
            {
                dstEndTime = value;
            }
        }
        /// <summary>
        /// Month, day of week and week have getters only. They change through the string setters or
        /// SetBinaryData.
        /// </summary>
        public DstMonth DstStartMonth
        {
            get
            {
                return (dstStartMonth);
            }
        }
        public DstMonth DstEndMonth
        {
            get
            {
                return (dstEndMonth);
            }
        }
        public DstDoW DstStartDoW
        {
            get
            {
                return (dstStartDoW);
            }
        }
        public DstDoW DstEndDoW
        {
            get
            {
                return (dstEndDoW);
            }
        }
        public DstWeek DstStartWeek
        {
            get
            {
                return (dstStartWeek);
            }
        }
        public DstWeek DstEndWeek
        {
            get
            {
                return (dstEndWeek);
            }
        }
        #endregion Properties

        #region internal Definition

        /// <summary>
        /// Disabled, and any value outside First to Last, returns an empty string. Each key here is
        /// the same one GetDSTWeek compares against.
        /// </summary>
        private string GetDSTWeekString(DstWeek week)
        {
            switch (week)
            {
                case DstWeek.First:
                    return xmlResourceManager.GetMLString("DST_FIRST");
                case DstWeek.Second:
                    return xmlResourceManager.GetMLString("DST_SECOND");
                case DstWeek.Third:
                    return xmlResourceManager.GetMLString("DST_THIRD");
                case DstWeek.Fourth:
                    return xmlResourceManager.GetMLString("DST_FOURTH");
                case DstWeek.Fifth:
                    return xmlResourceManager.GetMLString("DST_FIFTH");
                case DstWeek.Last:
                    return xmlResourceManager.GetMLString("DST_LAST");
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Checks the labels in order from First to Last and returns Disabled when none equals the
        /// input.
        /// </summary>
        private DstWeek GetDSTWeek(string week)
        {
            if (week == xmlResourceManager.GetMLString("DST_FIRST")) return DstWeek.First;
            else if (week == xmlResourceManager.GetMLString("DST_SECOND")) return DstWeek.Second;
            else if (week == xmlResourceManager.GetMLString("DST_THIRD")) return DstWeek.Third;
            else if (week == xmlResourceManager.GetMLString("DST_FOURTH")) return DstWeek.Fourth;
            else if (week == xmlResourceManager.GetMLString("DST_FIFTH")) return DstWeek.Fifth;
            else if (week == xmlResourceManager.GetMLString("DST_LAST")) return DstWeek.Last;
            else return DstWeek.Disabled;
        }
        /// <summary>
        /// Disabled and any unlisted value return an empty string; the keys match those in
        /// GetDSTDayOfWeek.
        /// </summary>
        private string GetDSTDayOfWeekString(DstDoW dow)
        {
            switch (dow)
            {
                case DstDoW.Monday:
                    return xmlResourceManager.GetMLString("DST_MONDAY");
                case DstDoW.Tuesday:
                    return xmlResourceManager.GetMLString("DST_TUESDAY");
                case DstDoW.Wednesday:
                    return xmlResourceManager.GetMLString("DST_WEDNESDAY");
                case DstDoW.Thursday:
                    return xmlResourceManager.GetMLString("DST_THURSDAY");
                case DstDoW.Friday:
                    return xmlResourceManager.GetMLString("DST_FRIDAY");
                case DstDoW.Saturday:
                    return xmlResourceManager.GetMLString("DST_SATURDAY");
                case DstDoW.Sunday:
                    return xmlResourceManager.GetMLString("DST_SUNDAY");
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns Disabled when the input equals none of the seven day labels.
        /// </summary>
        private DstDoW GetDSTDayOfWeek(string dow)
        {
            if (dow == xmlResourceManager.GetMLString("DST_MONDAY")) return DstDoW.Monday;
            else if (dow == xmlResourceManager.GetMLString("DST_TUESDAY")) return DstDoW.Tuesday;
            else if (dow == xmlResourceManager.GetMLString("DST_WEDNESDAY")) return DstDoW.Wednesday;
            else if (dow == xmlResourceManager.GetMLString("DST_THURSDAY")) return DstDoW.Thursday;
            else if (dow == xmlResourceManager.GetMLString("DST_FRIDAY")) return DstDoW.Friday;
            else if (dow == xmlResourceManager.GetMLString("DST_SATURDAY")) return DstDoW.Saturday;
            else if (dow == xmlResourceManager.GetMLString("DST_SUNDAY")) return DstDoW.Sunday;
            else return DstDoW.Disabled;
        }
        /// <summary>
        /// Uses the two-argument lookup, passing the English month name with each key. GetDSTMonth
        /// passes the identical pairs, so both directions resolve to the same text.
        /// </summary>
        private string GetDSTMonthString(DstMonth month)
        {
            switch (month)
            {
                case DstMonth.January:
                    return xmlResourceManager.GetMLString("MONTH_01", "January");
                case DstMonth.February:
                    return xmlResourceManager.GetMLString("MONTH_02", "February");
                case DstMonth.March:
                    return xmlResourceManager.GetMLString("MONTH_03", "March");
                case DstMonth.April:
                    return xmlResourceManager.GetMLString("MONTH_04", "April");
                case DstMonth.May:
                    return xmlResourceManager.GetMLString("MONTH_05", "May");
                case DstMonth.June:
                    return xmlResourceManager.GetMLString("MONTH_06", "June");
                case DstMonth.July:
                    return xmlResourceManager.GetMLString("MONTH_07", "July");
                case DstMonth.August:
                    return xmlResourceManager.GetMLString("MONTH_08", "August");
                case DstMonth.September:
                    return xmlResourceManager.GetMLString("MONTH_09", "September");
                case DstMonth.October:
                    return xmlResourceManager.GetMLString("MONTH_10", "October");
                case DstMonth.November:
                    return xmlResourceManager.GetMLString("MONTH_11", "November");
                case DstMonth.December:
                    return xmlResourceManager.GetMLString("MONTH_12", "December");
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Compares against the same key and name pairs as GetDSTMonthString and returns Disabled
        /// when none matches.
        /// </summary>
        private DstMonth GetDSTMonth(string month)
        {
            if (month == xmlResourceManager.GetMLString("MONTH_01", "January")) return DstMonth.January;
            else if (month == xmlResourceManager.GetMLString("MONTH_02", "February")) return DstMonth.February;
            else if (month == xmlResourceManager.GetMLString("MONTH_03", "March")) return DstMonth.March;
            else if (month == xmlResourceManager.GetMLString("MONTH_04", "April")) return DstMonth.April;
            else if (month == xmlResourceManager.GetMLString("MONTH_05", "May")) return DstMonth.May;
            else if (month == xmlResourceManager.GetMLString("MONTH_06", "June")) return DstMonth.June;
            else if (month == xmlResourceManager.GetMLString("MONTH_07", "July")) return DstMonth.July;
            else if (month == xmlResourceManager.GetMLString("MONTH_08", "August")) return DstMonth.August;
            else if (month == xmlResourceManager.GetMLString("MONTH_09", "September")) return DstMonth.September;
            else if (month == xmlResourceManager.GetMLString("MONTH_10", "October")) return DstMonth.October;
            else if (month == xmlResourceManager.GetMLString("MONTH_11", "November")) return DstMonth.November;
            else if (month == xmlResourceManager.GetMLString("MONTH_12", "December")) return DstMonth.December;
            else return DstMonth.Disabled;
        }



        /// <summary>
        /// Writes one point as three bytes starting at InitialAddress + offset: the time, the month
        /// code, then the day code in the low nibble with the week code ORed into the high nibble.
        /// The day switch assigns with = and the week switch uses |=, so the day must be written
        /// first; swapping them would erase the week. Example: time 2, March, Sunday, Second week
        /// at offset 1 gives bytes 1 to 3 = 0x02, 0x03, 0x21.
        /// </summary>
        private void MemberToBinaryCode(byte[] binaryData, int offset, int time, DstMonth month, DstDoW doW, DstWeek week)
        {
            binaryData[InitialAddress + offset] = (byte)time;

            switch (month)
            {
                case DstMonth.January:
                    binaryData[InitialAddress + offset + 1] = MonthJan;
                    break;

                case DstMonth.February:
                    binaryData[InitialAddress + offset + 1] = MonthFeb;
                    break;

                case DstMonth.March:
                    binaryData[InitialAddress + offset + 1] = MonthMar;
                    break;

                case DstMonth.April:
                    binaryData[InitialAddress + offset + 1] = MonthApr;
                    break;

                case DstMonth.May:
                    binaryData[InitialAddress + offset + 1] = MonthMay;
                    break;

                case DstMonth.June:
                    binaryData[InitialAddress + offset + 1] = MonthJun;
                    break;

                case DstMonth.July:
                    binaryData[InitialAddress + offset + 1] = MonthJul;
                    break;

                case DstMonth.August:
                    binaryData[InitialAddress + offset + 1] = MonthAug;
                    break;

                case DstMonth.September:
                    binaryData[InitialAddress + offset + 1] = MonthSep;
                    break;

                case DstMonth.October:
                    binaryData[InitialAddress + offset + 1] = MonthOct;
                    break;

                case DstMonth.November:
                    binaryData[InitialAddress + offset + 1] = MonthNov;
                    break;

                case DstMonth.December:
                    binaryData[InitialAddress + offset + 1] = MonthDec;
                    break;

                case DstMonth.Disabled:
                default:
                    binaryData[InitialAddress + offset + 1] = MonthDisable;
                    break;
            }

            switch (doW)
            {
                case DstDoW.Monday:
                    binaryData[InitialAddress + offset + 2] = DowMon;
                    break;

                case DstDoW.Tuesday:
                    binaryData[InitialAddress + offset + 2] = DowTue;
                    break;

                case DstDoW.Wednesday:
                    binaryData[InitialAddress + offset + 2] = DowWed;
                    break;

                case DstDoW.Thursday:
                    binaryData[InitialAddress + offset + 2] = DowThu;
                    break;

                case DstDoW.Friday:
                    binaryData[InitialAddress + offset + 2] = DowFri;
                    break;

                case DstDoW.Saturday:
                    binaryData[InitialAddress + offset + 2] = DowSat;
                    break;

                case DstDoW.Sunday:
                    binaryData[InitialAddress + offset + 2] = DowSun;
                    break;

                case DstDoW.Disabled:
                default:
                    binaryData[InitialAddress + offset + 2] = DowDisable;
                    break;
            }

            // ORs into the byte the day switch just assigned; Disabled ORs in zero and leaves the
            // day nibble as it is.
            switch (week)
            {
                case DstWeek.First:
                    binaryData[InitialAddress + offset + 2] |= WeekFirst;
                    break;

                case DstWeek.Second:
                    binaryData[InitialAddress + offset + 2] |= WeekSecond;
                    break;

                case DstWeek.Third:
                    binaryData[InitialAddress + offset + 2] |= WeekThird;
                    break;

                case DstWeek.Fourth:
                    binaryData[InitialAddress + offset + 2] |= WeekFourth;
                    break;

                case DstWeek.Fifth:
                    binaryData[InitialAddress + offset + 2] |= WeekFifth;
                    break;

                case DstWeek.Last:
                    binaryData[InitialAddress + offset + 2] |= WeekLast;
                    break;

                case DstWeek.Disabled:
                default:
                    binaryData[InitialAddress + offset + 2] |= WeekDisable;
                    break;
            }
        }

        /// <summary>
        /// Reverse of MemberToBinaryCode for the same three bytes. Results are written through ref
        /// so SetBinaryData can pass its fields directly. The third byte is split with 0x0f for the
        /// day and 0xf0 for the week, so 0x21 yields Sunday and Second. Month bytes outside 1 to 12
        /// and nibbles with no matching code become Disabled.
        /// </summary>
        private void BinaryCodeToMember(byte[] binaryData, int offset, ref int time, ref DstMonth month, ref DstDoW doW, ref DstWeek week)
        {
            // The time is copied without checking, so any byte value from 0 to 255 is accepted.
            time = binaryData[InitialAddress + offset];

            // takeout time(1,4) month(2,5) dow(3,6) information
            switch (binaryData[InitialAddress + offset + 1])
            {
                case MonthJan:
                    month = DstMonth.January;
                    break;

                case MonthFeb:
                    month = DstMonth.February;
                    break;

                case MonthMar:
                    month = DstMonth.March;
                    break;

                case MonthApr:
                    month = DstMonth.April;
                    break;

                case MonthMay:
                    month = DstMonth.May;
                    break;

                case MonthJun:
                    month = DstMonth.June;
                    break;

                case MonthJul:
                    month = DstMonth.July;
                    break;

                case MonthAug:
                    month = DstMonth.August;
                    break;

                case MonthSep:
                    month = DstMonth.September;
                    break;

                case MonthOct:
                    month = DstMonth.October;
                    break;

                case MonthNov:
                    month = DstMonth.November;
                    break;

                case MonthDec:
                    month = DstMonth.December;
                    break;

                case MonthDisable:
                default:
                    month = DstMonth.Disabled;
                    break;
            }

            switch (binaryData[InitialAddress + offset + 2] & 0x0f)
            {
                case DowMon:
                    doW = DstDoW.Monday;
                    break;

                case DowTue:
                    doW = DstDoW.Tuesday;
                    break;

                case DowWed:
                    doW = DstDoW.Wednesday;
                    break;

                case DowThu:
                    doW = DstDoW.Thursday;
                    break;

                case DowFri:
                    doW = DstDoW.Friday;
                    break;

                case DowSat:
                    doW = DstDoW.Saturday;
                    break;

                case DowSun:
                    doW = DstDoW.Sunday;
                    break;

                case DowDisable:
                default:
                    doW = DstDoW.Disabled;
                    break;
            }
            switch (binaryData[InitialAddress + offset + 2] & 0xf0)
            {
                case WeekFirst:
                    week = DstWeek.First;
                    break;

                case WeekSecond:
                    week = DstWeek.Second;
                    break;

                case WeekThird:
                    week = DstWeek.Third;
                    break;

                case WeekFourth:
                    week = DstWeek.Fourth;
                    break;

                case WeekFifth:
                    week = DstWeek.Fifth;
                    break;

                case WeekLast:
                    week = DstWeek.Last;
                    break;

                case WeekDisable:
                default:
                    week = DstWeek.Disabled;
                    break;
            }
        }

        #endregion internal Definition
    }

}
