/*
 * Converts a calendar, clock or elapsed-time display part between the editor's CalendarCDC model
 * and a fixed binary record, and also computes that record's size, link entries and device-table
 * entries. SetData fills a header, three action-data structs and optional AM/PM, month-name and
 * weekday-name tables from a component; Write then emits base data, trigger data, header, part
 * name, comment and the three ranges in that order. Read consumes the same sequence into the
 * structs, and GetData(ScreenCountManager) turns the structs back into a component. The text
 * encoding in enc and the isTTSelected flag come from the font and time settings, so they must be
 * set before the example text is sized, written or decoded and before the optional tables are
 * sized, written or read. GetSize and GetActionDataRange1StructSize add up the same fields the
 * Write methods emit, and SetPartsLinkData uses the base and trigger sizes to place its second
 * link entry after them.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text;

using WindOINV3.CDC;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Global;

using WindOINV3.Data.DataObjects;
#endregion

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds one calendar part as plain structs between loading and saving. The structs are filled
    /// either from a CalendarCDC (SetData) or from a stream (Read), and they are turned back into a
    /// CDC (GetData) or written to a stream (Write). The private fields enc, fontIndex and
    /// isTTSelected are shared by these paths and change how many bytes get read and written.
    /// </summary>
    public class CalendarSO : DataDisplaySO
    {
        #region Structure declaration

        /// <summary>
        /// Fixed part of the calendar header. WriteHeaderRangeData emits it field by field as
        /// 1+1+2+2+2+1+1+1+1 = 12 bytes, the same fixed count GetHeaderSize uses before it adds the
        /// part name and comment bytes.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public Byte headerSize;
            public Byte partID;
            public Int16 partNo;
            public Int16 currentMode;
            public Int16 revisionNo;
            public Byte dummy1;
            public Byte dummy2;
            /// <summary>
            /// Two reserved bytes. ReadHeaderRangeData and WriteHeaderRangeData index [0] and [1]
            /// directly, so the array must be allocated with at least two elements, as the bool
            /// constructor does.
            /// </summary>
            public Byte[] dummy3;
            /// <summary>
            /// Constructor of Header Range Structure for datadisplaySO
            /// </summary>
            /// <param name="dummy"></param>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // The bool argument is never read. These values are the defaults for a new
                // calendar header: partID 17 and revisionNo 10. headerSize stays 0 until
                // SetHeaderRangeStruct computes it.
                headerSize = 0;
                partID= 17;
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;
                dummy1 = 0;
                dummy2 = 0;
                dummy3 = new Byte[2];
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
            {
                // MemberwiseClone on the boxed source copies every field by value. dummy3,
                // however, is an array reference, so the copy and the source share the same two
                // reserved bytes.
                this = (HEADERRANGE_STRUCT) headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// First action range: calendar type, formats, text position, colours and font settings.
        /// The writer emits the fields in its own order, which differs from the declaration order;
        /// for example Layer is written fourth, ahead of the device address. StringSize, BlockSize,
        /// the example text and the optional name tables follow.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            private byte calendarType;
            private byte clockType;
            private byte usedevice;

            /// <summary>
            /// Exposed both as a public field and through the UseValueDevcieAddress property.
            /// SetPrimaryDataRange1Struct passes the field by ref to GetDeviceInfo, and a property
            /// cannot be passed by ref.
            /// </summary>
            public DEVICE_STRUCT useValueDevcieAddress;

            /// <summary>
            /// When the component is rebuilt, 1 maps to the front layer and every other value maps
            /// to the back layer. SetData writes 1 for the front layer and 0 for anything else.
            /// </summary>
            public byte Layer;
            
            /// <summary>
            /// For Clock and ClockAndAlarm calendars this holds the CalenderTime value directly.
            /// For Elapsedtime calendars it holds that value minus 6.
            /// </summary>
            private byte timeFormat;
            private byte dateFormat;
            /// <summary>
            /// The value 3 marks custom month names. The 144-byte MONTH_STRUCT table is then
            /// counted in BlockSize, written and read after the example text.
            /// </summary>
            private byte monthFormat;
            /// <summary>
            /// The value 4 marks custom weekday names, which brings the 84-byte WEEK_STRUCT table
            /// into BlockSize, Write and Read. On save its starting value depends on the UI
            /// language.
            /// </summary>
            private byte weekFormat;

            /// <summary>
            /// Byte length of the stored example text. On save it comes from
            /// Helper.Get4nAlignedTextLength using the current enc; on load it is read from the
            /// stream, and exactly this many bytes are then read as the example text.
            /// </summary>
            private int stringSize;
            /// <summary>
            /// StringSize plus the sizes of whichever optional tables are present: 24 bytes for
            /// AM/PM text, 84 for custom weekday names and 144 for custom month names.
            /// GetActionDataRange1StructSize adds this value to the fixed fields.
            /// </summary>
            private int blockSize;

            /// <summary>
            /// Display template string containing identifiers such as Y0, M1, D0, h0, m0, s0, t0
            /// and W0. Helper.GetCalendarDisplayArray splits it into elements, and the separators
            /// and the write-time encoding are worked out from those elements.
            /// </summary>
            private string exampleTxt;

            /// <summary>
            /// Text anchor inside the action box, computed by SetXTextPoint and SetYTextPoint from
            /// the horizontal and vertical alignment.
            /// </summary>
            public short displayPointX;
            public short displayPointY;

            /// <summary>
            /// Colour indices from OItypeData.QueryOIDataFromRGB; on load they are turned back to
            /// RGB with QueryRGBFromByteColorVal.
            /// </summary>
            public byte textColor;
            public byte textBg;
            public byte shadowColor;
            /// <summary>
            /// Text size code: 1 maps to eTextSize.small and 2 to eTextSize.middle. Any other value
            /// leaves FontSizeIndex untouched when the CDC is rebuilt.
            /// </summary>
            public byte size;
            public byte fontType;

            public byte style;
            /// <summary>
            /// Written and read only for fonts that are not outline fonts. For the large and medium
            /// TT fonts heightMagnify is saved as 0 and widthMagnify holds the CDC's FontWidth
            /// directly.
            /// </summary>
            public byte heightMagnify;
            public byte widthMagnify;
            public byte direction;
            public byte align;
            public byte rotation;
            public byte spaceLines;

            public byte CalendarType
            {
                get { return calendarType; }
                set { calendarType = value; }
            }

            public byte ClockType
            {
                get { return clockType; }
                set { clockType = value; }
            }

            public byte Usedevice
            {
                get { return usedevice; }
                set { usedevice = value; }
            }

            public DEVICE_STRUCT UseValueDevcieAddress
            {
                get { return useValueDevcieAddress; }
                set { useValueDevcieAddress = value; }
            }

            public byte TimeFormat
            {
                get { return timeFormat; }
                set { timeFormat = value; }
            }

            public byte DateFormat
            {
                get { return dateFormat; }
                set { dateFormat = value; }
            }

            public byte MonthFormat
            {
                get { return monthFormat; }
                set { monthFormat = value; }
            }

            public byte WeekFormat
            {
                get { return weekFormat; }
                set { weekFormat = value; }
            }

            public int StringSize
            {
                get { return stringSize; }
                set { stringSize = value; }
            }

            public int BlockSize
            {
                get { return blockSize; }
                set { blockSize = value; }
            }

            public string ExampleTxt
            {
                get { return exampleTxt; }
                set { exampleTxt = value; }
            }

            /// <summary>
            /// Constructor of Calendar Action Data Structure for datadisplaySO
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                // Defaults for a new part: timeFormat 4, size 2 (middle), fontType 1, both
                // magnifications 1 and align 16. Both format codes for custom names start off
                // (month 0, week 0), so no optional tables are present until SetData sets them.
                calendarType = 0;
                Layer = 0;
                clockType = 0;
                usedevice = 0;
                dateFormat = 0;
                timeFormat = 4;
                monthFormat = 0;
                weekFormat = 0;
                stringSize = 0;
                blockSize = 0;
                useValueDevcieAddress = new DEVICE_STRUCT(true);
                exampleTxt = string.Empty;
                displayPointX = 0;
                displayPointY = 0;
                textColor = 0;
                textBg = 0;
                shadowColor = 0;
                size = 2;
                fontType = 1;
                style = 0;
                heightMagnify = 1;
                widthMagnify = 1;
                direction = 0;
                align = 16;
                rotation = 0;
                spaceLines = 0;
            }

            /// <summary>
            /// Copies every field through MemberwiseClone on the boxed source. DEVICE_STRUCT and
            /// the string are copied as the runtime copies them; no arrays are allocated.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT objActionDataRang1Struct)
            {
                this = (ACTIONDATARANGE1_STRUCT)objActionDataRang1Struct.MemberwiseClone();
            }
        }


        /// <summary>
        /// Alarm settings. alarmTimeSetting selects which half is serialized: when it is 0 the
        /// fourteen Int64 on/off values are read and written; otherwise the fourteen DEVICE_STRUCT
        /// addresses are. alarmDevice is written in both cases.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            //Alarm check point
            public byte alarmCheck;
            /// <summary>
            /// Saved as 0x00 for direct input and 0xFF for indirect input. On load, 0 means direct
            /// input and any other value means indirect input.
            /// </summary>
            public byte alarmTimeSetting;
            /// <summary>
            /// 0 when the off-time check is clear and 1 when it is set. Any nonzero value reads
            /// back as checked.
            /// </summary>
            public byte alarmType;
            /// <summary>
            /// Saved as 0 or 2; on load any nonzero value sets NotShowCalendar to checked.
            /// </summary>
            public byte behaviorDisplay;

            /// <summary>
            /// Direct-input alarm values are stored so that their hexadecimal digits spell the
            /// decimal value: minute 23 is stored as 0x23, which is 35. The CDC conversion methods
            /// apply this in both directions.
            /// </summary>
            public long alarmMonthOn;
            public long alarmYearOn;
            public long alarmHourOn;
            public long alarmDayOn;
            public long alarmSecondOn;
            public long alarmMinuteOn;
            public long alarmDayoftheWeekOn;
            public long alarmMonthOff;
            public long alarmYearOff;
            public long alarmHourOff;
            public long alarmDayOff;
            public long alarmSecondOff;
            public long alarmMinuteOff;
            public long alarmDayoftheWeekOff;

            /// <summary>
            /// Device addresses used when alarmTimeSetting is nonzero. GetData(ReadTableSO)
            /// registers all of them with the read table whatever the mode, so the defaults of
            /// unused entries are also passed along.
            /// </summary>
            public DEVICE_STRUCT alarmMonthOnDev;
            public DEVICE_STRUCT alarmYearOnDev;
            public DEVICE_STRUCT alarmHourOnDev;
            public DEVICE_STRUCT alarmDayOnDev;
            public DEVICE_STRUCT alarmSecondOnDev;
            public DEVICE_STRUCT alarmMinuteOnDev;
            public DEVICE_STRUCT alarmDayoftheWeekOnDev;
            public DEVICE_STRUCT alarmMonthOffDev;
            public DEVICE_STRUCT alarmYearOffDev;
            public DEVICE_STRUCT alarmHourOffDev;
            public DEVICE_STRUCT alarmDayOffDev;
            public DEVICE_STRUCT alarmSecondOffDev;
            public DEVICE_STRUCT alarmMinuteOffDev;
            public DEVICE_STRUCT alarmDayoftheWeekOffDev;
            public DEVICE_STRUCT alarmDevice;

            /// <summary>
            /// Constructor of Calendar Range2 Data Structure for datadisplaySO
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                // A new part starts with direct input, no check bits, no off time and default
                // device addresses.
                alarmCheck = 0;
                alarmTimeSetting = 0;
                alarmType = 0;
                behaviorDisplay = 0;
                alarmMonthOn = 0;
                alarmYearOn = 0;
                alarmHourOn = 0;
                alarmDayOn = 0;
                alarmSecondOn = 0;
                alarmMinuteOn = 0;
                alarmDayoftheWeekOn = 0;
                alarmMonthOff = 0;
                alarmYearOff = 0;
                alarmHourOff = 0;
                alarmDayOff = 0;
                alarmSecondOff = 0;
                alarmMinuteOff = 0;
                alarmDayoftheWeekOff = 0;
                alarmMonthOnDev = new DEVICE_STRUCT();
                alarmYearOnDev = new DEVICE_STRUCT();
                alarmHourOnDev = new DEVICE_STRUCT();
                alarmDayOnDev = new DEVICE_STRUCT();
                alarmSecondOnDev = new DEVICE_STRUCT();
                alarmMinuteOnDev = new DEVICE_STRUCT();
                alarmDayoftheWeekOnDev = new DEVICE_STRUCT();
                alarmMonthOffDev = new DEVICE_STRUCT();
                alarmYearOffDev = new DEVICE_STRUCT();
                alarmHourOffDev = new DEVICE_STRUCT();
                alarmDayOffDev = new DEVICE_STRUCT();
                alarmSecondOffDev = new DEVICE_STRUCT();
                alarmMinuteOffDev = new DEVICE_STRUCT();
                alarmDayoftheWeekOffDev = new DEVICE_STRUCT();
                alarmDevice = new DEVICE_STRUCT();
            }

            /// <summary>
            /// Shallow copy through MemberwiseClone. The Int64 and DEVICE_STRUCT fields are value
            /// copies of the source's current contents.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT objActionDataRang2Struct)
            {
                this = (ACTIONDATARANGE2_STRUCT)objActionDataRang2Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Part size and library appearance. On disk the off and on layer records follow
        /// onLibraryLayerNo, with counts taken from offLibraryLayerNo and onLibraryLayerNo, and
        /// passwordDisplay and two reserved bytes come after them.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public short width;
            public short height;
            public short partsLibraryID;
            public short dummy;
            /// <summary>
            /// Both kinds 3 means a picture image and both 0 means no image; any other combination
            /// becomes a standard image when the CDC is rebuilt.
            /// </summary>
            public byte kindOfOFFLibrary;
            public byte kindOfOnLibrary;
            public byte offLibraryLayerNo;
            public byte onLibraryLayerNo;

            /// <summary>
            /// Raw security value. It defaults to 65535, and 65535 is also the value
            /// GetPrimaryDataRange3Struct passes to Helper.GetSecurityGroup as its second argument.
            /// </summary>
            public ushort passwordDisplay;
            /// <summary>
            /// Two reserved bytes, indexed directly by the read and write methods, so the array
            /// must exist with at least two entries.
            /// </summary>
            public Byte[] dummy2;

            /// <summary>
            /// Constructor of Calendar Range3 Data Structure for datadisplaySO
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                // Library kinds start at 1 on both sides. That combination reads back as a
                // standard image, and SetLayerData keeps it for standard images.
                width = 0;
                height = 0;
                partsLibraryID = 0;
                this.dummy = 0;
                kindOfOFFLibrary = 1;
                kindOfOnLibrary = 1;
                offLibraryLayerNo = 0;
                onLibraryLayerNo = 0;
                passwordDisplay = 65535;
                dummy2 = new Byte[2];
            }

            public ACTIONDATARANGE3_STRUCT(ACTIONDATARANGE3_STRUCT objActionDataRang3Struct)
            {
                this = (ACTIONDATARANGE3_STRUCT)objActionDataRang3Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Custom AM and PM text in two 12-byte slots. The ByValArray SizeConst of 12 makes
        /// Marshal.SizeOf of this struct 24, the amount SetData adds to BlockSize when isTTSelected
        /// is true.
        /// </summary>
        public struct AMPMTXT_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] AmSymbol;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] PmSymbol;

            public AMPMTXT_STRUCT(bool dummy)
            {
                // new Byte[12] is already all zero, and Convert.ToByte('\0') is 0, so the loop
                // leaves the contents unchanged. The empty slot decodes to an empty string.
                AmSymbol = new Byte[12];
                for (int i = 0; i < AmSymbol.Length; i++)
                {
                    AmSymbol[i] = Convert.ToByte('\0');
                }

                PmSymbol = new Byte[12];
                for (int i = 0; i < PmSymbol.Length; i++)
                {
                    PmSymbol[i] = Convert.ToByte('\0');
                }
            }

            public AMPMTXT_STRUCT(AMPMTXT_STRUCT objAMPMStruct)
            {
                this = (AMPMTXT_STRUCT)objAMPMStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Custom month names, twelve slots of 12 bytes each. Marshal.SizeOf gives 144, the amount
        /// SetData adds to BlockSize when MonthFormat is 3. Read and write order is January through
        /// December.
        /// </summary>
        public struct MONTH_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] January;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] February;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] March;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] April;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] May;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] June;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] July;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] August;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] September;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] October;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] November;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] December;

            public MONTH_STRUCT(bool dummy)
            {
                January = new Byte[12];
                for (int i = 0; i < January.Length; i++)
                {
                    January[i] = Convert.ToByte('\0');
                }

                February = new Byte[12];
                for (int i = 0; i < February.Length; i++)
                {
                    February[i] = Convert.ToByte('\0');
                }

                March = new Byte[12];
                for (int i = 0; i < March.Length; i++)
                {
                    March[i] = Convert.ToByte('\0');
                }

                April = new Byte[12];
                for (int i = 0; i < April.Length; i++)
                {
                    April[i] = Convert.ToByte('\0');
                }

                May = new Byte[12];
                for (int i = 0; i < May.Length; i++)
                {
                    May[i] = Convert.ToByte('\0');
                }

                June = new Byte[12];
                for (int i = 0; i < June.Length; i++)
                {
                    June[i] = Convert.ToByte('\0');
                }

                July = new Byte[12];
                for (int i = 0; i < July.Length; i++)
                {
                    July[i] = Convert.ToByte('\0');
                }

                August = new Byte[12];
                for (int i = 0; i < August.Length; i++)
                {
                    August[i] = Convert.ToByte('\0');
                }

                September = new Byte[12];
                for (int i = 0; i < September.Length; i++)
                {
                    September[i] = Convert.ToByte('\0');
                }

                October = new Byte[12];
                for (int i = 0; i < October.Length; i++)
                {
                    October[i] = Convert.ToByte('\0');
                }

                November = new Byte[12];
                for (int i = 0; i < November.Length; i++)
                {
                    November[i] = Convert.ToByte('\0');
                }

                December = new Byte[12];
                for (int i = 0; i < December.Length; i++)
                {
                    December[i] = Convert.ToByte('\0');
                }
            }

            public MONTH_STRUCT(MONTH_STRUCT objMonthStruct)
            {
                this = (MONTH_STRUCT)objMonthStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Custom weekday names, seven 12-byte slots, 84 bytes by Marshal.SizeOf. The stream order
        /// starts at Sunday, as the declaration does, in both WriteStructureBlocks and
        /// ReadStructBlockData.
        /// </summary>
        public struct WEEK_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Sunday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Monday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Tuesday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Wednesday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Thursday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Friday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] Saturday;

            public WEEK_STRUCT(bool dummy)
            {
                Sunday = new Byte[12];
                for (int i = 0; i < Sunday.Length; i++)
                {
                    Sunday[i] = Convert.ToByte('\0');
                }

                Monday = new Byte[12];
                for (int i = 0; i < Monday.Length; i++)
                {
                    Monday[i] = Convert.ToByte('\0');
                }

                Tuesday = new Byte[12];
                for (int i = 0; i < Tuesday.Length; i++)
                {
                    Tuesday[i] = Convert.ToByte('\0');
                }

                Wednesday = new Byte[12];
                for (int i = 0; i < Wednesday.Length; i++)
                {
                    Wednesday[i] = Convert.ToByte('\0');
                }

                Thursday = new Byte[12];
                for (int i = 0; i < Thursday.Length; i++)
                {
                    Thursday[i] = Convert.ToByte('\0');
                }

                Friday = new Byte[12];
                for (int i = 0; i < Friday.Length; i++)
                {
                    Friday[i] = Convert.ToByte('\0');
                }

                Saturday = new Byte[12];
                for (int i = 0; i < Saturday.Length; i++)
                {
                    Saturday[i] = Convert.ToByte('\0');
                }
            }

            public WEEK_STRUCT(WEEK_STRUCT objWeekStruct)
            {
                this = (WEEK_STRUCT)objWeekStruct.MemberwiseClone();
            }
        }
        #endregion

        #region member variables..

        /// <summary>
        /// Protected, and filled by the virtual ReadHeaderRangeData. A subclass that overrides that
        /// method must still populate it, because SetPartsLinkData, GetSize and GetData all read
        /// partNo, headerSize or currentMode from it.
        /// </summary>
        protected HEADERRANGE_STRUCT headerRangeStruct;

        private ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        private ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
        private ACTIONDATARANGE3_STRUCT actionDataRange3Struct;
        private WEEK_STRUCT weekStruct;
        private MONTH_STRUCT monthStruct;
        private AMPMTXT_STRUCT ampmStruct;

        /// <summary>
        /// Font index from Helper.GetCalendarFontIndexByFontTypeWhenLoad. It selects enc and is
        /// passed to GetEncodingText when the example text is written.
        /// </summary>
        private int fontIndex; 
        /// <summary>
        /// Size of each custom name slot. GetCustomizeBytes allocates this many bytes, WriteBytes
        /// writes this many and ReadStructBlockData reads this many per name.
        /// </summary>
        private int stringLength = 12;
        /// <summary>
        /// Whether AM/PM text travels with the part. SetTimeSettings sets it on save and
        /// ReadStructBlockData sets it on load; SetData, WriteStructureBlocks and
        /// GetPrimaryDataRange1Struct read it. When neither setter runs it keeps its previous
        /// value, false for a fresh object.
        /// </summary>
        private bool isTTSelected;

        /// <summary>
        /// ASCII until SetPrimaryDataRange1Struct or ReadActionDataRange1Struct replace it with the
        /// encoding for the current font. Example-text sizing, writing, decoding and custom-name
        /// conversion all use it.
        /// </summary>
        private Encoding enc = Encoding.ASCII;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Creates an empty part for loading: the structs hold their defaults until Read fills
        /// them, and no component data is copied.
        /// </summary>
        public CalendarSO(ScreenCountManager screenCountManager)
        {
            InitializeMemberVariables();
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// IsPartLibrary is set first because SetData ends in SetBackupDeviceDataForPartLibrary,
        /// which checks it. InitializeMemberVariables must also run before SetData so that the
        /// structs and their arrays exist when they are filled.
        /// </summary>
        public CalendarSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            IsPartLibrary = isPartLib;
            InitializeMemberVariables();
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        #endregion

        #region Set method

        /// <summary>
        /// Resets the name, the comment and every struct to its default constructor values. The
        /// bool constructors are needed because they allocate the reserved-byte and name arrays
        /// that the read and write code indexes.
        /// </summary>
        private void InitializeMemberVariables()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            actionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
            weekStruct = new WEEK_STRUCT(true);
            monthStruct = new MONTH_STRUCT(true);
            ampmStruct = new AMPMTXT_STRUCT(true);
        }

        /// <summary>
        /// Rebuilds an editor component from the loaded structs. The calendar counter is advanced
        /// to give the component a new EntityId. labelCDC and calendarCDC are two casts of the same
        /// partDataCDC object, so values set through either cast land on one CDC.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            screenCountManager.CalendarCounter++;
            EntityId = screenCountManager.CalendarCounter;
            PartObjectComponent partComponent = new PartObjectComponent(EntityId, "CALENDAR");
            PartDataCDC sdc = partComponent.partDataCDC;
            PartLabelCDC labelCDC = partComponent.partDataCDC as PartLabelCDC;
            CalendarCDC calendarCDC = partComponent.partDataCDC as CalendarCDC;

            // Part-library device backups are copied into the CDC before the base GetData fills
            // the common CDC fields.
            GetBackupDeviceDataForPartLibrary(sdc);
            GetData(ref sdc);

            objTriggerConditionManagerSO.GetInputTriggerData(labelCDC.TriggerConditionCDC, "");

            labelCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // Example: left-top (10,20) with width 100 and height 30 gives ptEnd (109,49).
            // SetPrimaryDataRange3Struct reverses this as |109-10|+1 = 100.
            labelCDC.ptEnd = new Point(m_ptLeftTop.X + actionDataRange3Struct.width - 1, m_ptLeftTop.Y + actionDataRange3Struct.height - 1);

            partComponent.StartPoint = new Point(labelCDC.ptStart.X, labelCDC.ptStart.Y);
            partComponent.EndPoint = new Point(labelCDC.ptEnd.X, labelCDC.ptEnd.Y);
            partComponent.LayerOrder = (actionDataRange1Struct.Layer == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;

            calendarCDC.EntityType = (eEntityType.E_CALENDAR);
            m_sPartsName = calendarCDC.PartName;
            // Turns the stored Int16 header mode back into the CDC's mode value.
            // SetHeaderRangeStruct does the reverse.
            calendarCDC.CurrentMode = GetCurrentMode(headerRangeStruct.currentMode);
            calendarCDC.Comment = m_sComment;

            // Range 1 runs first because it sets FontType, which the font-name lookup below reads.
            // Range 3 also needs labelCDC so that it can apply layer colours and the image type.
            GetPrimaryDataRange1Struct(ref calendarCDC, ref labelCDC);
            GetPrimaryDataRange2Struct(ref calendarCDC);
            GetPrimaryDataRange3Struct(ref calendarCDC, ref labelCDC);
            //Gets outLineFont into text.
            calendarCDC.FontName = Helper.GetFontNameByFontType(calendarCDC.FontType);
            return partComponent;
        }

        /// <summary>
        /// The cast through UInt16 keeps the security group in 0 to 65535 before it is widened to
        /// Int32, so a value such as 65535 is not sign-extended to -1.
        /// </summary>
        private void GetPrimaryDataRange3Struct(ref CalendarCDC calendarCDC, ref PartLabelCDC partLabelCDC)
        {
            calendarCDC.DisplaySecurity = (Int32)(UInt16)Helper.GetSecurityGroup(actionDataRange3Struct.passwordDisplay, (UInt16)65535);
            GetLayerData(ref partLabelCDC);
        }

        /// <summary>
        /// Rebuilds layer colour data from the records read into m_arrOffLayerData and
        /// m_arrOnLayerData. It also sets the label's image type from the two library kind bytes.
        /// </summary>
        private void GetLayerData(ref PartLabelCDC partLabelCDC)
        {
            var layerDataCDCNew = new LayerDataCDC();
            layerDataCDCNew.m_byOffLibraryNo = actionDataRange3Struct.offLibraryLayerNo;
            layerDataCDCNew.m_byOnLibraryNo = actionDataRange3Struct.onLibraryLayerNo;
            // The picture ID is remapped by ref unless the part lives in a part library. The
            // remapped ID, not the stored one, goes into the layer data.
            if (!IsPartLibrary)
            {
                PictureManager.PictureManager.Default.ChangePictureID(ref actionDataRange3Struct.partsLibraryID);
            }

            layerDataCDCNew.m_nPartLibraryID = actionDataRange3Struct.partsLibraryID;
            layerDataCDCNew.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            // Copies the first offLibraryLayerNo records by index, so m_arrOffLayerData must
            // already hold at least that many entries from reading.
            for (int i = 0; i < layerDataCDCNew.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataOFFStruct = new LayerDataCDC.LAYERDATA_STRUCT();

                layerDataOFFStruct.m_byBgColor = m_arrOffLayerData[i].m_byBgColor;
                layerDataOFFStruct.m_byFgColor = m_arrOffLayerData[i].m_byFgColor;
                layerDataOFFStruct.m_byPattern = m_arrOffLayerData[i].m_byPattern;
                layerDataCDCNew.m_OffLayerDataArray.Add(layerDataOFFStruct);
            }

            layerDataCDCNew.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerDataCDCNew.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataONStruct = new LayerDataCDC.LAYERDATA_STRUCT();

                layerDataONStruct.m_byBgColor = m_arrOnLayerData[i].m_byBgColor;
                layerDataONStruct.m_byFgColor = m_arrOnLayerData[i].m_byFgColor;
                layerDataONStruct.m_byPattern = m_arrOnLayerData[i].m_byPattern;
                layerDataCDCNew.m_OnLayerDataArray.Add(layerDataONStruct);
            }

            // Colours from the layer data are applied to the label before the image type is
            // chosen.
            RepManager.RepresentationManager.Default.OnSetColorsFromLayerdata(layerDataCDCNew, ref partLabelCDC);
            // Example: kinds (3,3) give a picture image, (0,0) give no image, and (1,1) or a mixed
            // pair such as (3,1) give a standard image.
            if (actionDataRange3Struct.kindOfOFFLibrary == 3 && actionDataRange3Struct.kindOfOnLibrary == 3)
            {
                partLabelCDC.ImageType = eImageType.E_PICTURE_IMAGE;
            }
            else if (actionDataRange3Struct.kindOfOFFLibrary == 0 && actionDataRange3Struct.kindOfOnLibrary == 0)
            {
                partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
            }
            else
            {
                partLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }
        }

        /// <summary>
        /// Turns the stored alarm flags, values and devices into CDC check states and inputs.
        /// SetPrimaryDataRange2Struct is the reverse.
        /// </summary>
        private void GetPrimaryDataRange2Struct(ref CalendarCDC calendarCDC)
        {
            // Bit layout of alarmCheck: 0 year, 1 month, 2 day, 3 hour, 4 minute, 5 second and 6
            // day of week. Example: 0x09 checks year and hour only.
            calendarCDC.YearCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 0) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC.MonthCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 1) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC.DayCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 2) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC.DayoftheWeekCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 6) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC.HourCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 3) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC.MinuteCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 4) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC.SecondCk = BitOperations.GetBitAtPosition(actionDataRange2Struct.alarmCheck, 5) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // Only a value of exactly 0 means direct input; 0xFF and every other value give
            // indirect input.
            calendarCDC.AlarmDisplayType = actionDataRange2Struct.alarmTimeSetting == 0 ? eAlarmDisplayType.direct_input : eAlarmDisplayType.indirect_input;

            //Set a check in the text box or radio control.
            calendarCDC.OffTimeCk = actionDataRange2Struct.alarmType == 0 ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
            calendarCDC.NotShowCalendar = actionDataRange2Struct.behaviorDisplay == 0 ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
            if (calendarCDC.AlarmDisplayType == eAlarmDisplayType.direct_input)
            {
                // Prints the stored value in hex and parses the digits as decimal. Example: 0x23
                // (35) prints as "23" and becomes 23. A nibble above 9 would produce a letter,
                // which int.Parse rejects with a FormatException.
                calendarCDC.MonthOnTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmMonthOn, 16));
                calendarCDC.YearOnTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmYearOn, 16));
                calendarCDC.HourOnTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmHourOn, 16));
                calendarCDC.DayOnTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmDayOn, 16));
                calendarCDC.SecondOnTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmSecondOn, 16));
                calendarCDC.MinuteOnTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmMinuteOn, 16));
                // The day of week goes through the same hex-to-decimal step and is then cast to
                // eDayType.
                calendarCDC.DayOftheWeekOnTimeCB = (eDayType) int.Parse(Convert.ToString(actionDataRange2Struct.alarmDayoftheWeekOn, 16));
                calendarCDC.MonthOffTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmMonthOff, 16));
                calendarCDC.YearOffTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmYearOff, 16));
                calendarCDC.HourOffTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmHourOff, 16));
                calendarCDC.DayOffTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmDayOff, 16));
                calendarCDC.SecondOffTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmSecondOff, 16));
                calendarCDC.MinuteOffTimeInput = int.Parse(Convert.ToString(actionDataRange2Struct.alarmMinuteOff, 16));
                calendarCDC.DayOftheWeekOffTimeCB = (eDayType) int.Parse(Convert.ToString(actionDataRange2Struct.alarmDayoftheWeekOff, 16));
            }
            else
            {
                // Indirect inputs become device address text, formatted with the "WORD_R_RW"
                // category.
                calendarCDC.MonthOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmMonthOnDev, "WORD_R_RW");
                calendarCDC.YearOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmYearOnDev, "WORD_R_RW");
                calendarCDC.HourOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmHourOnDev, "WORD_R_RW");
                calendarCDC.DayOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmDayOnDev, "WORD_R_RW");
                calendarCDC.SecondOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmSecondOnDev, "WORD_R_RW");
                calendarCDC.MinuteOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmMinuteOnDev, "WORD_R_RW");
                calendarCDC.DayOftheWeekOnTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmDayoftheWeekOnDev, "WORD_R_RW");
                calendarCDC.MonthOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmMonthOffDev, "WORD_R_RW");
                calendarCDC.YearOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmYearOffDev, "WORD_R_RW");
                calendarCDC.HourOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmHourOffDev, "WORD_R_RW");
                calendarCDC.DayOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmDayOffDev, "WORD_R_RW");
                calendarCDC.SecondOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmSecondOffDev, "WORD_R_RW");
                calendarCDC.MinuteOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmMinuteOffDev, "WORD_R_RW");
                calendarCDC.DayOftheWeekOffTimeText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmDayoftheWeekOffDev, "WORD_R_RW");
            }

            // The report device is converted as a "BIT_RW" address in both input modes.
            calendarCDC.ReportDeviceText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange2Struct.alarmDevice, "BIT_RW");
        }

        /// <summary>
        /// Turns range 1 and the optional tables into CDC display settings: type, formats, font,
        /// colours, separators, custom names and alignment.
        /// </summary>
        private void GetPrimaryDataRange1Struct(ref CalendarCDC calendarCDC, ref PartLabelCDC partLabelCDC)
        {
            calendarCDC.CalendarType = (CalendarType) actionDataRange1Struct.CalendarType;
            calendarCDC.ClockType = (ClockType) actionDataRange1Struct.ClockType;
          
            // Only the value 1 turns the use-device option on; the device address text is filled
            // in either way.
            calendarCDC.UseValueInDeviceChk = actionDataRange1Struct.Usedevice == 1;
            calendarCDC.UseValueInDeviceText = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actionDataRange1Struct.UseValueDevcieAddress, "WORD_R_RW");

            if (calendarCDC.CalendarType == CalendarType.Elapsedtime)
            {
                // Elapsed time calendars store the time format 6 lower than the CalenderTime value, so
                // stored 0 becomes CalenderTime 6. SetPrimaryDataRange1Struct subtracts the same
                // 6.
                calendarCDC.Time = (CalenderTime) actionDataRange1Struct.TimeFormat + 6;
            }
            else if (calendarCDC.CalendarType == CalendarType.Clock || calendarCDC.CalendarType == CalendarType.ClockAndAlarm)
            {
                calendarCDC.Time = (CalenderTime) actionDataRange1Struct.TimeFormat;
            }

            // Date, month and week formats are cast directly, whatever the calendar type.
            calendarCDC.Date = (DateDisplayFormat) actionDataRange1Struct.DateFormat;
            calendarCDC.Month = (CalendarMonth) actionDataRange1Struct.MonthFormat;
            calendarCDC.WeekFormat = (WeekFormat) actionDataRange1Struct.WeekFormat;

            calendarCDC.FontType = actionDataRange1Struct.fontType;
            calendarCDC.FontIndex = fontIndex;

            //Get text size.
            if (actionDataRange1Struct.size == 1)
            {
              calendarCDC.FontSizeIndex = (int)eTextSize.small;
            }
            else if (actionDataRange1Struct.size == 2)
            {
                calendarCDC.FontSizeIndex = (int)eTextSize.middle;
            }

            //Get fore color and back color.
            calendarCDC.TextColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(actionDataRange1Struct.textColor);
            calendarCDC.PlateColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(actionDataRange1Struct.textBg);
            //Get the example string.
            calendarCDC.TotalExampleString = actionDataRange1Struct.ExampleTxt;
            List<string> exampleList = new List<string>();
            // Clock types remove the character between blocks with DeleteSpaceBetweenBlock before
            // the separators are read. Elapsed-time calendars parse the template as stored.
            if (calendarCDC.CalendarType == CalendarType.Clock || calendarCDC.CalendarType == CalendarType.ClockAndAlarm)
            {
                exampleList = Helper.GetCalendarDisplayArray(DeleteSpaceBetweenBlock(calendarCDC.TotalExampleString));
                calendarCDC.YearSeparator = GetYearSepartor(exampleList);
                calendarCDC.MonthSeparator = GetMonthSepartor(exampleList);
                calendarCDC.DaySeparator = GetDaySepartor(exampleList);
                calendarCDC.ClockEnableCondition = Helper.GetGroupEnableCondition(calendarCDC.ClockType);
            }
            else if (calendarCDC.CalendarType == CalendarType.Elapsedtime)
            {
                exampleList = Helper.GetCalendarDisplayArray(calendarCDC.TotalExampleString);
                calendarCDC.ElapsedDaySeprator = GetElapsedDaySepartor(exampleList);
            }

            // For any calendar type other than Clock, ClockAndAlarm or Elapsedtime, exampleList
            // stays empty and all three separators are empty strings.
            calendarCDC.Hourseparator = GetHourSepartor(exampleList);
            calendarCDC.Minuteseparator = GetMintueSeparator(exampleList);
            calendarCDC.Secondseparator = GetSecondSepartor(exampleList);

            // isTTSelected here is the value left by ReadStructBlockData during loading, so AM/PM
            // text is restored only when those slots were read.
            if (isTTSelected == true)
            {
                calendarCDC.Am = ConvertBytesToString(ampmStruct.AmSymbol);
                calendarCDC.Pm = ConvertBytesToString(ampmStruct.PmSymbol);
            }

            // Custom names are decoded only when the matching format code says the table was
            // present.
            if (actionDataRange1Struct.MonthFormat == 3) //Custom.
            {
                calendarCDC.January = ConvertBytesToString(monthStruct.January);
                calendarCDC.February = ConvertBytesToString(monthStruct.February);
                calendarCDC.March = ConvertBytesToString(monthStruct.March);
                calendarCDC.April = ConvertBytesToString(monthStruct.April);
                calendarCDC.May = ConvertBytesToString(monthStruct.May);
                calendarCDC.June = ConvertBytesToString(monthStruct.June);
                calendarCDC.July = ConvertBytesToString(monthStruct.July);
                calendarCDC.August = ConvertBytesToString(monthStruct.August);
                calendarCDC.September = ConvertBytesToString(monthStruct.September);
                calendarCDC.October = ConvertBytesToString(monthStruct.October);
                calendarCDC.November = ConvertBytesToString(monthStruct.November);
                calendarCDC.December = ConvertBytesToString(monthStruct.December);
            }

            if (actionDataRange1Struct.WeekFormat == 4) //Custom.
            {
                calendarCDC.Sunday = ConvertBytesToString(weekStruct.Sunday);
                calendarCDC.Monday = ConvertBytesToString(weekStruct.Monday);
                calendarCDC.Tuesday = ConvertBytesToString(weekStruct.Tuesday);
                calendarCDC.Wednesday = ConvertBytesToString(weekStruct.Wednesday);
                calendarCDC.Thursday = ConvertBytesToString(weekStruct.Thursday);
                calendarCDC.Friday = ConvertBytesToString(weekStruct.Friday);
                calendarCDC.Saturday = ConvertBytesToString(weekStruct.Saturday);
            }

            calendarCDC.TextStyle = GetFontStyle(actionDataRange1Struct.style);
            // Outline fonts carry a font size (m_byOTFontSize) in place of the magnification
            // bytes.
            if (Helper.IsOutLineFont(actionDataRange1Struct.fontType) == true)
            {
                calendarCDC.OutlineFontSize = m_byOTFontSize;
            }
            else
            {
                GetHeightWidthMagnification(ref calendarCDC);
            }
            // Passes the stored alignment code to SetTextAlignment, which applies it to the label.
            SetTextAlignment(ref partLabelCDC, actionDataRange1Struct.align);
        }

        /// <summary>
        /// Returns the separator paired with the first Y0 or Y1 identifier, or an empty string when
        /// there is none. Helper.GetIdentifyAndSeparator gives the identifier at [0] and the
        /// separator at [1]; [1] is read only after a match.
        /// </summary>
        private string GetYearSepartor(List<string> exampleList)
        {
            string yearSeprator = string.Empty;
            bool isFound = false;
            List<string> strArray;

            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);

                string id = strArray[0];
                if (id == "Y0" || id == "Y1")
                {
                    yearSeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return yearSeprator;
        }

        /// <summary>
        /// Same scan as the year lookup, matching the first of M0 to M3.
        /// </summary>
        private string GetMonthSepartor(List<string> exampleList)
        {
            string monthSeprator = string.Empty;
            bool isFound = false;
            List<string> strArray;

            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);

                string id = strArray[0];
                if (id == "M0" || id == "M1" || id == "M2" || id == "M3")
                {
                    monthSeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return monthSeprator;
        }

        /// <summary>
        /// Same scan, matching D0.
        /// </summary>
        private string GetDaySepartor(List<string> exampleList)
        {
            string daySeprator = string.Empty;
            bool isFound = false;
            List<string> strArray;

            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);
                if (strArray[0] == "D0")
                {
                    daySeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return daySeprator;
        }

        /// <summary>
        /// Same scan, matching the first of h0 to h3. It is used for both clock and elapsed-time
        /// templates.
        /// </summary>
        private string GetHourSepartor(List<string> exampleList)
        {
            string hourSeprator = string.Empty;
            bool isFound = false;
            List<string> strArray;

            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);

                string id = strArray[0];

                if (id == "h1" || id == "h0" || id == "h2" || id == "h3")
                {
                    hourSeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return hourSeprator;
        }

        /// <summary>
        /// Same scan, matching m0. Lower-case m is minutes; upper-case M0 to M3 are month
        /// identifiers.
        /// </summary>
        private string GetMintueSeparator(List<string> exampleList)
        {
            string mintueSeprator = string.Empty;
            bool isFound = false;
            List<string> strArray;

            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);
                if (strArray[0] == "m0")
                {
                    mintueSeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return mintueSeprator;
        }

        /// <summary>
        /// Same scan, matching s0.
        /// </summary>
        private string GetSecondSepartor(List<string> exampleList)
        {
            string secondSeprator = string.Empty;
            bool isFound = false;
            List<string> strArray;

            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);
                if (strArray[0] == "s0")
                {
                    secondSeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return secondSeprator;
        }

        /// <summary>
        /// Same scan for elapsed-time templates, matching the day identifier d0. The local variable
        /// is named for seconds but holds the day separator.
        /// </summary>
        private string GetElapsedDaySepartor(List<string> exampleList)
        {
            string secondSeprator = string.Empty;
            bool isFound = false;

            List<string> strArray;
            foreach (string str in exampleList)
            {
                strArray = Helper.GetIdentifyAndSeparator(str);
                if (strArray[0] == "d0")
                {
                    secondSeprator = strArray[1];
                    isFound = true;
                }

                if (isFound == true)
                {
                    break;
                }
            }

            return secondSeprator;
        }

        /// <summary>
        /// Rebuilds the template block by block. Each element is appended with
        /// CalendarConst.IDENTIFIER_STRING before it. When the next identifier leaves the current
        /// kind (date, week, TT or time), the accumulated run is emitted through GetBlockString,
        /// which drops its final character. Elements of no kind stay buffered and go out with the
        /// next run that ends; any buffered after the last run are dropped.
        /// </summary>
        private string DeleteSpaceBetweenBlock(string example)
        {
            StringBuilder sb = new StringBuilder();
            List<string> exampleList = Helper.GetCalendarDisplayArray(example);
            string exampleDeleteSpace = string.Empty;
            string current = string.Empty;
            string next = string.Empty;
            // Identifier of the final element. A run ending on this identifier keeps its last
            // character. exampleList must be non-empty, or indexing Count-1 throws.
            string last = Helper.GetIdentifyAndSeparator(exampleList[exampleList.Count - 1]).FirstOrDefault();
            for (int i = 0; i < exampleList.Count; ++i)
            {
                current = Helper.GetIdentifyAndSeparator(exampleList[i]).FirstOrDefault();
                // The last element gets an empty string as its next identifier, so whatever run it
                // belongs to is always closed.
                next = (i != exampleList.Count - 1) ? Helper.GetIdentifyAndSeparator(exampleList[i + 1]).FirstOrDefault() : string.Empty;
                sb.Append(CalendarConst.IDENTIFIER_STRING);
                sb.Append(exampleList[i]);
                if (IsDateBlock(current) == true && IsDateBlock(next) == false)
                {
                    exampleDeleteSpace += GetBlockString(current, last, sb);
                    sb.Clear();
                }
                else if (IsWeekBlock(current) == true && IsWeekBlock(next) == false)
                {
                    exampleDeleteSpace += GetBlockString(current, last, sb);
                    sb.Clear();
                }
                else if (IsTTBlock(current) == true && IsTTBlock(next) == false)
                {
                    exampleDeleteSpace += GetBlockString(current, last, sb);
                    sb.Clear();
                }
                else if (IsTimeBlock(current) == true && IsTimeBlock(next) == false)
                {
                    exampleDeleteSpace += GetBlockString(current, last, sb);
                    sb.Clear();
                }
            }

            return exampleDeleteSpace;
        }

        /// <summary>
        /// Keeps the whole run when its closing identifier equals the template's last identifier;
        /// otherwise it drops one trailing character. Example: a 12-character run followed by
        /// another block comes out as 11 characters. sb always holds at least one element here, so
        /// Length-1 is never negative.
        /// </summary>
        private string GetBlockString(string current, string last, StringBuilder sb)
        {
            string separator = string.Empty;
            if (current.Equals(last))
            {
                separator += sb.ToString();
            }
            else
            {
                separator += sb.ToString().Substring(0, sb.ToString().Length - 1);
            }

            return separator;
        }

        /// <summary>
        /// Date identifiers are Y0, Y1, M0 to M3 and D0. The elapsed-time day d0 is not among them.
        /// </summary>
        private bool IsDateBlock(string identify)
        {
            bool isDateBlock = false;
            switch (identify)
            {
                case "Y0":
                case "M0":
                case "D0":
                case "Y1":
                case "M1":
                case "M2":
                case "M3":
                    isDateBlock = true;
                    break;

                default:
                    isDateBlock = false;
                    break;
            }

            return isDateBlock;
        }

        /// <summary>
        /// Week identifiers are W0 to W4.
        /// </summary>
        private bool IsWeekBlock(string identify)
        {
            bool isWeekBlock = false;
            if (identify == "W1" || identify == "W0"
                || identify == "W2" || identify == "W3"
                || identify == "W4")
            {
                isWeekBlock = true;
            }
            else
            {
                isWeekBlock = false;
            }

            return isWeekBlock;
        }

        /// <summary>
        /// t0 is the only AM/PM identifier.
        /// </summary>
        private bool IsTTBlock(string identify)
        {
            bool isTTBlock = false;
            if (identify == "t0")
            {
                isTTBlock = true;
            }
            else
            {
                isTTBlock = false;
            }

            return isTTBlock;
        }

        /// <summary>
        /// Time identifiers are h0 to h3, m0 and s0.
        /// </summary>
        private bool IsTimeBlock(string identify)
        {
            bool isTimeBlock = false;
            if (identify == "h1" || identify == "h0" || identify == "h2" || identify == "h3" || identify == "m0" || identify == "s0")
            {
                isTimeBlock = true;
            }

            return isTimeBlock;
        }

        /// <summary>
        /// Decodes with the current enc and strips trailing NUL bytes. A name saved as "May" in a
        /// 12-byte slot comes back as "May". A NUL followed by other bytes is kept, because only
        /// the end is trimmed.
        /// </summary>
        private string ConvertBytesToString(Byte[] byteArray)
        {
            return enc.GetString(byteArray).TrimEnd('\0');
        }

        /// <summary>
        /// The large and medium TT fonts take the stored width byte as FontWidth. All other bitmap
        /// fonts map both bytes through GetMagnification.
        /// </summary>
        private void GetHeightWidthMagnification(ref CalendarCDC calendarCDC)
        {
            if (calendarCDC.FontType == (byte)eFontInfo.FONTINFO_LARGE_TT || calendarCDC.FontType == (byte)eFontInfo.FONTINFO_MEDIUM_TT)
            {
                calendarCDC.FontWidth = actionDataRange1Struct.widthMagnify;
            }
            else
            {
                calendarCDC.HeightMagnification = GetMagnification(actionDataRange1Struct.heightMagnify);
                calendarCDC.WidthMagnification = GetMagnification(actionDataRange1Struct.widthMagnify);
            }
        }

        /// <summary>
        /// Get Data from CDC
        /// </summary>
        /// <param name="component"></param>
        public override void SetData(IComponent component)
        {
            // calendarCDC and cdc are two views of the same partDataCDC object; calendarCDC is
            // null if that object is not a CalendarCDC.
            CalendarCDC calendarCDC = ((component as PartObjectComponent).partDataCDC) as CalendarCDC;
            PartDataCDC cdc = (component as PartObjectComponent).partDataCDC;
            // The base SetData runs first so that the common part data is stored before the
            // calendar-specific fields.
            SetData(ref cdc);
            objTriggerConditionManagerSO.SetInputTriggerData(cdc.TriggerConditionCDC, "");
            // Pre-increment: the first calendar saved with a given ScreenCountManager gets partNo
            // 1, the next 2, and so on. SetPartsLinkData later copies this number.
            headerRangeStruct.partNo = (short) ++ScreenCountManager.CalendarSerialNo;

            // SetHeaderRangeStruct also copies the CDC comment into m_sComment. Write emits that
            // field right after the header, so this call must come before Write.
            SetHeaderRangeStruct(calendarCDC);
            // Must come before StringSize and BlockSize are computed, because it sets enc (used to
            // size the text) and, through SetTimeSettings, isTTSelected.
            SetPrimaryDataRange1Struct(calendarCDC, cdc);
            actionDataRange1Struct.Layer = component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? (byte)1 : ((byte)0);
            // BlockSize starts from the example size. Example: a 20-byte example with AM/PM text
            // and custom weekdays gives 20 + 24 + 84 = 128.
            actionDataRange1Struct.StringSize = Helper.Get4nAlignedTextLength(calendarCDC.TotalExampleString, enc);
            actionDataRange1Struct.BlockSize = actionDataRange1Struct.StringSize;
            if (isTTSelected == true)
            {
                actionDataRange1Struct.BlockSize += Marshal.SizeOf(ampmStruct);
            }

            if (actionDataRange1Struct.WeekFormat == 4) //Custom.
            {
                actionDataRange1Struct.BlockSize += Marshal.SizeOf(weekStruct);
            }

            if (actionDataRange1Struct.MonthFormat == 3) //Custom.
            {
                actionDataRange1Struct.BlockSize += Marshal.SizeOf(monthStruct);
            }

            actionDataRange1Struct.ExampleTxt = calendarCDC.TotalExampleString;
            SetPrimaryDataRange2Struct(calendarCDC);
            SetPrimaryDataRange3Struct(calendarCDC);
            // Runs last so that any part-library backup sees the fully filled structs.
            SetBackupDeviceDataForPartLibrary(cdc);
        }

        /// <summary>
        /// Stores the part size from the CDC corners. Example: ptStart (10,20) and ptEnd (109,49)
        /// give width 100 and height 30; Math.Abs gives the same result if the corners are swapped.
        /// </summary>
        private void SetPrimaryDataRange3Struct(CalendarCDC calendarCDC)
        {
            // Point.
            actionDataRange3Struct.width = (short) (Math.Abs(calendarCDC.ptEnd.X - calendarCDC.ptStart.X) + 1);
            actionDataRange3Struct.height = (short) (Math.Abs(calendarCDC.ptEnd.Y - calendarCDC.ptStart.Y) + 1);

            SetLayerData(calendarCDC);
            // Converts the CDC security setting to the raw 16-bit value, passing 0 as the helper's
            // second argument.
            actionDataRange3Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(calendarCDC.DisplaySecurity, 0);
        }

        /// <summary>
        /// Fills the library kinds, layer counts, library ID and layer records from the
        /// representation manager's layer data. Picture and no-image parts zero both layer counts.
        /// A standard image keeps whatever kind bytes range 3 already holds, which is 1 and 1 for a
        /// fresh part.
        /// </summary>
        private void SetLayerData(CalendarCDC calendarCDC)
        {
            LayerDataCDC layerDataCDC = RepManager.RepresentationManager.Default.OnGetLayerdata(calendarCDC);
            if (calendarCDC.ImageType == eImageType.E_PICTURE_IMAGE)
            {
                layerDataCDC.m_byOffLibraryNo = 0;
                layerDataCDC.m_byOnLibraryNo = 0;
                layerDataCDC.m_nPartLibraryID = (short)calendarCDC.OFFImageID;
                actionDataRange3Struct.kindOfOFFLibrary = 3;
                actionDataRange3Struct.kindOfOnLibrary = 3;
            }
            else if (calendarCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                layerDataCDC.m_byOffLibraryNo = 0;
                layerDataCDC.m_byOnLibraryNo = 0;
                layerDataCDC.m_nPartLibraryID = 0;
                actionDataRange3Struct.kindOfOFFLibrary = 0;
                actionDataRange3Struct.kindOfOnLibrary = 0;
            }

            // for design mode
            actionDataRange3Struct.offLibraryLayerNo = layerDataCDC.m_byOffLibraryNo;
            actionDataRange3Struct.onLibraryLayerNo = layerDataCDC.m_byOnLibraryNo;
            actionDataRange3Struct.partsLibraryID = layerDataCDC.m_nPartLibraryID;
            // Copies the first m_byOffLibraryNo records into m_arrOffLayerData, and the on-side
            // loop does the same for m_arrOnLayerData. The CDC arrays must hold at least as many
            // entries as the counts say.
            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offStruct = layerDataCDC.m_OffLayerDataArray[i];
                m_arrOffLayerData.Add(offStruct);
            }

            for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onStruct = layerDataCDC.m_OnLayerDataArray[i];
                m_arrOnLayerData.Add(onStruct);
            }

            if (calendarCDC.ImageType == eImageType.E_PICTURE_IMAGE)
            {
                actionDataRange3Struct.partsLibraryID = (short)calendarCDC.OFFImageID;
            }
        }

        /// <summary>
        /// Packs CDC alarm settings into range 2: check bits, input mode, off-time and display
        /// flags, then either hex-encoded values or device addresses.
        /// </summary>
        private void SetPrimaryDataRange2Struct(CalendarCDC calendarCDC)
        {
            #region for Alarm check

            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 0, calendarCDC.YearCk == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 1, calendarCDC.MonthCk == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 2, calendarCDC.DayCk == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 3, calendarCDC.HourCk == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 4, calendarCDC.MinuteCk == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 5, calendarCDC.SecondCk == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref actionDataRange2Struct.alarmCheck, 6, calendarCDC.DayoftheWeekCk == eCheckState.E_CHECKED);

            // 0xFF marks indirect input and 0x00 direct input. The reader treats any nonzero value
            // as indirect.
            actionDataRange2Struct.alarmTimeSetting = calendarCDC.AlarmDisplayType == eAlarmDisplayType.indirect_input ? (byte)(0xFF) : (byte)0x00;

            actionDataRange2Struct.alarmType = (byte)(calendarCDC.OffTimeCk == eCheckState.E_UNCHECKED ? 0 : 1);
            // NotShowCalendar is saved as 2 when checked and 0 when clear.
            actionDataRange2Struct.behaviorDisplay = calendarCDC.NotShowCalendar == eCheckState.E_UNCHECKED ? (byte)0 : (byte)2;
            if (calendarCDC.AlarmDisplayType == eAlarmDisplayType.direct_input)
            {
                // The reverse of the load conversion: the decimal input is printed and its digits
                // are parsed as hex. Example: 23 becomes "23", stored as 0x23 = 35.
                actionDataRange2Struct.alarmMonthOn = long.Parse(calendarCDC.MonthOnTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmYearOn = long.Parse(calendarCDC.YearOnTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmHourOn = long.Parse(calendarCDC.HourOnTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmDayOn = long.Parse(calendarCDC.DayOnTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmSecondOn = long.Parse(calendarCDC.SecondOnTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmMinuteOn = long.Parse(calendarCDC.MinuteOnTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmDayoftheWeekOn = long.Parse(((int)calendarCDC.DayOftheWeekOnTimeCB).ToString(), NumberStyles.HexNumber);

                actionDataRange2Struct.alarmMonthOff = long.Parse(calendarCDC.MonthOffTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmYearOff = long.Parse(calendarCDC.YearOffTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmHourOff = long.Parse(calendarCDC.HourOffTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmDayOff = long.Parse(calendarCDC.DayOffTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmSecondOff = long.Parse(calendarCDC.SecondOffTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmMinuteOff = long.Parse(calendarCDC.MinuteOffTimeInput.ToString(), NumberStyles.HexNumber);
                actionDataRange2Struct.alarmDayoftheWeekOff = long.Parse(((int)calendarCDC.DayOftheWeekOffTimeCB).ToString(), NumberStyles.HexNumber);
            }
            else
            {
                SerializationManager.Default.GetDeviceInfo(calendarCDC.MonthOnTimeText, ref actionDataRange2Struct.alarmMonthOnDev);
                SerializationManager.Default.GetDeviceInfo(calendarCDC.YearOnTimeText, ref actionDataRange2Struct.alarmYearOnDev);
                SerializationManager.Default.GetDeviceInfo(calendarCDC.HourOnTimeText, ref actionDataRange2Struct.alarmHourOnDev);
                SerializationManager.Default.GetDeviceInfo(calendarCDC.DayOnTimeText, ref actionDataRange2Struct.alarmDayOnDev);
                SerializationManager.Default.GetDeviceInfo(calendarCDC.SecondOnTimeText, ref actionDataRange2Struct.alarmSecondOnDev);
                SerializationManager.Default.GetDeviceInfo(calendarCDC.MinuteOnTimeText, ref actionDataRange2Struct.alarmMinuteOnDev);
                SerializationManager.Default.GetDeviceInfo(calendarCDC.DayOftheWeekOnTimeText, ref actionDataRange2Struct.alarmDayoftheWeekOnDev);
                // Off-time devices are taken from the CDC only when the off-time check is set.
                // Otherwise the fields keep their earlier values, and all fourteen are still
                // written.
                if (calendarCDC.OffTimeCk == eCheckState.E_CHECKED)
                {
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.MonthOffTimeText, ref actionDataRange2Struct.alarmMonthOffDev);
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.YearOffTimeText, ref actionDataRange2Struct.alarmYearOffDev);
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.HourOffTimeText, ref actionDataRange2Struct.alarmHourOffDev);
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.DayOffTimeText, ref actionDataRange2Struct.alarmDayOffDev);
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.SecondOffTimeText, ref actionDataRange2Struct.alarmSecondOffDev);
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.MinuteOffTimeText, ref actionDataRange2Struct.alarmMinuteOffDev);
                    SerializationManager.Default.GetDeviceInfo(calendarCDC.DayOftheWeekOffTimeText, ref actionDataRange2Struct.alarmDayoftheWeekOffDev);
                }
            }

            SerializationManager.Default.GetDeviceInfo(calendarCDC.ReportDeviceText, ref actionDataRange2Struct.alarmDevice);

            #endregion
        }

        /// <summary>
        /// Fills range 1 from the CDC. Font type and encoding are set first, then the week default
        /// from the UI language, then the format fields enabled by ClockEnableCondition, and
        /// finally position, colours, size, style, alignment and magnification.
        /// </summary>
        private void SetPrimaryDataRange1Struct(CalendarCDC calendarCDC, PartDataCDC partDataCDC)
        {
            actionDataRange1Struct.CalendarType = (byte) calendarCDC.CalendarType;
            actionDataRange1Struct.ClockType = (byte) calendarCDC.ClockType;
            actionDataRange1Struct.Usedevice = (byte) (calendarCDC.UseValueInDeviceChk == true ? 1 : 0);
            actionDataRange1Struct.fontType = calendarCDC.FontType;
            fontIndex = Helper.GetCalendarFontIndexByFontTypeWhenLoad(actionDataRange1Struct.fontType);
            // The encoding changes here, before any custom names are converted by
            // GetCustomizeBytes and before SetData sizes the example text.
            enc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguageForCalendar(fontIndex));
            SerializationManager.Default.GetDeviceInfo(calendarCDC.UseValueInDeviceText, ref actionDataRange1Struct.useValueDevcieAddress);
            // Week format default from the UI language: English 1, Japanese 0, Chinese 3, any
            // other language 0. SetWeekSettings replaces it when the week part is enabled.
            byte weekindex = 0;
            WindLDR.Globals.WindLDROptions.WindLDROptionsData lcOptions = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;
            if (string.Equals(lcOptions.SelectedLanguage, "English"))
            {
                weekindex = 1; // English
            }
            else if (string.Equals(lcOptions.SelectedLanguage, "Japanese"))
            {
                weekindex = 0; // Japanese
            }
            else if (string.Equals(lcOptions.SelectedLanguage, "Chinese"))
            {
                weekindex = 3; // Chinese
            }
            actionDataRange1Struct.WeekFormat = weekindex;
            if (calendarCDC.CalendarType == CalendarType.Clock || calendarCDC.CalendarType == CalendarType.ClockAndAlarm)
            {
                // Only the enabled groups are copied. For example, Date alone leaves TimeFormat at
                // its default 4 and isTTSelected unchanged, and leaves WeekFormat at the language
                // default.
                switch (calendarCDC.ClockEnableCondition)
                {
                    case TDWEnabled.AllEnabled: SetTimeSettings(calendarCDC); SetDateSettings(calendarCDC); SetWeekSettings(calendarCDC); break;
                    case TDWEnabled.Date: SetDateSettings(calendarCDC); break;
                    case TDWEnabled.DateWeek: SetDateSettings(calendarCDC); SetWeekSettings(calendarCDC); break;
                    case TDWEnabled.Time: SetTimeSettings(calendarCDC); break;
                    case TDWEnabled.TimeDate: SetTimeSettings(calendarCDC); SetDateSettings(calendarCDC); break;
                    case TDWEnabled.TimeWeek: SetTimeSettings(calendarCDC); SetWeekSettings(calendarCDC); break;
                    case TDWEnabled.Week: SetWeekSettings(calendarCDC); break;
                }
            }
            else if(calendarCDC.CalendarType == CalendarType.Elapsedtime)
            {
                // This is the inverse of the +6 applied when loading elapsed time calendars. For example,
                // CalenderTime 7 is written as 1. Keep both offsets equal.
                actionDataRange1Struct.TimeFormat = (byte)((int)calendarCDC.Time - 6);
            }

            // Action box points.
            Rectangle rectActBox = new Rectangle();

            // Asks the representation manager for the action-box rectangle, which the text anchor
            // points below are computed from.
            RepManager.RepresentationManager.Default.OnGetActBoxRect(calendarCDC, calendarCDC, ref rectActBox, false, default(Rectangle));

            actionDataRange1Struct.displayPointX = SetXTextPoint(calendarCDC, rectActBox);
            actionDataRange1Struct.displayPointY = SetYTextPoint(calendarCDC, rectActBox);

            //Get the color index from the OItypeData.
            actionDataRange1Struct.textColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(calendarCDC.TextColor);

            #region 32 bit colors - save back ground color of label in 8 bit format for backward compatibilty with V2.XX

            byte byPlateColor = 0;
            byPlateColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(calendarCDC.PlateColor);
            actionDataRange1Struct.textBg = byPlateColor;
            // Picture and no-image parts always store the fixed background value 248. Other parts
            // store the plate colour index.
            if ((calendarCDC.ImageType == eImageType.E_PICTURE_IMAGE) || (calendarCDC.ImageType == eImageType.E_NO_IMAGE))
            {
                actionDataRange1Struct.textBg = 248;
            }
            else
            {
                actionDataRange1Struct.textBg = byPlateColor;
            }
            #endregion

            //V4 Look else.
            actionDataRange1Struct.shadowColor = 0;

            // The reverse of the load mapping: middle becomes 2 and small becomes 1. Other size
            // indices keep the previous size byte.
            if (calendarCDC.FontSizeIndex == (int)eTextSize.middle)
            {
                actionDataRange1Struct.size = 2;
            }
            else if (calendarCDC.FontSizeIndex == (int)eTextSize.small)
            {
                actionDataRange1Struct.size = 1;
            }

            actionDataRange1Struct.style = GetFontStyle(calendarCDC.TextStyle);

            actionDataRange1Struct.direction = 0;

            actionDataRange1Struct.align = GetTextAlignment(calendarCDC);

            //V4 Look else.
            actionDataRange1Struct.rotation = 0;
            actionDataRange1Struct.spaceLines = 0;

            // Outline fonts save their size in m_byOTFontSize, which Write emits in place of the
            // two magnification bytes.
            if (Helper.IsOutLineFont(actionDataRange1Struct.fontType))
            {
                m_byOTFontSize = (Int16)calendarCDC.OutlineFontSize;
            }
            else
            {
                if ((calendarCDC.FontType == (byte)eFontInfo.FONTINFO_LARGE_TT) || (calendarCDC.FontType == (byte)eFontInfo.FONTINFO_MEDIUM_TT))
                {
                    actionDataRange1Struct.heightMagnify = 0;
                    actionDataRange1Struct.widthMagnify = calendarCDC.FontWidth;
                }
                else
                {
                    actionDataRange1Struct.heightMagnify = GetMagnification(calendarCDC.HeightMagnification);
                    actionDataRange1Struct.widthMagnify = GetMagnification(calendarCDC.WidthMagnification);
                }
            }
        }

        /// <summary>
        /// Copies the time format and decides whether AM/PM text is needed from the calendar type,
        /// time format and clock type. The 12-byte AM/PM slots are filled only when it is needed.
        /// </summary>
        private void SetTimeSettings(CalendarCDC calendar)
        {
            actionDataRange1Struct.TimeFormat = (byte)calendar.Time;
            isTTSelected = Helper.IsTTSelected((CalendarType)actionDataRange1Struct.CalendarType, (CalenderTime)actionDataRange1Struct.TimeFormat, (ClockType)actionDataRange1Struct.ClockType);
            if (isTTSelected == true)
            {
                ampmStruct.AmSymbol = GetCustomizeBytes(calendar.Am);
                ampmStruct.PmSymbol = GetCustomizeBytes(calendar.Pm);
            }
        }

        /// <summary>
        /// Copies date and month formats. The 144-byte month table is filled only when the month
        /// format is Custom.
        /// </summary>
        private void SetDateSettings(CalendarCDC calendar)
        {
            actionDataRange1Struct.DateFormat = (byte)calendar.Date;
            actionDataRange1Struct.MonthFormat = (byte)calendar.Month;
            if (calendar.Month == CalendarMonth.Custom) 
            {
                monthStruct.January = GetCustomizeBytes(calendar.January);
                monthStruct.February = GetCustomizeBytes(calendar.February);
                monthStruct.March = GetCustomizeBytes(calendar.March);
                monthStruct.April = GetCustomizeBytes(calendar.April);
                monthStruct.May = GetCustomizeBytes(calendar.May);
                monthStruct.June = GetCustomizeBytes(calendar.June);
                monthStruct.July = GetCustomizeBytes(calendar.July);
                monthStruct.August = GetCustomizeBytes(calendar.August);
                monthStruct.September = GetCustomizeBytes(calendar.September);
                monthStruct.October = GetCustomizeBytes(calendar.October);
                monthStruct.November = GetCustomizeBytes(calendar.November);
                monthStruct.December = GetCustomizeBytes(calendar.December);
            }
        }

        /// <summary>
        /// Copies the week format over the language default. The weekday slots are filled only when
        /// the format is Custom.
        /// </summary>
        private void SetWeekSettings(CalendarCDC calendar)
        {
            actionDataRange1Struct.WeekFormat = (byte)calendar.WeekFormat;
            if (calendar.WeekFormat == WeekFormat.Custom) //Custom.
            {
                weekStruct.Monday = GetCustomizeBytes(calendar.Monday);
                weekStruct.Tuesday = GetCustomizeBytes(calendar.Tuesday);
                weekStruct.Wednesday = GetCustomizeBytes(calendar.Wednesday);
                weekStruct.Thursday = GetCustomizeBytes(calendar.Thursday);
                weekStruct.Friday = GetCustomizeBytes(calendar.Friday);
                weekStruct.Saturday = GetCustomizeBytes(calendar.Saturday);
                weekStruct.Sunday = GetCustomizeBytes(calendar.Sunday);
            }
        }

        /// <summary>
        /// Encodes text with enc into a 12-byte slot, copying at most 10 bytes, so each slot ends
        /// in at least two zero bytes. Example: "September" in ASCII is 9 bytes, leaving 3 zeros; a
        /// 14-byte name is cut to its first 10 bytes.
        /// </summary>
        private byte[] GetCustomizeBytes(string text)
        {
            Byte[] structureData = new Byte[stringLength];
            Byte[] textCustomize = enc.GetBytes(text);
            int length = 0;
            if (textCustomize.Length > 10) 
            {
                length = 10;
            }
            else
            {
                length = textCustomize.Length;
            }

            for (int j = 0; j < length; j++)
            {
                structureData[j] = textCustomize[j];
            }

            return structureData;
        }

        /// <summary>
        /// Horizontal anchor in the action box. Example: Left 10 and Right 110 give 11 for left, 60
        /// for centre and 109 for right. Any other alignment value leaves 0.
        /// </summary>
        private Int16 SetXTextPoint(CalendarCDC calendarCDC, Rectangle a_rectActBox)
        {
            Int16 u_sTextPtX = 0;
            switch (calendarCDC.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    u_sTextPtX = (Int16)(a_rectActBox.Left + 1);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    u_sTextPtX = (Int16)((a_rectActBox.Left + a_rectActBox.Right) / 2);
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    u_sTextPtX = (Int16)(a_rectActBox.Right - 1); /*To align correctly at right a character in bitmap*/
                    break;
                default:
                    break;
            }

            return u_sTextPtX;
        }

        /// <summary>
        /// Vertical anchor, by the same rule: top+1, the midpoint, or bottom-1, and 0 for any other
        /// alignment.
        /// </summary>
        private Int16 SetYTextPoint(CalendarCDC calendarCDC, Rectangle a_rectActBox)
        {
            Int16 u_sTextPtY = 0;
            switch (calendarCDC.TextAlignVertical)
            {
                case eTextAlign.E_ALIGN_TOP:
                    u_sTextPtY = (Int16)(a_rectActBox.Top + 1);
                    break;
                case eTextAlign.MIDDLE:
                    u_sTextPtY = (Int16)((a_rectActBox.Top + a_rectActBox.Bottom) / 2);
                    break;
                case eTextAlign.E_ALIGN_BOTTOM:
                    u_sTextPtY = (Int16)(a_rectActBox.Bottom - 1); /*To align correctly at bottom a character in bitmap*/
                    break;
                default:
                    break;
            }

            return u_sTextPtY;
        }

        /// <summary>
        /// Computes the header size and stores the mode. The (byte) cast keeps only the low 8 bits,
        /// so the header size must stay below 256 to be stored intact.
        /// </summary>
        private void SetHeaderRangeStruct(CalendarCDC calendarCDC)
        {
            headerRangeStruct.headerSize = (byte)GetHeaderSize(calendarCDC);
            headerRangeStruct.currentMode = (Int16)GetCurrentMode(calendarCDC.CurrentMode);
        }

        #endregion

        #region OverridingIO Methods..

        /// <summary>
        /// Reads in the same order Write uses: base data, trigger data, header with name and
        /// comment, then ranges 1, 2 and 3.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            this.objTriggerConditionManagerSO.ReadTriggerData(ref rw);
            ReadHeaderRangeData(ref rw);
            ReadActionDataRange1Struct(ref rw);
            ReadActionDataRange2Struct(ref rw);
            ReadActionDataRange3Struct(ref rw);
        }

        /// <summary>
        /// Must run after the type, time format and clock type have been read, because they decide
        /// isTTSelected. The optional tables are then read in the order AM/PM, months, weekdays,
        /// the same order WriteStructureBlocks uses.
        /// </summary>
        private void ReadStructBlockData(ref BinaryReaderEx rw)
        {
            isTTSelected = Helper.IsTTSelected((CalendarType)actionDataRange1Struct.CalendarType, (CalenderTime)actionDataRange1Struct.TimeFormat, (ClockType)actionDataRange1Struct.ClockType);
            if (isTTSelected == true)
            {
                ampmStruct.AmSymbol = rw.ReadBytes(stringLength);
                ampmStruct.PmSymbol = rw.ReadBytes(stringLength);
            }

            if (actionDataRange1Struct.MonthFormat == 3) //custom
            {
                monthStruct.January = rw.ReadBytes(stringLength);
                monthStruct.February = rw.ReadBytes(stringLength);
                monthStruct.March = rw.ReadBytes(stringLength);
                monthStruct.April = rw.ReadBytes(stringLength);
                monthStruct.May = rw.ReadBytes(stringLength);
                monthStruct.June = rw.ReadBytes(stringLength);
                monthStruct.July = rw.ReadBytes(stringLength);
                monthStruct.August = rw.ReadBytes(stringLength);
                monthStruct.September = rw.ReadBytes(stringLength);
                monthStruct.October = rw.ReadBytes(stringLength);
                monthStruct.November = rw.ReadBytes(stringLength);
                monthStruct.December = rw.ReadBytes(stringLength);
            }

            if (actionDataRange1Struct.WeekFormat == 4) //custom
            {
                weekStruct.Sunday = rw.ReadBytes(stringLength);
                weekStruct.Monday = rw.ReadBytes(stringLength);
                weekStruct.Tuesday = rw.ReadBytes(stringLength);
                weekStruct.Wednesday = rw.ReadBytes(stringLength);
                weekStruct.Thursday = rw.ReadBytes(stringLength);
                weekStruct.Friday = rw.ReadBytes(stringLength);
                weekStruct.Saturday = rw.ReadBytes(stringLength);
            }
        }

        /// <summary>
        /// Reads range 3. The layer records come between the layer counts and the security value,
        /// the same position WriteActionDataRange3Struct uses.
        /// </summary>
        private void ReadActionDataRange3Struct(ref BinaryReaderEx rw)
        {
            actionDataRange3Struct.width = rw.ReadShort();
            actionDataRange3Struct.height = rw.ReadShort();
            actionDataRange3Struct.partsLibraryID = rw.ReadShort();
            actionDataRange3Struct.dummy = rw.ReadShort();
            actionDataRange3Struct.kindOfOFFLibrary = rw.ReadByte();
            actionDataRange3Struct.kindOfOnLibrary = rw.ReadByte();
            actionDataRange3Struct.offLibraryLayerNo = rw.ReadByte();
            actionDataRange3Struct.onLibraryLayerNo = rw.ReadByte();

            ReadLayerData(ref rw, actionDataRange3Struct.offLibraryLayerNo, actionDataRange3Struct.onLibraryLayerNo);

            actionDataRange3Struct.passwordDisplay = rw.ReadUShort();
            actionDataRange3Struct.dummy2[0] = rw.ReadByte();
            actionDataRange3Struct.dummy2[1] = rw.ReadByte();
        }

        /// <summary>
        /// Reads the four flag bytes. alarmTimeSetting then picks whether fourteen Int64 values or
        /// fourteen device records follow; the report device always follows.
        /// </summary>
        private void ReadActionDataRange2Struct(ref BinaryReaderEx rw)
        {
            actionDataRange2Struct.alarmCheck = rw.ReadByte();
            actionDataRange2Struct.alarmTimeSetting = rw.ReadByte();
            actionDataRange2Struct.alarmType = rw.ReadByte();
            actionDataRange2Struct.behaviorDisplay = rw.ReadByte();

            if (actionDataRange2Struct.alarmTimeSetting == 0)
            {
                actionDataRange2Struct.alarmMonthOn = rw.ReadInt64();
                actionDataRange2Struct.alarmYearOn = rw.ReadInt64();
                actionDataRange2Struct.alarmHourOn = rw.ReadInt64();
                actionDataRange2Struct.alarmDayOn = rw.ReadInt64();
                actionDataRange2Struct.alarmSecondOn = rw.ReadInt64();
                actionDataRange2Struct.alarmMinuteOn = rw.ReadInt64();
                actionDataRange2Struct.alarmDayoftheWeekOn = rw.ReadInt64();
                actionDataRange2Struct.alarmMonthOff = rw.ReadInt64();
                actionDataRange2Struct.alarmYearOff = rw.ReadInt64();
                actionDataRange2Struct.alarmHourOff = rw.ReadInt64();
                actionDataRange2Struct.alarmDayOff = rw.ReadInt64();
                actionDataRange2Struct.alarmSecondOff = rw.ReadInt64();
                actionDataRange2Struct.alarmMinuteOff = rw.ReadInt64();
                actionDataRange2Struct.alarmDayoftheWeekOff = rw.ReadInt64();
            }
            else
            {
                actionDataRange2Struct.alarmMonthOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmYearOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmHourOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmDayOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmSecondOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmMinuteOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmDayoftheWeekOnDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmMonthOffDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmYearOffDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmHourOffDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmDayOffDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmSecondOffDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmMinuteOffDev = ReadDeviceData(rw);
                actionDataRange2Struct.alarmDayoftheWeekOffDev = ReadDeviceData(rw);
            }

            actionDataRange2Struct.alarmDevice = ReadDeviceData(rw);
        }

        /// <summary>
        /// Reads range 1 in write order. The outline-font test on the just-read fontType decides
        /// whether a 2-byte size or two magnification bytes follow.
        /// </summary>
        private void ReadActionDataRange1Struct(ref BinaryReaderEx rw)
        {
            actionDataRange1Struct.CalendarType = rw.ReadByte();
            actionDataRange1Struct.ClockType = rw.ReadByte();
            actionDataRange1Struct.Usedevice = rw.ReadByte();
            actionDataRange1Struct.Layer = rw.ReadByte();

            actionDataRange1Struct.UseValueDevcieAddress = ReadDeviceData(rw);

            actionDataRange1Struct.TimeFormat = rw.ReadByte();
            actionDataRange1Struct.DateFormat = rw.ReadByte();
            actionDataRange1Struct.MonthFormat = rw.ReadByte();
            actionDataRange1Struct.WeekFormat = rw.ReadByte();

            actionDataRange1Struct.displayPointX = rw.ReadShort();
            actionDataRange1Struct.displayPointY = rw.ReadShort();

            actionDataRange1Struct.textColor = rw.ReadByte();
            actionDataRange1Struct.textBg = rw.ReadByte();
            actionDataRange1Struct.shadowColor = rw.ReadByte();
            actionDataRange1Struct.size = rw.ReadByte();
            actionDataRange1Struct.fontType = rw.ReadByte();

            actionDataRange1Struct.style = rw.ReadByte();

            if (Helper.IsOutLineFont(actionDataRange1Struct.fontType) == true)
            {
                m_byOTFontSize = rw.ReadShort();
            }
            else
            {
                actionDataRange1Struct.heightMagnify = rw.ReadByte();
                actionDataRange1Struct.widthMagnify = rw.ReadByte();
            }

            actionDataRange1Struct.direction = rw.ReadByte();
            actionDataRange1Struct.align = rw.ReadByte();
            actionDataRange1Struct.rotation = rw.ReadByte();
            actionDataRange1Struct.spaceLines = rw.ReadByte();

            actionDataRange1Struct.StringSize = rw.ReadInt32();
            actionDataRange1Struct.BlockSize = rw.ReadInt32();

            // The example bytes are read before the encoding is known and decoded only after
            // fontIndex and enc are derived from fontType.
            Byte[] exampleBytes = rw.ReadBytes(actionDataRange1Struct.StringSize);

            fontIndex = Helper.GetCalendarFontIndexByFontTypeWhenLoad(actionDataRange1Struct.fontType);
            enc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguageForCalendar(fontIndex));
            actionDataRange1Struct.ExampleTxt = ConvertBytesToString(exampleBytes);

            // The optional name tables follow the example text and depend on the type and format
            // bytes read above.
            ReadStructBlockData(ref rw);
        }

        /// <summary>
        /// Reads the header range data, the part name and the comment from the file
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            // Reads the 12-byte fixed header in write order; dummy3 must already be allocated.
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadShort();
            headerRangeStruct.revisionNo = rw.ReadShort();
            headerRangeStruct.dummy1 = rw.ReadByte();
            headerRangeStruct.dummy2 = rw.ReadByte();
            headerRangeStruct.dummy3[0] = rw.ReadByte();
            headerRangeStruct.dummy3[1] = rw.ReadByte();

            // Part name and comment follow the fixed header. Write emits them in this order after
            // WriteHeaderRangeData.
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
        }

        /// <summary>
        /// This function writes partobject to the file 
        /// </summary>
        /// <param name="bw"></param>
        public override void Write(ref BinaryWriterEx bw)
        {
            //1 Write the common data.
            base.Write(ref bw);

            //2 Write Trigger Condition common data
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);

            //3 Write Common Data
            WriteHeaderRangeData(ref bw);
            // Name and comment are written here, outside WriteHeaderRangeData, but still come
            // straight after the header, where ReadHeaderRangeData reads them.
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            WriteActionDataRange1Struct(ref bw);
            WriteActionDataRange2Struct(ref bw);
            WriteActionDataRange3Struct(ref bw);
        }

        /// <summary>
        /// Writes each template element as a 0x10 byte followed by the element's encoded text, then
        /// a zero terminator. The writer then pads from the element byte count.
        /// </summary>
        private void WriteExampleTxt(string example, ref BinaryWriterEx bw)
        {
            List<string> exampleList = Helper.GetCalendarDisplayArray(example);

            List<byte> exampleArray = new List<byte>();
            string encodeText = string.Empty;
            for (int i = 0; i < exampleList.Count; ++i)
            {
                exampleArray.Add(0x10);
                // Each element is passed through GetEncodingText with the current enc and
                // fontIndex before it is turned into bytes.
                encodeText = Global.WNVTextBoxControl.GetEncodingText(exampleList[i], enc, true, fontIndex, false);
                byte[] bufferContent = enc.GetBytes(encodeText);
                exampleArray.AddRange(bufferContent);
            }

            bw.Write(exampleArray.ToArray());
            bw.Write((byte)0);
            bw.WritePaddedBytes(exampleArray.Count);
        }

        /// <summary>
        /// Writes range 3, with the layer records between the layer counts and the security value.
        /// ReadActionDataRange3Struct reads the same layout.
        /// </summary>
        private void WriteActionDataRange3Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(actionDataRange3Struct.width);
            bw.WriteShort(actionDataRange3Struct.height);
            bw.WriteShort(actionDataRange3Struct.partsLibraryID);
            bw.WriteShort(actionDataRange3Struct.dummy);

            bw.WriteByte(actionDataRange3Struct.kindOfOFFLibrary);
            bw.WriteByte(actionDataRange3Struct.kindOfOnLibrary);
            bw.WriteByte(actionDataRange3Struct.offLibraryLayerNo);
            bw.WriteByte(actionDataRange3Struct.onLibraryLayerNo);

            WriteLayerData(ref bw, actionDataRange3Struct.offLibraryLayerNo, actionDataRange3Struct.onLibraryLayerNo);

            bw.WriteUShort(actionDataRange3Struct.passwordDisplay);
            bw.WriteByte(actionDataRange3Struct.dummy2[0]);
            bw.WriteByte(actionDataRange3Struct.dummy2[1]);
        }

        /// <summary>
        /// Emits the optional tables using the same conditions and order as ReadStructBlockData:
        /// AM/PM when isTTSelected, months when the month format is 3, weekdays when the week
        /// format is 4.
        /// </summary>
        private void WriteStructureBlocks(ref BinaryWriterEx bw)
        {
            if (isTTSelected == true)
            {
                WriteBytes(ref bw, ampmStruct.AmSymbol);
                WriteBytes(ref bw, ampmStruct.PmSymbol);
            }

            if (actionDataRange1Struct.MonthFormat == 3) //Custom.
            {
                WriteBytes(ref bw, monthStruct.January);
                WriteBytes(ref bw, monthStruct.February);
                WriteBytes(ref bw, monthStruct.March);
                WriteBytes(ref bw, monthStruct.April);
                WriteBytes(ref bw, monthStruct.May);
                WriteBytes(ref bw, monthStruct.June);
                WriteBytes(ref bw, monthStruct.July);
                WriteBytes(ref bw, monthStruct.August);
                WriteBytes(ref bw, monthStruct.September);
                WriteBytes(ref bw, monthStruct.October);
                WriteBytes(ref bw, monthStruct.November);
                WriteBytes(ref bw, monthStruct.December);
            }

            if (actionDataRange1Struct.WeekFormat == 4) //Custom.
            {
                WriteBytes(ref bw, weekStruct.Sunday);
                WriteBytes(ref bw, weekStruct.Monday);
                WriteBytes(ref bw, weekStruct.Tuesday);
                WriteBytes(ref bw, weekStruct.Wednesday);
                WriteBytes(ref bw, weekStruct.Thursday);
                WriteBytes(ref bw, weekStruct.Friday);
                WriteBytes(ref bw, weekStruct.Saturday);
            }
        }

        /// <summary>
        /// Writes exactly stringLength (12) bytes from the array. Arrays from GetCustomizeBytes and
        /// the struct constructors are that long.
        /// </summary>
        private void WriteBytes(ref BinaryWriterEx bw, byte[] byteArray)
        {
            for (int i = 0; i < stringLength; ++i)
            {
                bw.WriteByte(byteArray[i]);
            }
        }

        /// <summary>
        /// The flag bytes come first, so a reader knows from alarmTimeSetting whether Int64 values
        /// or device records follow.
        /// </summary>
        private void WriteActionDataRange2Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange2Struct.alarmCheck);
            bw.WriteByte(actionDataRange2Struct.alarmTimeSetting);
            bw.WriteByte(actionDataRange2Struct.alarmType);
            bw.WriteByte(actionDataRange2Struct.behaviorDisplay);

            if (actionDataRange2Struct.alarmTimeSetting == 0)
            {
                bw.WriteInt64(actionDataRange2Struct.alarmMonthOn);
                bw.WriteInt64(actionDataRange2Struct.alarmYearOn);
                bw.WriteInt64(actionDataRange2Struct.alarmHourOn);
                bw.WriteInt64(actionDataRange2Struct.alarmDayOn);
                bw.WriteInt64(actionDataRange2Struct.alarmSecondOn);
                bw.WriteInt64(actionDataRange2Struct.alarmMinuteOn);
                bw.WriteInt64(actionDataRange2Struct.alarmDayoftheWeekOn);
                bw.WriteInt64(actionDataRange2Struct.alarmMonthOff);
                bw.WriteInt64(actionDataRange2Struct.alarmYearOff);
                bw.WriteInt64(actionDataRange2Struct.alarmHourOff);
                bw.WriteInt64(actionDataRange2Struct.alarmDayOff);
                bw.WriteInt64(actionDataRange2Struct.alarmSecondOff);
                bw.WriteInt64(actionDataRange2Struct.alarmMinuteOff);
                bw.WriteInt64(actionDataRange2Struct.alarmDayoftheWeekOff);
            }
            else
            {
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmMonthOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmYearOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmHourOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmDayOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmSecondOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmMinuteOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmDayoftheWeekOnDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmMonthOffDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmYearOffDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmHourOffDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmDayOffDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmSecondOffDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmMinuteOffDev);
                WriteDeviceData(ref bw, actionDataRange2Struct.alarmDayoftheWeekOffDev);
            }

            WriteDeviceData(ref bw, actionDataRange2Struct.alarmDevice);
        }

        /// <summary>
        /// Writes range 1, with either the 2-byte outline size or the two magnification bytes
        /// depending on the font type, then the sizes, the example text and the optional tables.
        /// </summary>
        private void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct.CalendarType);
            bw.WriteByte(actionDataRange1Struct.ClockType);
            bw.WriteByte(actionDataRange1Struct.Usedevice);
            bw.WriteByte(actionDataRange1Struct.Layer);

            WriteDeviceData(ref bw, actionDataRange1Struct.UseValueDevcieAddress);

            bw.WriteByte(actionDataRange1Struct.TimeFormat);
            bw.WriteByte(actionDataRange1Struct.DateFormat);
            bw.WriteByte(actionDataRange1Struct.MonthFormat);
            bw.WriteByte(actionDataRange1Struct.WeekFormat);

            bw.WriteShort(actionDataRange1Struct.displayPointX);
            bw.WriteShort(actionDataRange1Struct.displayPointY);

            bw.WriteByte(actionDataRange1Struct.textColor);
            bw.WriteByte(actionDataRange1Struct.textBg);
            bw.WriteByte(actionDataRange1Struct.shadowColor);
            bw.WriteByte(actionDataRange1Struct.size);
            bw.WriteByte(actionDataRange1Struct.fontType);

            bw.WriteByte(actionDataRange1Struct.style);

            // Both branches write 2 bytes, so the record length does not depend on the font kind.
            if (Helper.IsOutLineFont(actionDataRange1Struct.fontType) == true)
            {
                bw.WriteShort(m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(actionDataRange1Struct.heightMagnify);
                bw.WriteByte(actionDataRange1Struct.widthMagnify);
            }

            bw.WriteByte(actionDataRange1Struct.direction);
            bw.WriteByte(actionDataRange1Struct.align);
            bw.WriteByte(actionDataRange1Struct.rotation);
            bw.WriteByte(actionDataRange1Struct.spaceLines);

            bw.WriteInt(actionDataRange1Struct.StringSize);
            bw.WriteInt(actionDataRange1Struct.BlockSize);

            WriteExampleTxt(actionDataRange1Struct.ExampleTxt, ref bw);

            WriteStructureBlocks(ref bw);
        }

        /// <summary>
        /// Writes the header range data to the file
        /// </summary>
        /// <param name="bw"></param>
        private void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            // Writes the 12-byte fixed header; dummy3 must hold two entries.
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteShort(headerRangeStruct.currentMode);
            bw.WriteShort(headerRangeStruct.revisionNo);
            bw.WriteByte(headerRangeStruct.dummy1);
            bw.WriteByte(headerRangeStruct.dummy2);
            bw.WriteByte(headerRangeStruct.dummy3[0]);
            bw.WriteByte(headerRangeStruct.dummy3[1]);
        }

        #endregion

        #region Get Size

        /// <summary>
        /// This function return the size of partobject structure..
        /// </summary>
        /// <returns></returns>
        public override uint GetSize()
        {
            // Total record size: base and trigger sizes, the stored headerSize, range 1, the range
            // 2 flag bytes, fourteen Int64 values (8 bytes each) and the report device, the 16
            // fixed bytes of range 3, and one LAYERDATA_STRUCT per layer. Example: 2 off and 1 on
            // layers add 3 layer records.
            uint totalSize = (uint)(base.GetSize()
                             + (uint)(objTriggerConditionManagerSO.GetTriggerObjectSize()) //TC data added
                             + headerRangeStruct.headerSize
                             + GetActionDataRange1StructSize()
                             + Marshal.SizeOf(actionDataRange2Struct.alarmCheck)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmTimeSetting)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmType)
                             + Marshal.SizeOf(actionDataRange2Struct.behaviorDisplay)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmMonthOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmYearOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmHourOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmDayOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmSecondOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmMinuteOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmDayoftheWeekOn)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmMonthOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmYearOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmHourOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmDayOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmSecondOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmMinuteOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmDayoftheWeekOff)
                             + Marshal.SizeOf(actionDataRange2Struct.alarmDevice)
                             + Marshal.SizeOf(actionDataRange3Struct.width)
                             + Marshal.SizeOf(actionDataRange3Struct.height)
                             + Marshal.SizeOf(actionDataRange3Struct.partsLibraryID)
                             + Marshal.SizeOf(actionDataRange3Struct.dummy)
                             + Marshal.SizeOf(actionDataRange3Struct.kindOfOFFLibrary)
                             + Marshal.SizeOf(actionDataRange3Struct.kindOfOnLibrary)
                             + Marshal.SizeOf(actionDataRange3Struct.offLibraryLayerNo)
                             + Marshal.SizeOf(actionDataRange3Struct.onLibraryLayerNo)
                             + Marshal.SizeOf(actionDataRange3Struct.passwordDisplay)
                             + Marshal.SizeOf(actionDataRange3Struct.dummy2[0])
                             + Marshal.SizeOf(actionDataRange3Struct.dummy2[1])
                             + Convert.ToInt32(actionDataRange3Struct.offLibraryLayerNo) * Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT())
                             + Convert.ToInt32(actionDataRange3Struct.onLibraryLayerNo) * Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT())
                             );
            return totalSize;
        }

        private uint GetActionDataRange1StructSize()
        {
            // Counts heightMagnify and widthMagnify as 2 bytes, the same size as the outline-font
            // short written in their place. BlockSize then adds the example text and any optional
            // tables.
            return (uint)(Marshal.SizeOf(actionDataRange1Struct.CalendarType)
                         + Marshal.SizeOf(actionDataRange1Struct.ClockType)
                         + Marshal.SizeOf(actionDataRange1Struct.Usedevice)
                         + Marshal.SizeOf(actionDataRange1Struct.Layer)
                         + Marshal.SizeOf(actionDataRange1Struct.UseValueDevcieAddress)
                         + Marshal.SizeOf(actionDataRange1Struct.TimeFormat)
                         + Marshal.SizeOf(actionDataRange1Struct.DateFormat)
                         + Marshal.SizeOf(actionDataRange1Struct.MonthFormat)
                         + Marshal.SizeOf(actionDataRange1Struct.WeekFormat)
                         + Marshal.SizeOf(actionDataRange1Struct.displayPointX)
                         + Marshal.SizeOf(actionDataRange1Struct.displayPointY)
                         + Marshal.SizeOf(actionDataRange1Struct.textColor)
                         + Marshal.SizeOf(actionDataRange1Struct.textBg)
                         + Marshal.SizeOf(actionDataRange1Struct.shadowColor)
                         + Marshal.SizeOf(actionDataRange1Struct.size)
                         + Marshal.SizeOf(actionDataRange1Struct.fontType)
                         + Marshal.SizeOf(actionDataRange1Struct.style)
                         + Marshal.SizeOf(actionDataRange1Struct.heightMagnify)
                         + Marshal.SizeOf(actionDataRange1Struct.widthMagnify)
                         + Marshal.SizeOf(actionDataRange1Struct.direction)
                         + Marshal.SizeOf(actionDataRange1Struct.align)
                         + Marshal.SizeOf(actionDataRange1Struct.rotation)
                         + Marshal.SizeOf(actionDataRange1Struct.spaceLines)
                         + Marshal.SizeOf(actionDataRange1Struct.StringSize)
                         + Marshal.SizeOf(actionDataRange1Struct.BlockSize)
                         + (uint)(actionDataRange1Struct.BlockSize)
                         );
        }

        /// <summary>
        /// Header size is 12 fixed bytes plus the part name and comment byte counts, each with its
        /// alignment pad. Example: if the name and comment measure 8 and 4 bytes with no pad, the
        /// header is 24. This method also updates m_sComment from the CDC as a side effect.
        /// </summary>
        private uint GetHeaderSize(CalendarCDC calendarCDC)
        {
            // Get the length of the parts name in bytes, note we need the specific text encoding to get the number of bytes right .. 
            int partNameLen = Helper.GetByteCount(m_sPartsName, null); // Note: the second param is not required in this instance ..
            int partNamePad = Helper.GetText4nAlignmentPad(m_sPartsName);

            m_sComment = calendarCDC.Comment;
            int commentLen = Helper.GetByteCount(m_sComment, null); // Note: the second param is not required in this instance ..
            int commentPad = Helper.GetText4nAlignmentPad(m_sComment);

            return (uint)(Marshal.SizeOf(headerRangeStruct.headerSize) + Marshal.SizeOf(headerRangeStruct.partID) +
                          Marshal.SizeOf(headerRangeStruct.partNo) + Marshal.SizeOf(headerRangeStruct.currentMode) +
                          Marshal.SizeOf(headerRangeStruct.revisionNo) + 1 + 1 + 1 + 1 + partNameLen + partNamePad + commentLen + commentPad);
        }

        #endregion

        #region Overriding..

        /// <summary>
        /// Builds two link entries. The first points at this part's data; the second points at the
        /// calendar-specific data, after the base and trigger sections.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, UInt32 a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16; // link type
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2; // part id.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            //next parts.
            a_uiPartsDataPtr += (base.GetSize() + (uint)(objTriggerConditionManagerSO.GetTriggerObjectSize()));

            // a_uiPartsDataPtr has been advanced by the base and trigger sizes, so this entry
            // addresses where WriteHeaderRangeData starts writing.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48; // link type 
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 17; // part id.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStruct.partNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Registers every device address with the read table, in either input mode. The last
        /// argument is 2 for the use-value device and 1 for the others. The report device is passed
        /// with false to the read table and is also added to the write table.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            AddDeviceToReadTable(actionDataRange1Struct.UseValueDevcieAddress, readTableSO, true, 2u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmMonthOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmMonthOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmYearOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmYearOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmHourOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmHourOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmDayOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmDayOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmSecondOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmSecondOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmMinuteOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmMinuteOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmDayoftheWeekOnDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmDayoftheWeekOffDev, readTableSO, true, 1u);
            AddDeviceToReadTable(actionDataRange2Struct.alarmDevice, readTableSO, false, 1u);
            AddDeviceToWriteTable(actionDataRange2Struct.alarmDevice, readTableSO, 1u);

            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Shallow copy: the structs are copied by value, but the arrays inside them, the encoding
        /// and the layer lists are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Stores part-library backups (trigger conditions and the devices kept in this object and
        /// in ranges 1 and 2) only for a part-library part that is not being saved for the first
        /// time.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary == true && cdc.IsPartLibFirstSave == false)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);

                this.SetKeepDeviceForPartLibrary<CalendarSO>(this, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary<ACTIONDATARANGE1_STRUCT>(ref actionDataRange1Struct, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary<ACTIONDATARANGE2_STRUCT>(ref actionDataRange2Struct, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// For part-library parts, copies the kept devices from this object and ranges 1 and 2 into
        /// the CDC, then restores the input and visible trigger conditions from the backup.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary == true)
            {
                this.GetKeepDeviceForPartLibrary<CalendarSO>(this, ref cdc.KeepDeviceData);
                this.GetKeepDeviceForPartLibrary<ACTIONDATARANGE1_STRUCT>(actionDataRange1Struct, ref cdc.KeepDeviceData);
                this.GetKeepDeviceForPartLibrary<ACTIONDATARANGE2_STRUCT>(actionDataRange2Struct, ref cdc.KeepDeviceData);

                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
    }
}
