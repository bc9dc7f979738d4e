/*
 * Converts calendar display parts to the V0114 record layout. ReadData lets the base class fill
 * actionDataRange1Struct and actionDataRange2Struct. SetDataForActionDataRange1Struct1 then
 * derives the V0114 fields: calendar and clock type codes, date, month, time and week format
 * codes, block identifiers, an example string built from them, and its size. SetDate and SetTime
 * return string pieces and also write format fields as side effects, so they run before the
 * example string is assembled. WriteActionDataRange1Struct emits the record, and
 * GetactionDataRange1StructV0114Size measures it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WindOINV3.Common;
using CDC = WindOINV3.CDC;

using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V0114.PartObjects.DataDisplays
{
    public class CalendarSOV0114 : CalendarSOBaseV0114
    {
        public CalendarSOV0114()
        {
        }

        #region Public Functions

        /// <summary>
        /// Writes fields in a fixed order; reordering changes the byte layout. The leading type and
        /// format bytes, the device data, and the trailing stringSize, blockSize and example string
        /// come from actionDataRange1StructV0114. Layer and the display attributes from
        /// displayPointX to spaceLines come from actionDataRange1Struct. stringSize and blockSize
        /// are written as ints ahead of the string, so SetDataForActionDataRange1Struct1 must have
        /// set them first.
        /// </summary>
        protected override void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1StructV0114.calendarType);
            bw.WriteByte(actionDataRange1StructV0114.clockType);
            bw.WriteByte(actionDataRange1StructV0114.useValueInDeviceAddressChk);
            bw.WriteByte(actionDataRange1Struct.Layer);
            WriteDeviceData(ref bw, actionDataRange1StructV0114.useValue);
            bw.WriteByte(actionDataRange1StructV0114.timeFormat);
            bw.WriteByte(actionDataRange1StructV0114.dateFormat);
            bw.WriteByte(actionDataRange1StructV0114.monthFormat);
            bw.WriteByte(actionDataRange1StructV0114.weekFormat);

            bw.WriteShort(actionDataRange1Struct.displayPointX);
            bw.WriteShort(actionDataRange1Struct.displayPointY);
            bw.WriteByte(actionDataRange1Struct.textColor);
            bw.WriteByte(actionDataRange1Struct.textBg);
            bw.WriteByte(actionDataRange1Struct.shadowColor);
            bw.WriteByte(actionDataRange1Struct.size);
            bw.WriteByte(actionDataRange1Struct.fontType);
            bw.WriteByte(actionDataRange1Struct.style);
            bw.WriteByte(actionDataRange1Struct.heightMagnify);
            bw.WriteByte(actionDataRange1Struct.widthMagnify);
            bw.WriteByte(actionDataRange1Struct.direction);
            bw.WriteByte(actionDataRange1Struct.align);
            bw.WriteByte(actionDataRange1Struct.rotation);
            bw.WriteByte(actionDataRange1Struct.spaceLines);
            bw.WriteInt(actionDataRange1StructV0114.stringSize);
            bw.WriteInt(actionDataRange1StructV0114.blockSize);
            bw.WriteString(actionDataRange1StructV0114.exampleString);
        }

        /// <summary>
        /// The derivation reads fields the base read fills, so it must follow base.ReadData. Every
        /// object read this way is converted before any write.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            SetDataForActionDataRange1Struct1();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Bit 4 of clockMonth decides whether the week block appears and chooses between two clock
        /// type codes. clockTypeAndCalendarType 0 and 1 set clockType and get a built example
        /// string. Value 2 leaves clockType and exampleString as they were. Other values still run
        /// SetDate and SetTime but build no string.
        /// </summary>
        private void SetDataForActionDataRange1Struct1()
        {
            // Full-width spacing goes with size 1, matching the full-width separators SetDate and
            // SetTime choose for the same size.
            string space = string.Empty;
            if (actionDataRange1Struct.size == 1)
            {
                space = CalendarConst.SPACE_FULL_STRING;
            }
            else
            {
                space = CalendarConst.SPACE_STRING;
            }

            //Check Clock display: AM or PM
            bool clockDiplayAMPM = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.clockMonth, 4);
            //Calendar type in Ver.1140
            if (actionDataRange1Struct.clockTypeAndCalendarType == 2)
            {
                //Report calendar
               actionDataRange1StructV0114.calendarType = (byte)1;
            }
            else
            {
                //Alarm calendar or No display
               actionDataRange1StructV0114.calendarType = (actionDataRange2Struct.alarmCheck == 0 ? (byte)0 : (byte)2);
            }
            //Clock type in Ver.1140
            //Both don't have 12H or 24H
            if( actionDataRange1Struct.clockTypeAndCalendarType == 0)
            {
                // Example: type 0 gives 8 with bit 4 set and 7 with it clear; type 1 gives 0 or 2
                // the same way.
                actionDataRange1StructV0114.clockType = clockDiplayAMPM ? (byte)8 : (byte)7;
            }
            else if(actionDataRange1Struct.clockTypeAndCalendarType == 1)
            {
                actionDataRange1StructV0114.clockType = clockDiplayAMPM ? (byte)0 : (byte)2;
            }

            //Fix problem of old version: FontType
            //Fix problem by ver.1140: FontType in case of display time only and display date only
            if (actionDataRange1Struct.fontType == 1)
            {
                // Only fontType 1 is touched: size 2 makes it 2, size 1 keeps 1, and any other
                // size leaves it as is.
                if (actionDataRange1Struct.size == 1)
                {
                    //Full width
                    actionDataRange1Struct.fontType = 1;
                }
                else if (actionDataRange1Struct.size == 2)
                {
                    //Half width
                    actionDataRange1Struct.fontType = 2;
                }
            }


            //Set value to structure in case of display date and time or display date or display time
            if (actionDataRange1Struct.clockTypeAndCalendarType != 2)
            {
                // Both calls also set the dateFormat, monthFormat and timeFormat bytes and block
                // identifiers even when their text goes unused. For type 0, SetDate returns an
                // empty string, because it builds text only for type 1.
                string dateFormat = SetDate();
                string timeFormat = SetTime();

                string weekFormat = string.Empty;

                //Display week
                if ((actionDataRange1Struct.clockTypeAndCalendarType == 0 || actionDataRange1Struct.clockTypeAndCalendarType == 1) & clockDiplayAMPM)
                {
                    //Set Week block
                    actionDataRange1StructV0114.weekBlockDisplayFormat = Encoding.ASCII.GetBytes("W1");
                    // This week text is separate from the weekFormat byte, which
                    // SetWeekFormatForAlarm sets later.
                    weekFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.weekBlockDisplayFormat);
                }

                //Set Example String
                if (actionDataRange1Struct.clockTypeAndCalendarType == 0)
                {
                    if (clockDiplayAMPM)
                    {
                        // Example: IDENTIFIER_CHAR + "W1", then the space string, then the time
                        // text.
                        actionDataRange1StructV0114.exampleString = weekFormat + space + timeFormat;

                    }
                    else
                    {
                        actionDataRange1StructV0114.exampleString = timeFormat;
                    }
                }
                else if (actionDataRange1Struct.clockTypeAndCalendarType == 1)
                {
                    if (clockDiplayAMPM)
                    {
                        // Example for size 2, bit 4 set, no seconds: date text, SPACE_STRING,
                        // IDENTIFIER_CHAR + "W1", SPACE_STRING, IDENTIFIER_CHAR + "h1", ":",
                        // IDENTIFIER_CHAR + "m0".
                        actionDataRange1StructV0114.exampleString = dateFormat + space + weekFormat + space + timeFormat;
                    }
                    else
                    {
                        actionDataRange1StructV0114.exampleString = dateFormat + space + timeFormat;
                    }

                }
            }


            //Set week display type for Alarm calendar
            SetWeekFormatForAlarm();

            //Set string size
            actionDataRange1StructV0114.stringSize = CDC.Helper.Get4nAlignedTextLength(actionDataRange1StructV0114.exampleString);
            //Set block size
            actionDataRange1StructV0114.blockSize = actionDataRange1StructV0114.stringSize;//No allign

        }

        /// <summary>
        /// Bits 7, 6 and 5 of clockMonth form a pattern that, with clockYear, picks the dateFormat
        /// code. With clockYear 0, patterns 000 to 100 map to 3 to 7; with clockYear 1, patterns
        /// 000 to 010 map to 0 to 2. Any other combination, such as clockYear 1 with 011, leaves
        /// dateFormat unchanged. Date text is built only when clockTypeAndCalendarType is 1;
        /// otherwise the result is empty.
        /// </summary>
        string SetDate()
        {
            //Set date
            string yearFormat = string.Empty;
            string monthFormat = string.Empty;
            string dayFormat = string.Empty;
            string dateFormat = string.Empty;
            string slash = string.Empty;

            // Size 1 takes a full-width slash; any other size takes an ASCII slash.
            if (actionDataRange1Struct.size == 1)
            {
                slash = "／";
            }
            else
            {
                slash = "/";
            }

            //Calc index 0,7,6,5
            bool dateTimeFormatBit0 = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.clockMonth, 0);
            bool dateTimeFormatBit7 = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.clockMonth, 7);
            bool dateTimeFormatBit6 = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.clockMonth, 6);
            bool dateTimeFormatBit5 = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.clockMonth, 5);

            //Display year
            if (actionDataRange1Struct.clockYear == (ushort)0)
            {
                if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == false)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(3);
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == true)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(4);
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == true && dateTimeFormatBit5 == false)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(5);
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == true && dateTimeFormatBit5 == true)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(6);
                }
                else if (dateTimeFormatBit7 == true && dateTimeFormatBit6 == false && dateTimeFormatBit5 == false)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(7);
                }
            }
            else if (actionDataRange1Struct.clockYear == (ushort)1)
            {
                if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == false)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(0);
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == true)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(1);
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == true && dateTimeFormatBit5 == false)
                {
                    actionDataRange1StructV0114.dateFormat = (byte)(2);
                }
            }

            //Display month
            actionDataRange1StructV0114.monthFormat = (byte)(dateTimeFormatBit0 == true ? 1 : 0);

            //Display in case of Dispaly data and time
            if (actionDataRange1Struct.clockTypeAndCalendarType == 1)
            {
                // Only patterns 000, 001 and 010 include a year block. For 011 and 100 the text
                // has month and day only, and yearFormat stays empty.
                if ((dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == false) || (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == true) || (dateTimeFormatBit7 == false && dateTimeFormatBit6 == true && dateTimeFormatBit5 == false))
                {
                    if (actionDataRange1Struct.clockYear == 0)
                    {
                        //References to the year
                        actionDataRange1StructV0114.yearBlockDisplayFormat = Encoding.ASCII.GetBytes("Y0");
                    }
                    else if (actionDataRange1Struct.clockYear == 1)
                    {
                        actionDataRange1StructV0114.yearBlockDisplayFormat = Encoding.ASCII.GetBytes("Y1");
                    }

                    yearFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.yearBlockDisplayFormat);
                }
                //References to the month
                actionDataRange1StructV0114.monthBlockDisplayFormat = (dateTimeFormatBit0 == true ? Encoding.ASCII.GetBytes("M1") : Encoding.ASCII.GetBytes("M0"));
                //Reference date
                actionDataRange1StructV0114.dayBlockDisplayFormat = Encoding.ASCII.GetBytes("D0");

                monthFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.monthBlockDisplayFormat);
                dayFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.dayBlockDisplayFormat);
                // Example: pattern 001, clockYear 1, bit 0 clear gives IDENTIFIER_CHAR "M0",
                // slash, IDENTIFIER_CHAR "D0", slash, IDENTIFIER_CHAR "Y1". Patterns 101 to 111
                // produce no date text.
                if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == false)
                {
                    // YY 年 MM 月 dd 日
                    dateFormat = yearFormat + slash + monthFormat + slash + dayFormat;
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == false && dateTimeFormatBit5 == true)
                {
                    dateFormat = monthFormat + slash + dayFormat + slash + yearFormat;
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == true && dateTimeFormatBit5 == false)
                {
                    dateFormat = dayFormat + slash + monthFormat + slash + yearFormat;
                }
                else if (dateTimeFormatBit7 == false && dateTimeFormatBit6 == true && dateTimeFormatBit5 == true)
                {
                    dateFormat = monthFormat + slash + dayFormat;
                }
                else if (dateTimeFormatBit7 == true && dateTimeFormatBit6 == false && dateTimeFormatBit5 == false)
                {
                    dateFormat = dayFormat + slash + monthFormat;
                }
            }

            return dateFormat;
        }

        /// <summary>
        /// Bit 3 of clockMonth decides whether seconds appear; the hour and minute blocks are
        /// always "h1" and "m0". The timeFormat code becomes 3 with seconds and 0 without, set only
        /// when clockTypeAndCalendarType is not 2. Example, size 1 with bit 3 set: hour block,
        /// full-width colon, minute block, full-width colon, IDENTIFIER_CHAR + "s0".
        /// </summary>
        string SetTime()
        {
            //Set time
            string hourFormat = string.Empty;
            string minuteFormat = string.Empty;
            string secondFormat = string.Empty;
            string timeFormat = string.Empty;
            string colon = string.Empty;

            if (actionDataRange1Struct.size == 1)
            {
                colon = "：";
            }
            else
            {
                colon = ":";
            }

            //Calc index 3 bit: Display seconds
            bool displaySecond = BitOperations.GetBitAtPosition((ushort)actionDataRange1Struct.clockMonth, 3);
            if (actionDataRange1Struct.clockTypeAndCalendarType != 2)
            {
                actionDataRange1StructV0114.timeFormat = displaySecond == true ? (byte)3 : (byte)0;
            }

            //Reference time
            actionDataRange1StructV0114.hourBlockDisplayFormat = Encoding.ASCII.GetBytes("h1");
            //Reference minute
            actionDataRange1StructV0114.minuteBlockDisplayFormat = Encoding.ASCII.GetBytes("m0");

            hourFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.hourBlockDisplayFormat);
            minuteFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.minuteBlockDisplayFormat);

            // secondBlockDisplayFormat is set only when seconds are shown; otherwise it keeps its
            // earlier value.
            if (displaySecond)
            {
                //Reference second
                actionDataRange1StructV0114.secondBlockDisplayFormat = Encoding.ASCII.GetBytes("s0");
                secondFormat = CalendarConst.IDENTIFIER_CHAR + Encoding.ASCII.GetString(actionDataRange1StructV0114.secondBlockDisplayFormat);
            }

            if (displaySecond == true)
            {
                timeFormat = hourFormat + colon + minuteFormat + colon + secondFormat;
            }
            else
            {
                timeFormat = hourFormat + colon + minuteFormat;
            }

            return timeFormat;
        }

        /// <summary>
        /// Get data size of actionDataRange1StructV0114
        /// </summary>
        public override uint GetactionDataRange1StructV0114Size()
        {
            // Sums the unmanaged size Marshal.SizeOf reports for each field's value, listed in the
            // order WriteActionDataRange1Struct writes them. The string length comes from the same
            // helper that sets stringSize, so after SetDataForActionDataRange1Struct1 that part of
            // the total equals stringSize.
            uint ret = (uint)(
                //calendarType
                Marshal.SizeOf(actionDataRange1StructV0114.calendarType) +
                //clockType
                Marshal.SizeOf(actionDataRange1StructV0114.clockType) +
                //Check using or not Device Address
                Marshal.SizeOf(actionDataRange1StructV0114.useValueInDeviceAddressChk) +
                //Row number
                Marshal.SizeOf(actionDataRange1StructV0114.Layer) +
                //Numerial register
                Marshal.SizeOf(actionDataRange1StructV0114.useValue) +
                // Time display format
                Marshal.SizeOf(actionDataRange1StructV0114.timeFormat) +
                // Date display format
                Marshal.SizeOf(actionDataRange1StructV0114.dateFormat) +
                // Month display format
                Marshal.SizeOf(actionDataRange1StructV0114.monthFormat) +
                // Week display format
                Marshal.SizeOf(actionDataRange1StructV0114.weekFormat) +

                // Horizontal display position
                Marshal.SizeOf(actionDataRange1StructV0114.displayPointX) +
                // Vertical display position
                Marshal.SizeOf(actionDataRange1StructV0114.displayPointY) +
                //Character color
                Marshal.SizeOf(actionDataRange1StructV0114.textColor) +
                // Character background color
                Marshal.SizeOf(actionDataRange1StructV0114.textBg) +
                //shodow Character color
                Marshal.SizeOf(actionDataRange1StructV0114.shadowColor) +
                // Font size
                Marshal.SizeOf(actionDataRange1StructV0114.size) +
                // Font type
                Marshal.SizeOf(actionDataRange1StructV0114.fontType) +
                // Style
                Marshal.SizeOf(actionDataRange1StructV0114.style) +
                // Vertical length
                Marshal.SizeOf(actionDataRange1StructV0114.heightMagnify) +
                // Width
                Marshal.SizeOf(actionDataRange1StructV0114.widthMagnify) +
                // Character string display direction
                Marshal.SizeOf(actionDataRange1StructV0114.direction) +
                // Character string alignment
                Marshal.SizeOf(actionDataRange1StructV0114.align) +
                // Rotation angle
                Marshal.SizeOf(actionDataRange1StructV0114.rotation) +
                // Line spacing
                Marshal.SizeOf(actionDataRange1StructV0114.spaceLines) +

                // Sizeof string data
                Marshal.SizeOf(actionDataRange1StructV0114.stringSize) +
                // Block size
                Marshal.SizeOf(actionDataRange1StructV0114.blockSize) +
                //Actual character string
                CDC.Helper.Get4nAlignedTextLength(actionDataRange1StructV0114.exampleString)
            );

            return ret;
        }

        /// <summary>
        /// For clockTypeAndCalendarType 2, the global SelectedLanguage setting decides the code.
        /// Exact, case-sensitive matches of "English", "Japanese" and "Chinese" give 1, 0 and 3;
        /// any other language leaves weekFormat unchanged. Every other type gets 1.
        /// </summary>
        void SetWeekFormatForAlarm()
        {
            if (actionDataRange1Struct.clockTypeAndCalendarType == 2)
            {
                //alarm calendar
                //Get language
                WindLDR.Globals.WindLDROptions.WindLDROptionsData windLDROptionsDataObj = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;
                if (string.Equals(windLDROptionsDataObj.SelectedLanguage, "English"))
                {
                    //English
                    actionDataRange1StructV0114.weekFormat = (byte)1;
                }
                else if (string.Equals(windLDROptionsDataObj.SelectedLanguage, "Japanese"))
                {
                    //Japanese
                    actionDataRange1StructV0114.weekFormat = (byte)0;
                }
                else if (string.Equals(windLDROptionsDataObj.SelectedLanguage, "Chinese"))
                {
                    //Simple chineses
                    actionDataRange1StructV0114.weekFormat = (byte)3;
                }
            }
            else
            {
                //Other alarm calendar
                actionDataRange1StructV0114.weekFormat = (byte)1;
            }
        }

        #endregion
    }// class CalendarSOV0114
}
