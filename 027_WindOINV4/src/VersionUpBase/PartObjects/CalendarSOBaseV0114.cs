using System;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.CDC;
using WindLDR.Globals;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Class representing the calendar specific object for serialization version Object Version 0.01.14 (Hardware Version 1.9.0).
    /// </summary>
    /// <remarks>
    /// Documented by Dev 09/13/2012.
    /// </remarks>
    public class CalendarSOBaseV0114 : CalendarSOBaseV190
    {
        /// <summary>
        /// The instance of the action datarange1 struct for this object.
        /// </summary>
        /// <remarks>
        /// Documented by Dev 09/26/2012.
        /// </remarks>
        protected ACTIONDATARANGE1_STRUCT_V0114 actionDataRange1StructV0114;

        /// <summary>
        /// A version number indicating the oldest SerializationManager version that this object supported.
        /// </summary>
        /// <remarks>
        /// This varibale is for backward compatible. If a new hardware gets the old version sw built data,
        /// if the hardware previous version can read the file and work properly, we should upgrade this veriable
        /// of the new object to the hardware previous version. so that the new hardware can read the data built from
        /// the old version SW successfully. Assign this variable with Serialization Maanger version 4.7.3.5 when
        /// you define a new class, then change this variable in the next new class, for example, Object Version 0.01.19
        /// let this variable be 4.7.4.1 instead of its SerializationManager Version 4.7.3.5.
        /// Documented by 09/13/2012.
        /// </remarks>
        protected string oldVersionNo;

        /// <summary>
        /// Constructor to instantiate an instance of this object.
        /// </summary>
        /// <remarks>
        /// Documented by Dev 09/13/2012.
        /// </remarks>
        public CalendarSOBaseV0114()
            : base()
        {
            // The struct is built through its bool constructor so that every symbol and format
            // array is allocated. A default struct would leave the arrays null, and the symbol
            // loops in WriteActionDataRange1Struct would then throw.
            actionDataRange1StructV0114 = new ACTIONDATARANGE1_STRUCT_V0114(true);
            // Starts oldVersionNo at the current default SerializationManager version. It becomes
            // an older number only when a later class lowers it.
            oldVersionNo = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// To write the action datarange1 struct with version 1.9.0.
        /// </summary>
        /// <param name="bw"></param>
        /// <remarks>
        /// Documented by Dev 09/26/2012.
        /// </remarks>
        override protected void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            // These writes define the byte layout of action data range 1. Reordering them, or
            // changing a field's type, changes the file format and must be mirrored in
            // GetactionDataRange1StructV0114Size.
            bw.WriteByte(actionDataRange1StructV0114.calendarType);
            bw.WriteByte(actionDataRange1StructV0114.clockType);
            bw.WriteByte(actionDataRange1StructV0114.useValueInDeviceAddressChk);
            bw.WriteByte(actionDataRange1StructV0114.Layer);
            // The device field is written by WriteDeviceData and counted as
            // Marshal.SizeOf<DEVICE_STRUCT>, so the two must produce the same number of bytes.
            WriteDeviceData(ref bw, actionDataRange1StructV0114.useValue);
            bw.WriteByte(actionDataRange1StructV0114.timeFormat);
            bw.WriteByte(actionDataRange1StructV0114.dateFormat);
            bw.WriteByte(actionDataRange1StructV0114.monthFormat);
            bw.WriteByte(actionDataRange1StructV0114.weekFormat);
            // The display coordinates are shorts and take 2 bytes each in the stream.
            bw.WriteShort(actionDataRange1StructV0114.displayPointX);
            bw.WriteShort(actionDataRange1StructV0114.displayPointY);

            bw.WriteByte(actionDataRange1StructV0114.textColor);
            bw.WriteByte(actionDataRange1StructV0114.textBg);
            bw.WriteByte(actionDataRange1StructV0114.shadowColor);
            bw.WriteByte(actionDataRange1StructV0114.size);
            bw.WriteByte(actionDataRange1StructV0114.fontType);
            bw.WriteByte(actionDataRange1StructV0114.style);
            bw.WriteByte(actionDataRange1StructV0114.heightMagnify);
            bw.WriteByte(actionDataRange1StructV0114.widthMagnify);
            bw.WriteByte(actionDataRange1StructV0114.direction);
            bw.WriteByte(actionDataRange1StructV0114.align);
            bw.WriteByte(actionDataRange1StructV0114.rotation);
            bw.WriteByte(actionDataRange1StructV0114.spaceLines);
            // stringSize and blockSize are ints and take 4 bytes each.
            bw.WriteInt(actionDataRange1StructV0114.stringSize);
            bw.WriteInt(actionDataRange1StructV0114.blockSize);

            // The example string follows directly after the fixed fields. Its counted size is the
            // length returned by Helper.Get4nAlignedTextLength, which has to match what
            // WriteString emits. The block display formats and block symbols in the struct are not
            // written by this method.
            bw.WriteString(actionDataRange1StructV0114.exampleString);

            //if calendar type is Calendar or Caln to Time, save am pm symbol
            if ((actionDataRange1StructV0114.calendarType == 0) || (actionDataRange1StructV0114.calendarType == 2))
            {
                //if clock type is 12 hour, h:m:s, h, s, idx:h:m, m:s or idx:h:m:s
                if ((actionDataRange1StructV0114.clockType == 0) || (actionDataRange1StructV0114.clockType == 2) || (actionDataRange1StructV0114.clockType == 8) || (actionDataRange1StructV0114.clockType == 7) || (actionDataRange1StructV0114.clockType == 5) || (actionDataRange1StructV0114.clockType == 4) || (actionDataRange1StructV0114.clockType == 6))
                {
                    //if time display uses three blocks, first-second block, only first block or only second block
                    if ((actionDataRange1StructV0114.timeFormat == 1) || (actionDataRange1StructV0114.timeFormat == 2) || (actionDataRange1StructV0114.timeFormat == 4) || (actionDataRange1StructV0114.timeFormat == 5))
                    {
                        //"AM" symbol
                        for (int i = 0; i < actionDataRange1StructV0114.symbolOfAM.Length; i++)
                        {
                            // Each symbol is written byte by byte for the array's full Length, not
                            // up to a terminator. The size calculation assumes exactly 12 bytes,
                            // so these arrays must keep length 12.
                            bw.WriteByte(actionDataRange1StructV0114.symbolOfAM[i]);
                        }

                        //"PM" symbol
                        for (int i = 0; i < actionDataRange1StructV0114.symbolOfPM.Length; i++)
                        {
                            // The PM symbol follows the AM symbol immediately, as a second 12-byte
                            // field.
                            bw.WriteByte(actionDataRange1StructV0114.symbolOfPM[i]);
                        }
                    }
                }
            }

            //if Month Format is "January, February ...... December"
            if (actionDataRange1StructV0114.monthFormat == 3)
            {
                // The month symbols are written January to December, one after another, with no
                // separators. A reader relies on this fixed order.
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfJanuary.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfJanuary[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfFebruary.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfFebruary[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfMarch.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfMarch[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfApril.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfApril[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfMay.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfMay[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfJune.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfJune[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfJuly.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfJuly[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfAugust.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfAugust[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfSeptember.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfSeptember[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfOctober.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfOctober[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfNovember.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfNovember[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfDecember.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfDecember[i]);
                }
            }

            //if Week Format is "All alphabets"
            if (actionDataRange1StructV0114.weekFormat == 4)
            {
                // The weekday symbols are written Sunday to Saturday, one after another, with no
                // separators.
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfSunday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfSunday[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfMonday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfMonday[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfTuesday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfTuesday[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfWednesday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfWednesday[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfThursday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfThursday[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfFriday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfFriday[i]);
                }
                for (int i = 0; i < actionDataRange1StructV0114.symbolOfSaturday.Length; i++)
                {
                    bw.WriteByte(actionDataRange1StructV0114.symbolOfSaturday[i]);
                }
            }
        }

        /// <summary>
        /// Get the size of this object in bytes.
        /// </summary>
        /// <returns>An uint value expressing the size of the object.</returns>
        /// <remarks>
        /// Documented by Dev 09/13/2012.
        /// </remarks>
        override public uint GetSize()
        {
            // The header size is stored back into headerRangeStruct before it is summed, so
            // calling GetSize also updates that field. The cast to byte keeps only the low 8 bits
            // of a header size above 255.
            headerRangeStruct.headerSize = (byte)GetHeaderSize();
            // The total is the base part, the trigger part, the header, action data range 1, the
            // alarm fields of range 2 and the range 3 fields with their library layers. Any field
            // added to the written layout must also be counted here.
            return (uint)(GetBaseSize() +
                                 GetTriggerObjectSize() +
                                 headerRangeStruct.headerSize +
                                 GetactionDataRange1StructV0114Size() +

                                 Marshal.SizeOf(actionDataRange2Struct.alarmCheck) +
                                 Marshal.SizeOf(actionDataRange2Struct.alarmTimeSetting) +
                                 Marshal.SizeOf(actionDataRange2Struct.alarmType) +
                                 Marshal.SizeOf(actionDataRange2Struct.behaviorDisplay) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmMonthOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmYearOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmHourOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmDayOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmSecondOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmMinuteOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmDayoftheWeekOn) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmMonthOff) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmYearOff) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmHourOff) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmDayOff) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmSecondOff) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmMinuteOff) +
                                 Marshal.SizeOf<long>(actionDataRange2Struct.alarmDayoftheWeekOff) +
                                 Marshal.SizeOf<DEVICE_STRUCT>(actionDataRange2Struct.alarmDevice) +

                                 //action datarange3 struct new changes 09/13/2012
                                 Marshal.SizeOf<short>(actionDataRange3StructNew.Width) +
                                 Marshal.SizeOf<short>(actionDataRange3StructNew.Height) +
                                 Marshal.SizeOf<short>(actionDataRange3StructNew.PartsLibraryID) +
                                 Marshal.SizeOf<short>(actionDataRange3StructNew.Dummy) +
                                 Marshal.SizeOf<byte>(actionDataRange3StructNew.KindOfOFFLibrary) +
                                 Marshal.SizeOf<byte>(actionDataRange3StructNew.KindOfOnLibrary) +
                                 Marshal.SizeOf<byte>(actionDataRange3StructNew.OffLibraryLayerNo) +
                                 Marshal.SizeOf<byte>(actionDataRange3StructNew.OnLibraryLayerNo) +
                                 Marshal.SizeOf<ushort>(actionDataRange3StructNew.PasswordGroupDisplay) +
                                 Marshal.SizeOf<byte>(actionDataRange3StructNew.Dummy2[0]) * 2 +
                                 Convert.ToInt32(actionDataRange3StructNew.OffLibraryLayerNo) * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(new LayerDataCDC.LAYERDATA_STRUCT()) +
                                 Convert.ToInt32(actionDataRange3StructNew.OnLibraryLayerNo) * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(new LayerDataCDC.LAYERDATA_STRUCT())
                                 );
        }

        /// <summary>
        /// Get the size of action datarange struct1.
        /// </summary>
        /// <returns>returns the size of the action datarange1 struct in bytes.</returns>
        /// <remarks>
        /// Documented by Dev 09/13/2012.
        /// </remarks>
        virtual public uint GetactionDataRange1StructV0114Size()
        {
            uint sizeOfactionDataRange1StructV0114 = 0;
            // Marshal.SizeOf gives 1 for a byte, 2 for a short and 4 for an int. The fixed fields
            // therefore come to 4 + 4 + 4 + 12 + 8 = 32 bytes, plus the size of DEVICE_STRUCT,
            // plus the aligned length of exampleString. Each term must follow the write order and
            // field types used in WriteActionDataRange1Struct.
            sizeOfactionDataRange1StructV0114 = (uint)(Marshal.SizeOf(actionDataRange1StructV0114.calendarType) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.clockType) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.useValueInDeviceAddressChk) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.Layer) +
                                                             Marshal.SizeOf<DEVICE_STRUCT>(actionDataRange1StructV0114.useValue) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.timeFormat) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.dateFormat) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.monthFormat) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.weekFormat) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.displayPointX) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.displayPointY) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.textColor) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.textBg) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.shadowColor) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.size) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.fontType) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.style) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.heightMagnify) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.widthMagnify) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.direction) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.align) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.rotation) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.spaceLines) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.stringSize) +
                                                             Marshal.SizeOf(actionDataRange1StructV0114.blockSize) +
                                                             Helper.Get4nAlignedTextLength(actionDataRange1StructV0114.exampleString, (Encoding)null)
                                                             );
            //if calendar type is Calendar or Caln to Time, save "am symbol" and "pm symbol"
            if ((actionDataRange1StructV0114.calendarType == 0) || (actionDataRange1StructV0114.calendarType == 2))
            {
                //if clock type is 12 hour, h:m:s, h, s, idx:h:m, m:s or idx:h:m:s
                if ((actionDataRange1StructV0114.clockType == 0) || (actionDataRange1StructV0114.clockType == 2) || (actionDataRange1StructV0114.clockType == 8) || (actionDataRange1StructV0114.clockType == 7) || (actionDataRange1StructV0114.clockType == 5) || (actionDataRange1StructV0114.clockType == 4) || (actionDataRange1StructV0114.clockType == 6))
                {
                    //if time display uses three blocks, first-second block, only first block or only second block
                    if ((actionDataRange1StructV0114.timeFormat == 1) || (actionDataRange1StructV0114.timeFormat == 2) || (actionDataRange1StructV0114.timeFormat == 4) || (actionDataRange1StructV0114.timeFormat == 5))
                    {
                        // Adds the AM and PM symbols at 12 bytes each, so 12 * 2 = 24 bytes. The
                        // three nested conditions must stay identical to those in
                        // WriteActionDataRange1Struct, or the computed size and the bytes actually
                        // written will disagree.
                        sizeOfactionDataRange1StructV0114 = sizeOfactionDataRange1StructV0114 + (12 * 2);
                    }
                }
            }

            //if Month Format is "January, February ...... December"
            if (actionDataRange1StructV0114.monthFormat == 3)
            {
                // Adds twelve month symbols at 12 bytes each, so 12 * 12 = 144 bytes. This is only
                // added when monthFormat is 3, the same condition the writer uses.
                sizeOfactionDataRange1StructV0114 = sizeOfactionDataRange1StructV0114 + (12 * 12);
            }

            //if Week Format is "All alphabets"
            if (actionDataRange1StructV0114.weekFormat == 4)
            {
                // Adds seven weekday symbols at 12 bytes each, so 12 * 7 = 84 bytes. This is only
                // added when weekFormat is 4, the same condition the writer uses.
                sizeOfactionDataRange1StructV0114 = sizeOfactionDataRange1StructV0114 + (12 * 7);
            }

            return sizeOfactionDataRange1StructV0114;
        }

        /// <summary>
        /// This structure represents the calendar object Action DataRange1 Struct format"Ver 1.9.0".
        /// </summary>
        /// <remarks>
        /// Documented by Dev 09/13/2012.
        /// </remarks>
        public struct ACTIONDATARANGE1_STRUCT_V0114
        {
            //calendar specific (Action Data Range 1).
            /// <summary>
            /// Type of task.Calendar or CALN to Time or Date only or Time only or Timer task.    
            /// 0: CALN,     1: Timer,     2: CALN to Time,     3: Date Only,    4: Time Only
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte calendarType;                                                      //field_code = 0x05A8b.

            /// <summary>
            /// Type of clock format.12Hours or 24Hours or h:m:s or h:m or m:s or idx:h:m or idx:h:m:s or s or h or idx:h or d-h or d-h:m or d-h:m:s
            /// 0: 12 Hours,   1: 24 Hours,  2: h:m:s,  3: h:m,  4: m:s,  5: idx:h:m,  6: idx:h:m:s,  7: s,   8: h,   9: idx:h, 10: d-h, 11: d-h:m, 12: d-h:m:s
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte clockType;                                                         //field_code = 0x05A8a.

            /// <summary>
            /// Bit12: 0 is actual value display;        1 is setup value of the device address display.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte useValueInDeviceAddressChk;                                        //field_code = 0x05A84_BIT12.

            /// <summary>
            /// print layer
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte Layer; 

            /// <summary>
            /// Set device for display.            1 to 4096:GS,      4096 to 10192:LS.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public DEVICE_STRUCT useValue;                                             //field_code = 0x05A88.

            /// <summary>
            /// Time Display"Hours:Minutes:Seconds" or "Hours:Minutes" or "Minutes:Seconds" or "None" or "Hours".
            /// DisplayTimeBase elements
            /// 1: Three_blocks, 2: first-second_block, 3: second-third_block, 4: only_first_block, 5: only_second_block, 6: only_third_block
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte timeFormat;                                                       //field_code = 0x05A8c.

            /// <summary>
            /// date Display. "Years-Months-Days" format or ->None_selected
            /// DisplayDateBase elements
            /// 1: Three_blocks, 2: None_selected
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte dateFormat;                                                       //field_code = 0x05A8d.

            /// <summary>
            /// Displayed month format.
            /// MonthDisplayBase elements
            /// 0: Two_digits,         1: 1_digit,         2: Three_alphabets,        3: All_alphabets.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte monthFormat;                                                     //field_code = 0x05A8e.

            /// <summary>
            /// Displayed day format.
            /// WeekDisplayBase elements
            /// 0: Days,                  1: Two_digits,           2: 1_digit,         3: Three alphabets,         4: All_alphabets.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte weekFormat;                                                     //field_code = 0x05A8f.

            /// <summary>
            /// X coordinate of displayPoint.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public short displayPointX;                                                  //field_code = 0x05A80.

            /// <summary>
            /// Y coordinate of displayPoint.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public short displayPointY;                                                 //field_code = 0x05A82.

            /// <summary>
            /// The clock text color index.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte textColor;                                                 //field_code = 0x05A85_BIT04to07.

            /// <summary>
            /// The clock text background color index.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte textBg;                                                  //field_code = 0x05A85_BIT00to03.

            /// <summary>
            /// The shadow color index.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte shadowColor;                                              //field_code = 0x05A87.

            /// <summary>
            /// The character size of the clock text font.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte size;                                                  //field_code = 0x05A84_BIT08to11.

            /// <summary>
            /// The clock text font index.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte fontType;                                               //field_code = 0x05A84_BIT05to07.

            /// <summary>
            /// The clock text style index.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte style;                                                //field_code = 0x05A84_BIT01to04.

            /// <summary>
            /// The magnification ratio index of the text's height.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte heightMagnify;                                                     //field_code = 0x05A86a.

            /// <summary>
            /// The magnification ratio index of the text's width.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte widthMagnify;                                                     //field_code = 0x05A86b.

            /// <summary>
            /// To write the text as horizontal or vertical.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte direction;                                                         //field_code = 0x05A83a.

            /// <summary>
            /// The text horizontal alignment and vertical alignment.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte align;                                                              //field_code = 0x05A83b.

            /// <summary>
            /// The clock text if it's vertical.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte rotation;                                                           //field_code = 0x05A86b_BIT04to07.

            /// <summary>
            /// used for vertical text only.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public byte spaceLines;                                                         //field_code = 0x05A87_BIT04to07.

            /// <summary>
            /// String size.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public int stringSize;                                          //field_code = 0x05A90.

            /// <summary>
            /// BlockSize.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public int blockSize;                                            //field_code = 0x05A94.

            //yearBlock                                                          //field_code = 0x05A98
            /// <summary>
            /// Year block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] yearBlockDisplayFormat;                                                //field_code = 0x05A98a

            /// <summary>
            /// The symbol of year.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String yearBlockSymbol;                                       //field_code = 0x05A98b

            //monthBlock                                                        //field_code = 0x05A9C
            /// <summary>
            /// Month block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] monthBlockDisplayFormat;                                         //field_code = 0x05A9Ca

            /// <summary>
            /// The symbol of month.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String monthBlockSymbol;                                        //field_code = 0x05A9Cb

            //dayBlock                                                           //field_code = 0x05AA0
            /// <summary>
            /// Day block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dayBlockDisplayFormat;                                               //field_code = 0x05AA0a

            /// <summary>
            /// The symbol of day.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String dayBlockSymbol;                                        //field_code = 0x05AA0b

            //weekBlock                                                            //field_code = 0x05AA4
            /// <summary>
            /// Week block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] weekBlockDisplayFormat;                                                 //field_code = 0x05AA4a

            //hourBlock                                                             //field_code = 0x05AA8
            /// <summary>
            /// Hour block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] hourBlockDisplayFormat;                                                 //field_code = 0x05AA8a

            /// <summary>
            /// The symbol of hour.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String hourBlockSymbol;                                       //field_code = 0x05AA8b

            //minuteBlock                                                         //field_code = 0x05AAC
            /// <summary>
            /// Minute block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] minuteBlockDisplayFormat;                                                //field_code = 0x05AACa

            /// <summary>
            /// The symbol of minute.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String minuteBlockSymbol;                                     //field_code = 0x05AACb

            //secondBlock                                                        //field_code = 0x05AB0
            /// <summary>
            /// Second block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] secondBlockDisplayFormat;                                               //field_code = 0x05AB0a

            /// <summary>
            /// The symbol of second.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String secondBlockSymbol;                                     //field_code = 0x05AB0b

            //am pm block                                                        //field_code = 0x05AB4
            /// <summary>
            /// AM PM block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] amPmBlockDisplayFormat;                                                 //field_code = 0x05AB4

            //Days Block (12bytes fix)                                         //field_code = 0x05AB8
            /// <summary>
            /// Days block display format.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] daysBlockDisplayFormat;                                                //field_code = 0x05AB8a

            /// <summary>
            /// The symbol of days.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String daysBlockSymbol;                                       //field_code = 0x05AB8b

            /// <summary>
            /// The Example String.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public String exampleString;                                      //field_code = 0x05AC0

            /// <summary>
            /// The symbol of AM indication.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] symbolOfAM;                                               //field_code = 0x05AD4

            /// <summary>
            /// The symbol of PM indication.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] symbolOfPM;                                                  //field_code = 0x05AE0

            /// <summary>
            /// The symbol of month1.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfJanuary;                                          //field_code = 0x05AEC

            /// <summary>
            /// The symbol of month2.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfFebruary;                                        //field_code = 0x05AF8

            /// <summary>
            /// The symbol of month3.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfMarch;                                           //field_code = 0x05B04

            /// <summary>
            /// The symbol of month4.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfApril;                                           //field_code = 0x05B10

            /// <summary>
            /// The symbol of month5.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfMay;                                              //field_code = 0x05B1C

            /// <summary>
            /// The symbol of month6.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfJune;                                            //field_code = 0x05B28

            /// <summary>
            /// The symbol of month7.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfJuly;                                            //field_code = 0x05B34

            /// <summary>
            /// The symbol of month8.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfAugust;                                         //field_code = 0x05B40

            /// <summary>
            /// The symbol of month9.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfSeptember;                                     //field_code = 0x05B4C

            /// <summary>
            /// The symbol of month10.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfOctober;                                      //field_code = 0x05B58

            /// <summary>
            /// The symbol of month11.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfNovember;                                       //field_code = 0x05B64

            /// <summary>
            /// The symbol of month12.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfDecember;                                       //field_code = 0x05B70

            /// <summary>
            /// The symbol of week1.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfSunday;                                        //field_code = 0x05B7C

            /// <summary>
            /// The symbol of week2.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfMonday;                                         //field_code = 0x05B88

            /// <summary>
            /// The symbol of week3.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfTuesday;                                       //field_code = 0x05B94

            /// <summary>
            /// The symbol of week4.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfWednesday;                                       //field_code = 0x05BA0

            /// <summary>
            /// The symbol of week5.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfThursday;                                        //field_code = 0x05BAC

            /// <summary>
            /// The symbol of week6.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfFriday;                                          //field_code = 0x05BB8

            /// <summary>
            /// The symbol of week7.
            /// </summary>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (12))]
            public Byte[] symbolOfSaturday;                                        //field_code = 0x05BC4

            /// <summary>
            /// This constructor specifies a ACTIONDATARANGE1_STRUCT_V0114 instance.
            /// </summary>
            /// <param name="dummy">no use, only for solving conflict.</param>
            /// <remarks>
            /// Documented by Dev 09/13/2012.
            /// </remarks>
            public ACTIONDATARANGE1_STRUCT_V0114(bool dummy)
            {
                // These defaults make a fresh object with calendarType 0, clockType 0 and
                // timeFormat 4. That combination meets the AM/PM condition, so the symbols add 24
                // bytes. Because monthFormat is 0 and weekFormat is 1, no month or weekday symbols
                // are added.
                calendarType = 0;
                clockType = 0;
                useValueInDeviceAddressChk = 0;
                Layer = 0; 
                useValue = new DEVICE_STRUCT(true);
                // A timeFormat of 4 is one of the values (1, 2, 4, 5) that cause the AM and PM
                // symbols to be written.
                timeFormat = 4;
                dateFormat = 0;
                monthFormat = 0;
                // With weekFormat 1 the weekday symbols are skipped; only 4 writes them.
                weekFormat = 1;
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
                stringSize = 0;
                blockSize = 0;
                // The block display format arrays are 2 bytes each, matching their SizeConst of 2.
                yearBlockDisplayFormat = new byte[2];
                // The block symbol strings start empty rather than null.
                yearBlockSymbol = String.Empty;
                monthBlockDisplayFormat = new byte[2];
                monthBlockSymbol = String.Empty;
                dayBlockDisplayFormat = new byte[2];
                dayBlockSymbol = String.Empty;
                weekBlockDisplayFormat = new byte[2];
                hourBlockDisplayFormat = new byte[2];
                hourBlockSymbol = String.Empty;
                minuteBlockDisplayFormat = new byte[2];
                minuteBlockSymbol = String.Empty;
                secondBlockDisplayFormat = new byte[2];
                secondBlockSymbol = String.Empty;
                amPmBlockDisplayFormat = new byte[2];
                daysBlockDisplayFormat = new byte[2];
                daysBlockSymbol = String.Empty;
                // exampleString starts empty rather than null, because it is always written.
                exampleString = String.Empty;
                // Every symbol array is 12 bytes, matching SizeConst = 12 and the fixed 12 bytes
                // per symbol assumed by GetactionDataRange1StructV0114Size.
                symbolOfAM = new Byte[12];
                symbolOfPM = new Byte[12];
                symbolOfJanuary = new Byte[12];
                symbolOfFebruary = new Byte[12];
                symbolOfMarch = new Byte[12];
                symbolOfApril = new Byte[12];
                symbolOfMay = new Byte[12];
                symbolOfJune = new Byte[12];
                symbolOfJuly = new Byte[12];
                symbolOfAugust = new Byte[12];
                symbolOfSeptember = new Byte[12];
                symbolOfOctober = new Byte[12];
                symbolOfNovember = new Byte[12];
                symbolOfDecember = new Byte[12];
                symbolOfSunday = new Byte[12];
                symbolOfMonday = new Byte[12];
                symbolOfTuesday = new Byte[12];
                symbolOfWednesday = new Byte[12];
                symbolOfThursday = new Byte[12];
                symbolOfFriday = new Byte[12];
                symbolOfSaturday = new Byte[12];
            }
        }
    }
}
