/*
 * Represents a yearly timer function block. It turns the block's on/off date settings into bytes,
 * reads them back, and lists them for side-by-side comparison. GetFunctionBlockSpecificBinaryData
 * first runs the inherited GetFBSpecificBinaryData. It then appends a flag byte and, through
 * ProcessYearParameterSetting, one record per parameter taken from the YearlyTimerConfiguration.
 * With day options 1 to 3 each record is ten bytes. ReadFunctionBlockSpecificBinaryData takes the
 * same layout off the front of a DataBuffer in the same order and rebuilds the parameters on the
 * block's configuration. A weekday date travels as one byte that holds an ordinal in bits 3 to 5
 * and a weekday in bits 0 to 2; the DateOfWeek helper pairs build and parse it through
 * space-separated strings.
 */
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Keeps a local parameter list next to the YearlyTimerConfiguration created in the
    /// constructor. The encoder, decoder and comparison code read and write the configuration's
    /// list. GetParameterData, SetParameterList, NumberOfParameterTabs and YearParameterList work
    /// only on the local list.
    /// </summary>
    [Serializable]
   public class FBYearlyTimer : YearlyWeeklyProgramerBase
    {
        /// <summary>
        /// Starts empty. GetParameterData and the YearParameterList getter hand out this same list
        /// object, so changes a caller makes to it show up here.
        /// </summary>
        private List<CommonClasses.DataClasses.YearParameters> yearParameterList;

        /// <summary>
        /// Fixes the block type to YEARTIMER, which the encoder checks before writing the timer
        /// bytes. Creates the empty local list and the YearlyTimerConfiguration that the other
        /// methods cast fbElementConfiguration or IElementConfiguration back to.
        /// </summary>
        public FBYearlyTimer(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.fbType = FBType.YEARTIMER;
            this.yearParameterList = new List<CommonClasses.DataClasses.YearParameters>();
            this.fbElementConfiguration = new YearlyTimerConfiguration();
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so NumberOfParameterTabs and every caller
        /// see the same entries.
        /// </summary>
        public List<CommonClasses.DataClasses.YearParameters> GetParameterData()
        {
            return this.yearParameterList;
        }

        /// <summary>
        /// Refills the existing local list instead of swapping the reference, so anyone already
        /// holding that list sees the new entries.
        /// </summary>
        public void SetParameterList(List<CommonClasses.DataClasses.YearParameters> parameterData)
        {
            // Copying first keeps this working when the caller passes the very list this object
            // holds. Without it, Clear would empty the source before the loop read it, and the
            // list would end up empty.
            var items = new List<CommonClasses.DataClasses.YearParameters>(parameterData);
            this.yearParameterList.Clear();
            foreach (CommonClasses.DataClasses.YearParameters parameter in items)
            {
                this.yearParameterList.Add(parameter);
            }
        }

        /// <summary>
        /// Counts the local list, not the configuration's. An empty list reports 0, although the
        /// encoder still writes one default record for an empty configuration list.
        /// </summary>
        public int NumberOfParameterTabs
        {
            get
            {
                return this.GetParameterData().Count;
            }
        }

        public List<CommonClasses.DataClasses.YearParameters> YearParameterList
        {
            get
            {
                return this.yearParameterList;
            }

            // Unlike SetParameterList, this stores the given reference itself. Later changes to
            // the caller's list show through, and a null value makes GetParameterData return null
            // and NumberOfParameterTabs throw.
            set
            {
                this.yearParameterList = value;
            }
        }
        /// <summary>
        /// Builds the block-specific bytes. The inherited GetFBSpecificBinaryData runs first, and
        /// for a yearly timer the flag byte and parameter records are appended to binaryData after
        /// whatever it already holds. The whole buffer is then copied into binaryparameters and its
        /// length recorded.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // Fixed count added to the data length when binaryCodeTotalCodeBytes is set below.
            const int TotalBinaryCodeCount = 8;
            int numberOfBytes = 0;

            this.GetFBSpecificBinaryData(ref parameters);
            // Only a block reporting the yearly-timer type gets the flag byte and records.
            // Otherwise only what binaryData already held is returned.
            if ((int)this.FunctionBlockType == (int)FBType.YEARTIMER)
            {
                YearlyTimerConfiguration yearlyTimerConfig = this.fbElementConfiguration as YearlyTimerConfiguration;
                // Flag byte: bit 0 (value 1) marks the data register option and bit 1 (value 2)
                // marks the pulse output, so both set gives 3. ReadFunctionBlockSpecificBinaryData
                // reads these two bits back from the same positions.
                if (yearlyTimerConfig.IsDataRegisterCheck)
                {
                    numberOfBytes = 1;
                }
                if (yearlyTimerConfig.IsPulseOutChecked)
                {
                    numberOfBytes = numberOfBytes | 2;
                }
                binaryData.Add(Convert.ToByte(numberOfBytes));

                List<CommonClasses.DataClasses.YearParameters> yearParameters = yearlyTimerConfig.GetParameterData();
                // An empty list gets one default-constructed entry, so at least one record is
                // encoded. This agrees with GetNumberOfOcupiedOperands, which counts an empty list
                // as one parameter. The entry is added to the list returned by the configuration.
                if (yearParameters.Count == 0)
                {
                    CommonClasses.DataClasses.YearParameters yearParameter = new CommonClasses.DataClasses.YearParameters();
                    yearParameters.Add(yearParameter);
                }

                this.ProcessYearParameterSetting(yearParameters);
            }

            // Snapshot of the whole buffer, including bytes from before this method, which is also
            // the return value.
            this.binaryparameters = new byte[binaryData.Count];
            binaryData.CopyTo(this.binaryparameters);

            // For example, 24 bytes in binaryData give 8 + 24 = 32. The unchecked cast to ushort
            // would keep only the low 16 bits of a larger sum.
            this.binaryCodeTotalCodeBytes = (ushort)(TotalBinaryCodeCount + binaryData.Count);

            return this.binaryparameters;
        }

        /// <summary>
        /// Appends one record per parameter to binaryData, in this order: control byte, zero byte,
        /// two-byte on year, two on-date bytes, two-byte off year, two off-date (or duration)
        /// bytes. The reader must consume the bytes in exactly this order.
        /// </summary>
        private void ProcessYearParameterSetting(List<CommonClasses.DataClasses.YearParameters> parameterList)
        {
            foreach (CommonClasses.DataClasses.YearParameters yearParameter in parameterList)
            {
                string datRegData = "Data Register  ";
                int numberOfBytes = 0;

                // Control byte: bit 1 = monthly, bit 0 = yearly, bit 2 = on date by weekday, bit 5
                // = on date at end of month. For the off side, bit 4 = on duration, bits 3 and 4
                // together (24) = end of month, and bit 3 alone = weekday. Example: yearly, on by
                // weekday and off by plain day gives 1 | 4 = 5.
                if (yearParameter.IsMonthly)
                {
                    numberOfBytes = 2;
                }
                if (yearParameter.IsYearly)
                {
                    numberOfBytes = numberOfBytes | 1;
                }
                if (yearParameter.OnSettingsDayOption == 2)
                {
                    numberOfBytes = numberOfBytes | 4;
                }

                bool enableSpecifyInMinutesFlg = false;
                string strValue = string.Empty;
                // The else-if chain lets an on duration win over any off day option, so the off
                // option is not encoded when a duration is set.
                if (yearParameter.IsSpecifyOnDurationChecked)
                {
                    strValue += "On Duration";
                    enableSpecifyInMinutesFlg = true;
                    numberOfBytes = numberOfBytes | 16;
                }
                else if (yearParameter.OffSettingsDayOption == 3)
                {
                    numberOfBytes = numberOfBytes | 24;
                }
                else if (yearParameter.OffSettingsDayOption == 2)
                {
                    numberOfBytes = numberOfBytes | 8;
                }
                // Stays 0 unless a duration is set; it is written later in place of the off date.
                int onDurationValue = 0;
                if (yearParameter.IsSpecifyOnDurationChecked)
                {
                    onDurationValue = yearParameter.SpecifyOnDurationValue;
                }

                if (yearParameter.OnSettingsDayOption == 3)
                {
                    numberOfBytes = numberOfBytes | 32;
                }

                // The control byte is followed by a zero byte, which the reader drops together
                // with it.
                binaryData.Add(Convert.ToByte(numberOfBytes));
                binaryData.Add(0);


                // Convert.ToInt16 throws OverflowException for a year outside -32768 to 32767.
                // BitConverter yields the two bytes in the machine's byte order, and the reader
                // rebuilds the year with BitConverter.ToInt16 in the same order.
                byte[] yearOn = System.BitConverter.GetBytes(Convert.ToInt16(yearParameter.OnYear));
                binaryData.Add(Convert.ToByte(yearOn[0]));
                binaryData.Add(yearOn[1]);

                // The on date is built as space-separated tokens. Option 1 or 3 gives day and
                // month. Option 2 gives the day, the ordinal resource text with its trailing
                // space, and the three-letter weekday, which is three tokens when the resource
                // text has no spaces of its own.
                datRegData = yearParameter.OnDay.ToString();
                if (yearParameter.OnSettingsDayOption == 1 ||
                    yearParameter.OnSettingsDayOption == 3)
                {
                    datRegData = datRegData + " " + yearParameter.OnMonth.ToString();
                }
                else if (yearParameter.OnSettingsDayOption == 2)
                {
                    datRegData = datRegData + " " + DateOfWeekNumber(yearParameter.OnDayOfWeekNumber) + DateOfWeekString(yearParameter.OnDayOfWeekString);
                }
                string[] stronDate = datRegData.ToString().Split(new char[] { ' ' });

                byte[] byteDate = null;
                // Two tokens (options 1 and 3) are all parsed as bytes, so a day or month outside
                // 0 to 255 makes byte.Parse throw OverflowException. The day byte is written for
                // option 1 and a zero for end of month.
                if (stronDate.Length <= 2)
                {
                    byteDate = stronDate.Select(x => byte.Parse(x)).ToArray();
                    if (yearParameter.OnSettingsDayOption != 3)
                        binaryData.Add(byteDate == null ? Convert.ToByte(stronDate[0]) : byteDate[0]);
                    else
                        binaryData.Add(0);
                }

                int nOnDOW = 0;
                // Three tokens mean a weekday date: the ordinal text maps to 8 to 48 and the
                // weekday to 0 to 6, summed into one byte, then the month follows. For example,
                // ordinal 2 on Tue gives 16 + 2 = 18. With two tokens only the month is added
                // after the day byte, so each of the three options writes two bytes.
                if (stronDate.Length >= 2)
                {
                    if (stronDate.Length == 3)
                    {
                        nOnDOW = this.DateOfWeekNumber(stronDate[1].ToString());
                        nOnDOW = nOnDOW + this.DateOfWeekString(stronDate[2].ToString());
                        binaryData.Add(Convert.ToByte(nOnDOW));
                        binaryData.Add(Convert.ToByte(yearParameter.OnMonth));
                    }
                    else
                    {
                        binaryData.Add(Convert.ToByte(stronDate[1]));
                    }
                }

                // The off year is written the same way as the on year.
                byte[] yearOff = System.BitConverter.GetBytes(Convert.ToInt16(yearParameter.OffYear));
                binaryData.Add(yearOff[0]);
                binaryData.Add(yearOff[1]);

                // For an on duration the string becomes a space and the number, which splits into
                // an empty token and the number. The flag keeps both branches below from using it,
                // and the duration is written in the final else instead.
                datRegData = yearParameter.OffDay.ToString();
                if (yearParameter.IsSpecifyOnDurationChecked)
                {
                    datRegData = " " + yearParameter.SpecifyOnDurationValue.ToString();
                }
                else if (yearParameter.OffSettingsDayOption == 1 ||
                    yearParameter.OffSettingsDayOption == 3)
                {
                    datRegData = datRegData + " " + yearParameter.OffMonth.ToString();
                }
                else if (yearParameter.OffSettingsDayOption == 2)
                {
                    datRegData = datRegData + " " + DateOfWeekNumber(yearParameter.OffDayOfWeekNumber) + DateOfWeekString(yearParameter.OffDayOfWeekString);
                }

                string[] stroffDate = datRegData.ToString().Split(new char[] { ' ' });
                // Same day-byte rule as the on date, with a zero byte for an off date at end of
                // month.
                if (stroffDate.Length <= 2 && !enableSpecifyInMinutesFlg)
                {
                    byteDate = stroffDate.Select(x => byte.Parse(x)).ToArray();
                    if (yearParameter.OffSettingsDayOption != 3)
                        binaryData.Add(byteDate == null ? Convert.ToByte(stroffDate[0]) : byteDate[0]);
                    else
                        binaryData.Add(0);
                }
                // The else branch writes the duration as one byte plus a zero byte, where the
                // reader expects the off day and month bytes. Convert.ToByte throws
                // OverflowException for a duration above 255.
                if (stroffDate.Length >= 2 && !enableSpecifyInMinutesFlg)
                {
                    if (stroffDate.Length == 3)
                    {
                        nOnDOW = this.DateOfWeekNumber(stroffDate[1].ToString());
                        nOnDOW = nOnDOW + this.DateOfWeekString(stroffDate[2].ToString());
                        binaryData.Add(Convert.ToByte(nOnDOW));
                        binaryData.Add(Convert.ToByte(yearParameter.OffMonth));
                    }
                    else
                    {
                        binaryData.Add(Convert.ToByte(stroffDate[1]));
                    }
                }
                else
                {
                    binaryData.Add(Convert.ToByte(onDurationValue));
                    binaryData.Add(0);
                }
            }

            // After all records, two zero bytes are added when the whole binaryData count,
            // including bytes added before this method, is not a multiple of 4; for example 22
            // becomes 24. ReadFunctionBlockSpecificBinaryData drops such a trailing zero pair
            // after the last record.
            if (binaryData.Count() % 4 != 0)
            {
                binaryData.Add(0);
                binaryData.Add(0);
            }
        }

        /// <summary>
        /// Maps ordinals 1 to 6 to their resource texts, and any other value to an empty text. The
        /// trailing space it always adds separates the ordinal from the weekday token when the
        /// combined string is split.
        /// </summary>
        private static string DateOfWeekNumber(int value)
        {
            string strDOWNumber = string.Empty;
            switch (value)
            {
                case 1:
                    strDOWNumber = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_01");
                    break;
                case 2:
                    strDOWNumber = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_02");
                    break;
                case 3:
                    strDOWNumber = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_03");
                    break;
                case 4:
                    strDOWNumber = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_04");
                    break;
                case 5:
                    strDOWNumber = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_05");
                    break;
                case 6:
                    strDOWNumber = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_06");
                    break;
            }
            return strDOWNumber + " ";
        }

        /// <summary>
        /// Gives the three-letter English weekday for 0 (Sunday) to 6, or an empty text for other
        /// values. These fixed texts, not localized names, are what DateOfWeekString(string) and
        /// DateOfWeekStringToInteger match.
        /// </summary>
        public static string DateOfWeekString(int value)
        {
            string strDOWString = string.Empty;
            switch (value)
            {
                case 0:
                    strDOWString = "Sun";
                    break;
                case 1:
                    strDOWString = "Mon";
                    break;
                case 2:
                    strDOWString = "Tue";
                    break;
                case 3:
                    strDOWString = "Wed";
                    break;
                case 4:
                    strDOWString = "Thu";
                    break;
                case 5:
                    strDOWString = "Fri";
                    break;
                case 6:
                    strDOWString = "Sat";
                    break;
            }
            return strDOWString;
        }

        /// <summary>
        /// Turns an ordinal resource text back into its number shifted left three bits (1 gives 8,
        /// 6 gives 48), ready to be added to a weekday index 0 to 6. Text matching none of the
        /// first five resources, including unknown text, yields 48.
        /// </summary>
        public int DateOfWeekNumber(string value)
        {
            int nDOW = 0;
            string strHL = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_01");
            string strHR = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_02");
            string strM = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_03");
            string strA = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_04");
            string strZ = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_05");
            string strRU = XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_06");

            if (value == strHL)
            {
                nDOW = 8;
            }
            else if (value == strHR)
            {
                nDOW = 16;
            }
            else if (value == strM)
            {
                nDOW = 24;
            }
            else if (value == strA)
            {
                nDOW = 32;
            }
            else if (value == strZ)
            {
                nDOW = 40;
            }
            else
            {
                nDOW = 48;
            }
            return nDOW;
        }

        /// <summary>
        /// Weekday abbreviation to index 0 to 6. Unknown text gives 0, the same as Sun.
        /// </summary>
        public int DateOfWeekString(string value)
        {
            int nDOW = 0;
            switch (value)
            {
                case "Sun":
                    nDOW = 0;
                    break;
                case "Mon":
                    nDOW = 1;
                    break;
                case "Tue":
                    nDOW = 2;
                    break;
                case "Wed":
                    nDOW = 3;
                    break;
                case "Thu":
                    nDOW = 4;
                    break;
                case "Fri":
                    nDOW = 5;
                    break;
                case "Sat":
                    nDOW = 6;
                    break;
            }
            return nDOW;
        }

        /// <summary>
        /// Like DateOfWeekString(int) but returns localized weekday names. In this class it feeds
        /// only the comparison text, never the byte stream.
        /// </summary>
        public static string DateOfWeekMultilingualString(int value)
        {
            string strDOWString = string.Empty;
            switch (value)
            {
                case 0:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_SUNDAY");
                    break;
                case 1:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_MONDAY");
                    break;
                case 2:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_TUESDAY");
                    break;
                case 3:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_WEDNESDAY");
                    break;
                case 4:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_THURSDAY");
                    break;
                case 5:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_FRIDAY");
                    break;
                case 6:
                    strDOWString = XMLResourceManager.Default.GetMLString("DST_SATURDAY");
                    break;
            }
            return strDOWString;
        }

        /// <summary>
        /// Reads back the layout written by GetFunctionBlockSpecificBinaryData. After
        /// SetFBSpecificBinaryData has handled the buffer, codeFileData[0] is taken as the flag
        /// byte. Each later byte is read at index 0 or 1 and then removed, so the buffer is
        /// consumed front to back in the writer's order.
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block,
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            WindLDR.DataClasses.PLCs.BinaryCodeGenerator binaryCodeGen =
                new WindLDR.DataClasses.PLCs.BinaryCodeGenerator(new WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator());
            byte[] hex = new byte[2];
            this.SetFBSpecificBinaryData(ref codeFileData, binaryCodeGen, symboltable);
            int fromBase = 2;
            // The flag byte becomes its binary digits, read as a decimal number and padded to at
            // least two digits, so format[1] is bit 0 and format[0] is bit 1. For example, 1 gives
            // "1", then 1, then "01": data register on and pulse off. The value 3 gives "11".
            int binaryValue = Convert.ToInt32(Convert.ToString(Convert.ToInt32(codeFileData[0]), fromBase));
            string format = string.Format("{0:00}", binaryValue);

            if (format[1] == '1')
            {
                (block.IElementConfiguration as YearlyTimerConfiguration).IsDataRegisterCheck = true;
            }
            else
            {
                (block.IElementConfiguration as YearlyTimerConfiguration).IsDataRegisterCheck = false;
            }

            if (format[0] == '1')
            {
                (block.IElementConfiguration as YearlyTimerConfiguration).IsPulseOutChecked = true;
            }
            else
            {
                (block.IElementConfiguration as YearlyTimerConfiguration).IsPulseOutChecked = false;

            }
            // Drops the flag byte so index 0 is the first record's control byte.
            codeFileData.RemoveAt(0);

            // The record count comes from the allocation number of the second secondary operand,
            // not from the byte stream. A count of 0 skips the loop entirely.
            int totalParaCount = Convert.ToInt32(ListOfSecondryOperands[1].AllocationNumber);

            List<CommonClasses.DataClasses.YearParameters> yearParameter = new List<CommonClasses.DataClasses.YearParameters>(totalParaCount);
            for (int paracount = 1; paracount <= totalParaCount; paracount++)
            {
                CommonClasses.DataClasses.YearParameters parameter = new CommonClasses.DataClasses.YearParameters();

                // Decodes the control byte written by ProcessYearParameterSetting. The off side
                // tests 24 before 16 and 8 because it contains both bits, and the on side tests 32
                // before 4. Bit 4 alone marks an on duration and stores off option 1.
                int controlValue = codeFileData[0];

                if (((controlValue & 1) == 1))
                {
                    parameter.IsYearly = true;
                }
                else
                {
                    parameter.IsYearly = false;
                }
                if (((controlValue & 2) == 2))
                {
                    parameter.IsMonthly = true;
                }
                else
                {
                    parameter.IsMonthly = false;
                }
                bool isDOWForOnBytes = false;
                string resultOnDOW = String.Empty;
                if (((controlValue & 32) == 32))
                {
                    parameter.OnSettingsDayOption = 3;
                }
                else if (((controlValue & 4) == 4))
                {
                    isDOWForOnBytes = true;
                    parameter.OnSettingsDayOption = 2;// "DOW";
                }
                else
                {
                    parameter.OnSettingsDayOption = 1;// "DAY";
                }

                bool isDOWForOffBytes = false;
                string resultOffDOW = String.Empty;
                if (((controlValue & 24) == 24))
                {
                    parameter.OffSettingsDayOption = 3;
                }
                else if (((controlValue & 16) == 16))
                {
                    parameter.IsSpecifyOnDurationChecked = true;
                    parameter.OffSettingsDayOption = 1;
                }
                else if (((controlValue & 8) == 8))
                {
                    isDOWForOffBytes = true;
                    resultOffDOW += "DOW";
                    parameter.OffSettingsDayOption = 2;// "DOW";
                }
                else
                {
                    parameter.OffSettingsDayOption = 1;// "DAY";
                }

                // Drops the control byte and the zero byte after it.
                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);

                hex[0] = codeFileData[0];
                hex[1] = codeFileData[1];

                // Rebuilds the signed 16-bit on year from the next two bytes in BitConverter
                // order.
                int year = System.BitConverter.ToInt16(hex, 0);
                parameter.OnYear = year;

                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);

                // On day and on month bytes. For a weekday date the day byte holds the combined
                // ordinal and weekday value.
                int onDay = codeFileData[0];
                codeFileData.RemoveAt(0);
                int onMonth = codeFileData[0];
                codeFileData.RemoveAt(0);

                string onday = string.Empty;
                string[] array = null;
                if (isDOWForOnBytes)
                {
                    onday = ConvertNumberToDayOfWeekString(onDay);
                }
                else
                {
                    onday = onDay.ToString();
                }
                // Month and day are joined and split again. A plain day gives two tokens. A
                // weekday date gives three (month, ordinal text, weekday abbreviation), which are
                // mapped back to indexes. For end of month the zero day byte becomes OnDay 0.
                array = (onMonth.ToString() + " " + onday).Split(new char[] { ' ' });
                if (array.Length == 2)
                {
                    parameter.OnMonth = Convert.ToInt32(array[0]);
                    parameter.OnDay = Convert.ToInt32(array[1]);
                }
                else if (array.Length == 3)
                {
                    parameter.OnMonth = Convert.ToInt32(array[0]);
                    parameter.OnDayOfWeekNumber = this.DateOfWeekNumberToInteger(array[1]);
                    parameter.OnDayOfWeekString = this.DateOfWeekStringToInteger(array[2]);
                }

                // The off year is read like the on year.
                hex[0] = codeFileData[0];
                hex[1] = codeFileData[1];

                year = System.BitConverter.ToInt16(hex, 0);
                parameter.OffYear = year;

                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);

                int offDay = 0;
                offDay = codeFileData[0];
                codeFileData.RemoveAt(0);
                // onMonth is reused for the off month byte. For an on duration it holds the zero
                // written after the duration.
                onMonth = codeFileData[0];
                codeFileData.RemoveAt(0);
                string offday = string.Empty;
                string[] arrayOff = null;
                if (isDOWForOffBytes)
                {
                    offday = ConvertNumberToDayOfWeekString(offDay);
                }
                else
                {
                    offday = offDay.ToString();
                }

                arrayOff = (onMonth.ToString() + " " + offday).Split(new char[] { ' ' });
                // For an on duration the day byte is the duration value. Otherwise two tokens give
                // month and day, and any other count is read as a three-token weekday date.
                if (parameter.IsSpecifyOnDurationChecked && arrayOff.Length == 2)
                {
                    parameter.SpecifyOnDurationValue = Convert.ToInt32(arrayOff[1]);
                }
                else if (arrayOff.Length == 2)
                {
                    parameter.OffMonth = Convert.ToInt32(arrayOff[0]);
                    parameter.OffDay = Convert.ToInt32(arrayOff[1]);
                }
                else
                {
                    parameter.OffMonth = Convert.ToInt32(arrayOff[0]);
                    parameter.OffDayOfWeekNumber = this.DateOfWeekNumberToInteger(arrayOff[1]);
                    parameter.OffDayOfWeekString = this.DateOfWeekStringToInteger(arrayOff[2]);
                }


                // SetParameterList is called on the configuration after every record with the
                // records read so far, so the last call receives all totalParaCount entries. With
                // a count of 0 it is never called.
                yearParameter.Add(parameter);

                (block.IElementConfiguration as YearlyTimerConfiguration).SetParameterList(yearParameter);
            }

            // Drops the two zero padding bytes the encoder may have added, but only when they are
            // present.
            if (totalParaCount >= 1 && codeFileData.Size != 0)
            {
                if (codeFileData[0] == 0 && codeFileData[1] == 0)
                {
                    codeFileData.RemoveAt(0);
                    codeFileData.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Splits a weekday byte through its binary digits padded to six: the first three digits
        /// are the ordinal and the last three the weekday. For example, 18 gives "10010", then
        /// 10010, then "010010": ordinal 2 and Tue, returned as the ordinal text, a space and
        /// "Tue".
        /// </summary>
        private static string ConvertNumberToDayOfWeekString(int number)
        {
            int decimalValue = Convert.ToInt32(Convert.ToString(number, 2));
            string binaryResult = decimalValue.ToString("000000");
            string result = string.Empty;
            string month = DateOfWeekNumber(Convert.ToInt32(binaryResult.Substring(0, 3), 2));
            string day = binaryResult.Substring(3);
            result = month + DateOfWeekString(Convert.ToInt32(day, 2));
            return result;
        }

        /// <summary>
        /// Maps the English weekday abbreviation to 0 to 6. Unknown text returns 0, the same as
        /// Sun.
        /// </summary>
        private int DateOfWeekStringToInteger(string strDOWNumber)
        {
            if (strDOWNumber.Equals("Sun"))
            {
                return 0;
            }
            else if (strDOWNumber.Equals("Mon"))
            {
                return 1;
            }
            else if (strDOWNumber.Equals("Tue"))
            {
                return 2;
            }
            else if (strDOWNumber.Equals("Wed"))
            {
                return 3;
            }
            else if (strDOWNumber.Equals("Thu"))
            {
                return 4;
            }
            else if (strDOWNumber.Equals("Fri"))
            {
                return 5;
            }
            else if (strDOWNumber.Equals("Sat"))
            {
                return 6;
            }
            return 0;
        }

        /// <summary>
        /// Compares with the ordinal resource texts 1 to 6, reading the resources again for each
        /// comparison. Unknown text returns 1.
        /// </summary>
        private int DateOfWeekNumberToInteger(string strDOWString)
        {
            if (strDOWString.Equals(XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_01")))
            {
                return 1;
            }
            else if (strDOWString.Equals(XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_02")))
            {
                return 2;
            }
            else if (strDOWString.Equals(XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_03")))
            {
                return 3;
            }
            else if (strDOWString.Equals(XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_04")))
            {
                return 4;
            }
            else if (strDOWString.Equals(XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_05")))
            {
                return 5;
            }
            else if (strDOWString.Equals(XMLResourceManager.Default.GetMLString("DATE_OF_WEEK_06")))
            {
                return 6;
            }
            return 1;
        }

        /// <summary>
        /// Reports four operands per parameter and counts an empty list as one. For example, 3
        /// parameters give 12 and none gives 4, matching the single default record the encoder
        /// writes for an empty list.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            YearlyTimerConfiguration yearlyTimerConfig = fbElementConfiguration as YearlyTimerConfiguration;
            List<CommonClasses.DataClasses.YearParameters> yearParameters = yearlyTimerConfig.GetParameterData();

            return Math.Max(1, yearParameters.Count) * 4;
        }

        /// <summary>
        /// Fills two fresh parallel lists, one of column names and one of values. For day options 1
        /// to 3, an entry in one list matches the entry at the same index in the other. Section
        /// headers get an empty value.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock,
            ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            string Enabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string Disabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");

            compareColumnsNames = new List<string>();
            compareData = new List<string>();

            YearlyTimerConfiguration YearlyTimerConfig = functionBlock.IElementConfiguration as YearlyTimerConfiguration;

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DEVICE_TYPE_DATA_REGISTER"));
            // Shows the first secondary operand's allocation number only when the data register
            // option is on, otherwise a dash.
            compareData.Add(YearlyTimerConfig.IsDataRegisterCheck ? functionBlock.ListOfSecondryOperands[0].AllocationNumber : "-");

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("INST_PULS"));
            compareData.Add(YearlyTimerConfig.IsPulseOutChecked ? Enabled : Disabled);

            // The tab count shown is the second secondary operand's allocation number, the same
            // value the decoder uses as its record count. The loop below walks the configuration's
            // actual list.
            int numberOfTabs = Convert.ToInt32(functionBlock.ListOfSecondryOperands[1].AllocationNumber);
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_NUMBER_OF_TABS_1"));
            compareData.Add(numberOfTabs.ToString());

            List<CommonClasses.DataClasses.YearParameters> yearParameters = YearlyTimerConfig.GetParameterData();

            int nTabIndex = 1;
            foreach (CommonClasses.DataClasses.YearParameters yearParameter in yearParameters)
            {
                string str = string.Empty;

                // Each parameter starts with a header row numbered from 1 through nTabIndex, with
                // an empty value.
                compareColumnsNames.Add(String.Format(xmlResourceManager.GetMLString("PARAMETER_TABS_01"), nTabIndex));
                compareData.Add("");

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("YEARLY_0"));
                compareData.Add(yearParameter.IsYearly ? Enabled : Disabled);

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("MONTHLY_0"));
                compareData.Add(yearParameter.IsMonthly ? Enabled : Disabled);

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1"));
                compareData.Add("");

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("YEARLY_1"));
                compareData.Add(yearParameter.OnYear.ToString());

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("MONTH"));
                // A monthly setting shows a dash instead of the on month.
                compareData.Add(yearParameter.IsMonthly ? "-" : GetMonth(yearParameter.OnMonth));

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DAY_1"));
                str = yearParameter.OnDay.ToString();

                // On day text by option: 1 shows the number, 3 shows the end-of-month text, and 2
                // shows the ordinal and the localized weekday.
                if (yearParameter.OnSettingsDayOption == 1)
                {
                    compareData.Add(str);
                }
                else if (yearParameter.OnSettingsDayOption == 3)
                {
                    str = XMLResourceManager.Default.GetMLString("END_OF_MONTH");
                    compareData.Add(str);
                }
                else if (yearParameter.OnSettingsDayOption == 2)
                {

                    // DateOfWeekNumber already ends in a space, so this reads as ordinal text,
                    // space, localized weekday.
                    str = DateOfWeekNumber(yearParameter.OnDayOfWeekNumber) + DateOfWeekMultilingualString(yearParameter.OnDayOfWeekString);
                    compareData.Add(str);
                }

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1"));
                compareData.Add("");

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("YEARLY_1"));

                // The off year is replaced by a dash for pulse output without yearly or monthly
                // repeat. It is also a dash for an on duration without pulse output and without
                // either repeat.
                if (YearlyTimerConfig.IsPulseOutChecked && !yearParameter.IsYearly && !yearParameter.IsMonthly)
                {
                    compareData.Add("-");
                }
                else if (!YearlyTimerConfig.IsPulseOutChecked && yearParameter.IsSpecifyOnDurationChecked && !yearParameter.IsYearly && !yearParameter.IsMonthly)
                {
                    compareData.Add("-");
                }
                else
                {
                    compareData.Add(yearParameter.OffYear.ToString());
                }

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("MONTH"));
                // The off month is shown only when the setting is not monthly, uses no duration,
                // and pulse output is off.
                if (yearParameter.IsMonthly || yearParameter.IsSpecifyOnDurationChecked || YearlyTimerConfig.IsPulseOutChecked)
                {
                    compareData.Add("-");
                }
                else
                {
                    compareData.Add(GetMonth(yearParameter.OffMonth));
                }

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DAY_1"));
                // Pulse output hides the off day. A duration shows its value with the days text.
                // Otherwise the off day option picks number, weekday or end of month.
                if (YearlyTimerConfig.IsPulseOutChecked)
                {
                    compareData.Add("-");
                }
                else if (yearParameter.IsSpecifyOnDurationChecked)
                {
                    compareData.Add(yearParameter.SpecifyOnDurationValue.ToString() + " " + XMLResourceManager.Default.GetMLString("DAYS_0"));
                }
                else if (yearParameter.OffSettingsDayOption == 1)
                {
                    str = yearParameter.OffDay.ToString();
                    compareData.Add(str);
                }
                else if (yearParameter.OffSettingsDayOption == 2)
                {
                    // Ordinal 6 is shown with the DST_LAST text instead of the sixth ordinal text.
                    str = yearParameter.OffDayOfWeekNumber == 6 ? XMLResourceManager.Default.GetMLString("DST_LAST") : DateOfWeekNumber(yearParameter.OffDayOfWeekNumber);
                    str = str + " " + DateOfWeekMultilingualString(yearParameter.OffDayOfWeekString);
                    compareData.Add(str);
                }
                else if (yearParameter.OffSettingsDayOption == 3)
                {
                    str = XMLResourceManager.Default.GetMLString("END_OF_MONTH");
                    compareData.Add(str);
                }
                nTabIndex++;
            }
        }

        /// <summary>
        /// Months 1 to 12 map to their resource texts, and any other value gives an empty string.
        /// </summary>
        private string GetMonth(int month)
        {
            string strMonth;
            switch (month)
            {
                default:
                    strMonth = string.Empty;
                    break;
                case 1:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_01");
                    break;
                case 2:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_02");
                    break;
                case 3:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_03");
                    break;
                case 4:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_04");
                    break;
                case 5:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_05");
                    break;
                case 6:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_06");
                    break;
                case 7:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_07");
                    break;
                case 8:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_08");
                    break;
                case 9:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_09");
                    break;
                case 10:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_10");
                    break;
                case 11:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_11");
                    break;
                case 12:
                    strMonth = XMLResourceManager.Default.GetMLString("MONTH_12");
                    break;
            }
            return strMonth;
        }
    }
}
