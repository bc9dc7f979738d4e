/*
 * Turns configuration enums and settings objects into display text, command-format strings, file
 * names, folder paths and preview column widths, all as static helpers. The command-format
 * builders share two private enum-to-token lookups and join the tokens with spaces inside angle
 * brackets or a BCC(...) wrapper. The width helpers measure a label or title as a byte count,
 * measure the example or timestamp text, keep the longer or shorter of the two and cap the result
 * at 40. SetDefatulWidth uses them to keep a channel's column list the same length as its range
 * array. The calendar helpers split example strings, pick an encoding name, convert hours to a
 * 12-hour clock and build month name sets from resources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using GartaVan;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.CDC
{
    public static partial class Helper
    {
        #region Get Strings

        ///<summary>
        ///
        /// Convert OI type as string format
        ///
        ///</summary>
        public static string GetOITypeString(eOIType type)
        {
            // Stays empty when the type matches none of the cases, so callers get an empty string
            // for any unlisted type rather than an exception.
            string oIType = string.Empty;

            // Several enum values share a prefix but map to different texts, so each case must
            // match exactly; adding a type means adding its case here and in
            // GetCustomizePasswordInputScreenKeypadPath.
            switch (type)
            {
                case eOIType.E_HG3G:
                    oIType = "HG4G/3G";
                    break;

                case eOIType.E_HG3GM:
                    oIType = "HG4G/3G(Multimedia)";
                    break;

                case eOIType.E_HG2G_5F:
                    oIType = "HG2G-5F";
                    break;

                case eOIType.E_FT1A:
                    oIType = "FT1A";
                    break;

                case eOIType.E_HG2G_5T:
                    oIType = "HG2G-5T";
                    break;

                case eOIType.E_HG1G:
                    oIType = "HG1G";
                    break;

                case eOIType.E_HG5G4G3GV:
                    oIType = "HG5G/4G/3G-V";
                    break;

                case eOIType.E_HG2GV:
                    oIType = "HG2G-V";
                    break;

                case eOIType.E_HG1P:
                    oIType = "HG1P";
                    break;

                case eOIType.E_HG2J_7U:
                    oIType = "HG2J-7U";
                    break;
                case eOIType.E_HG1G_RZ:
                    oIType = "HG1G-RZ";
                    break;
                case eOIType.E_HG1P_RZ:
                    oIType = "HG1P-RZ";
                    break;

            	case eOIType.E_FT2J_7U:
                    oIType = "FT2J-7U";
                    break;

                case eOIType.E_HG1J_4F:
                   oIType = "HG1J-4F";
                    break;

                case eOIType.E_FT1J_4F:
                   oIType = "FT1J-4F";
                    break;


            }

            return oIType;
        }

        #endregion Get Strings

        #region Get example display string

        /// <summary>
        /// Fits the byte data to exactly wordCount words, two bytes each, before converting it to
        /// display text for the given font and encoding.
        /// </summary>
        public static string GetDisplayStringByWordCount(int fontIndex, byte[] text, string encoding, int wordCount)
        {
            byte[] converText = text;
            // Array.Resize creates a new array and assigns it to converText, so the caller's text
            // array is not changed; longer data is cut off and shorter data is padded with zero
            // bytes up to wordCount * 2.
            Array.Resize<byte>(ref converText, wordCount * 2);

            string displayString = WNVHelperFunction.GetDisplayTextByDeviceByteArray(fontIndex, converText, encoding);

            return displayString;
        }

        #endregion Get example display string

        #region Get command format from data setting items

        /// <summary>
        /// Maps a conversion setting to the token used in the command text; an unmatched value
        /// gives an empty string, which leaves two spaces side by side in the joined command.
        /// </summary>
        private static string GetConversionType(eDataSettingConversionType dataSettingConversionType)
        {
            string conversionType = string.Empty;

            switch (dataSettingConversionType)
            {
                case eDataSettingConversionType.E_CONVERSION_BIN_TO_ASCII:
                    conversionType = "HEX-A";
                    break;

                case eDataSettingConversionType.E_CONVERSION_BIN_TO_BCD:
                    conversionType = "DEC-A";
                    break;

                case eDataSettingConversionType.E_CONVERSION_ASCII_TO_BIN:
                    conversionType = "A-HEX";
                    break;

                case eDataSettingConversionType.E_CONVERSION_ASCII_TO_BCD:
                    conversionType = "A-DEC";
                    break;

                case eDataSettingConversionType.E_CONVERSION_NONE:
                    conversionType = "N";
                    break;
            }

            return conversionType;
        }

        /// <summary>
        /// Maps a calculation setting to its token for the BCC command; an unmatched value gives an
        /// empty string.
        /// </summary>
        private static string GetCalucationType(eDataSettingCalculationType dataSettingCalculationType)
        {
            string calucationType = string.Empty;

            switch (dataSettingCalculationType)
            {
                case eDataSettingCalculationType.E_CALCULATION_XOR:
                    calucationType = "XOR";
                    break;

                case eDataSettingCalculationType.E_CALCULATION_ADD:
                    calucationType = "ADD";
                    break;

                case eDataSettingCalculationType.E_CALCULATION_ADD_TWO_COMPLEMENT:
                    calucationType = "ADD2";
                    break;

                case eDataSettingCalculationType.E_CALCULATION_MODBUS_ASCII_LCR:
                    calucationType = "LCR";
                    break;

                case eDataSettingCalculationType.E_CALCULATION_MODBUS_ASCII_CRC:
                    calucationType = "CRC";
                    break;
            }

            return calucationType;
        }

        /// <summary>
        /// Builds the bracketed data-setting text from destination, optional offset reference,
        /// conversion, digits, optional variable marker, repeat and storage byte. For example,
        /// destination D0, no reference, conversion none, 4 digits, variable unchecked, repeat 1
        /// and lower byte give "&lt;[D0] N 4 1 U&gt;".
        /// </summary>
        public static string GetFormatCommandForVariableDeviceCDC(DataSettingVariableDeviceCDC dataSettingVariableDeviceCDC, string destinationDevice, string useRefrenceDevice, string variableDevice)
        {
            string conversionType = GetConversionType(dataSettingVariableDeviceCDC.DataSettingConversionType);
            string variableCheck = dataSettingVariableDeviceCDC.CheckVariable == eCheckState.E_CHECKED ? "V" : string.Empty;
            string dataSetting = string.Empty;
            string variableDeviceResult = string.Empty;

            // The variable part is only filled in when the variable box is checked and the command
            // type is TXD or inching; for other command types "V" is still written but with
            // nothing after it.
            if (dataSettingVariableDeviceCDC.CheckVariable == eCheckState.E_CHECKED && (dataSettingVariableDeviceCDC.CommandType == eCommandType.E_COMMAND_TYPE_TXD || eCommandType.E_COMMAND_TYPE_INCHING == dataSettingVariableDeviceCDC.CommandType))
            {
                if (eVariableType.E_VARIABLE_TYPE_DEVICE == dataSettingVariableDeviceCDC.VariableType)
                {
                    // With a device variable D10 and 4 digits this yields "4V[D10]" in the final
                    // text.
                    variableDeviceResult = "[" + variableDevice + "]";
                }
                else
                {
                    variableDeviceResult = "00";
                }
            }

            // E_STORE_LOWER_BYTE gives "U" and every other storage value gives "L".
            string storageByte = (dataSettingVariableDeviceCDC.StorageByte == eStorageByte.E_STORE_LOWER_BYTE ? "U" : "L");

            //Data settings
            dataSetting = "<";

            // Whether the OFFSET form is used depends on the settings object's own
            // reference-device string, while the text written inside it comes from the
            // useRefrenceDevice parameter, so both must be kept consistent by the caller.
            if (!string.IsNullOrEmpty(dataSettingVariableDeviceCDC.strUseRefrenceDevice))
            {
                dataSetting = dataSetting + "OFFSET([" + destinationDevice + "] ,[" + useRefrenceDevice + "])";
            }
            else
            {
                dataSetting = dataSetting + "[" + destinationDevice + "]";
            }

            // Digits is appended straight after the conversion token with one space, so the
            // variable marker added next is joined to the digit count without a space.
            dataSetting = dataSetting + " " + conversionType + " " + dataSettingVariableDeviceCDC.Digits.ToString();

            if (!string.IsNullOrEmpty(variableCheck))
            {
                dataSetting = dataSetting + variableCheck.Trim() + variableDeviceResult;
            }

            // Repeat and storage byte always come last, each preceded by one space, before the
            // closing bracket.
            dataSetting = dataSetting + " " + dataSettingVariableDeviceCDC.Repeat.ToString() + " " + storageByte + ">";

            return dataSetting;
        }

        /// <summary>
        /// Lists each sub-command as index:"data" followed by a space, then wraps them with the
        /// index device in double angle brackets. Two entries (1, "A") and (2, "B") with device D0
        /// give &lt;&lt;1:"A" 2:"B" [D0]&gt;&gt;; an empty array gives &lt;&lt;[D0]&gt;&gt;.
        /// </summary>
        public static string GetFormatCommandForSubCommandCharCDC(DataSettingSubCommandCharCDC dataSettingSubCommandCharCDC, string indexDevice)
        {
            //Sub-Commmands
            string subCommands = string.Empty;

            //Create sub-commands
            for (int i = 0; i < dataSettingSubCommandCharCDC.SubCommandsArray.Count; i++)
            {
                // Data is inserted between quotes as is, so a quote inside the data is not
                // escaped.
                subCommands = subCommands + dataSettingSubCommandCharCDC.SubCommandsArray[i].Index.ToString() + ":\"" + dataSettingSubCommandCharCDC.SubCommandsArray[i].Data + "\" ";
            }
            subCommands = "<<" + subCommands + "[" + indexDevice + "]>>";

            return subCommands;
        }

        /// <summary>
        /// Builds the block-check command from start position, end position, calculation token,
        /// conversion token and digits in that fixed order. Start 1, end 5, XOR, binary-to-ASCII
        /// and 2 digits give "BCC(1 5 XOR HEX-A 2)".
        /// </summary>
        public static string GetFormatCommandForBCCCDC(DataSettingBCCCDC sataSettingBCCCDC)
        {
            string bccCommand = string.Empty;

            string conversionType = GetConversionType(sataSettingBCCCDC.DataSettingConversionType);
            string calucationType = GetCalucationType(sataSettingBCCCDC.DataSettingCalculationType);

            bccCommand = "BCC(" + sataSettingBCCCDC.CalculationStartPosition.ToString() + " " + sataSettingBCCCDC.EndPosition.ToString() + " " + calucationType + " " + conversionType + " " + sataSettingBCCCDC.Digits.ToString() + ")";

            return bccCommand;
        }

        #endregion Get command format from data setting items

        #region Get Default Language of All Button

        /// <summary>
        /// Keeps the given language byte when it equals the numeric value of a defined
        /// KeyButtonLanguageType member, and otherwise falls back to the application default.
        /// </summary>
        public static byte GetKeyButtonLanguageType(byte languageType)
        {
            byte defaultLanguage = languageType;
            // The cast to byte means an enum member whose value exceeds 255 could only match after
            // wrapping, so membership depends on the members all fitting in a byte.
            bool isExists = Enum.GetValues(typeof(KeyButtonLanguageType)).Cast<KeyButtonLanguageType>().Any(item => (byte)item == languageType);
            if (!isExists)
            {
                defaultLanguage = GetKeyButtonDefaultLanguage();
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Returns 2 unless the application language setting is exactly the string "Japanese", in
        /// which case it returns 1; the comparison is case-sensitive.
        /// </summary>
        public static byte GetKeyButtonDefaultLanguage()
        {
            //Get selected language of the application
            if (WindLDROptionsData.Instance.SelectedLanguage != "Japanese")
            {
                return 2;
            }

            return 1;
        }


        #endregion Get Default Language of All Button

        #region Visible screen

        /// <summary>
        /// Reports true only when the point lies outside the bounds of every attached screen; one
        /// screen containing it is enough to return false.
        /// </summary>
        public static bool IsOutOfVisibleScreen(Point position)
        {
            bool isOutOfScreen = true;
            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;

            foreach (Screen screen in Screen.AllScreens)
            {
                left = screen.Bounds.X;
                right = left + screen.Bounds.Width;
                top = screen.Bounds.Y;
                bottom = top + screen.Bounds.Height;

                // The bounds test is inclusive on all four sides, so a point exactly at X + Width
                // or Y + Height still counts as on that screen.
                if (position.X >= left && position.X <= right && position.Y >= top && position.Y <= bottom)
                {
                    isOutOfScreen = false;
                    break;
                }
            }

            return isOutOfScreen;
        }

        #endregion Visible screen

        #region Calculate longer and shorter

        //Calculate the longer length betwwen label and example

        public static int CompareLabelExampleLength(ChannelDataCDC channelDataCDC, MessageBrowserCDC messageBrowserCDC, int advancedArrayIndex, int fontIndex = 0, bool isLonger = true)
        {
            // Stays 0 when advancedArrayIndex is past the end of the range array, so an
            // out-of-range index yields width 0 instead of an exception.
            int width = 0;
            int labelLength = 0;

            Advanced_Channel_Range advRange = new Advanced_Channel_Range();

            // For a valid index, the example length is the sample text length, or Words * 2 for
            // string data since each word holds two bytes; for instance 6 words gives 12.
            if (advancedArrayIndex < channelDataCDC.AdvancedChannelSettingArray.Count)
            {
                advRange = channelDataCDC.AdvancedChannelSettingArray[advancedArrayIndex];
                //Get Example Width
                int exampleLength = advRange.OutputSample.Length;
                //If data type  is string it always in word
                if (advRange.Datatype == eDataType.E_DT_STRING)
                {
                    exampleLength = advRange.Words * 2;
                }
                //Get Label Width
                if (channelDataCDC.UseTextManager == eCheckState.E_UNCHECKED)
                {
                    // Without the text manager the label is measured as its byte length in the
                    // given font, not its character count, so multibyte text counts wider.
                    labelLength = Helper.ConvertStringToByteArray(advRange.Label, fontIndex).Length;
                }
                else
                {
                    int textID = (int)advRange.TextID;
                    // With the text manager the label length is the widest version of that text
                    // across all text groups.
                    labelLength = GetLongestStringForMessageGroup(messageBrowserCDC, textID);
                }

                // isLonger picks the larger of label and example width, otherwise the smaller;
                // label 12 and example 7 give 12 or 7.
                width = isLonger ? Math.Max(labelLength, exampleLength) : Math.Min(labelLength, exampleLength);
            }

            //priview display 40
            width = Math.Min(40, width);

            return width;
        }

        /// <summary>
        /// Works like CompareLabelExampleLength but for the channel title and the timestamp, and
        /// also returns the title text through samplingString for the preview.
        /// </summary>
        public static int GetSamplingDefaultWidth(ChannelDataCDC channelDataCDC, MessageBrowserCDC messageBrowserCDC, eTime time, eDateType date, ref string samplingString, int fontIndex = 0, bool isLonger = true)
        {
            int width = 0;


            //Get Title width
            if (channelDataCDC.UseTextManager == eCheckState.E_UNCHECKED)
            {
                // Title width here is the byte length of the plain title string in the given font.
                width = Helper.ConvertStringToByteArray(channelDataCDC.TitleString, fontIndex).Length;
                samplingString = channelDataCDC.TitleString;
            }
            else
            {
                int titleTextID = (int)channelDataCDC.TitleTextID;
                width = GetLongestStringForMessageGroup(messageBrowserCDC, titleTextID);
                // The message lookup uses titleTextID - 1 as its index, matching the textId - 1
                // keys used in GetLongestStringForMessageGroup.
                samplingString = GlobalMessageBrowserCDC.GetMessageString(GlobalMessageBrowserCDC.DisplayTextGroupIndex, titleTextID - 1);
            }

            //Get 'date' and 'time' width
            string timeString = Helper.GetTime(time);
            string dateString = Helper.GetDate(date);

            string dateAndTimeString = string.Empty;
            int timestamLength = 0;

            //'date' and 'time' length
            if (!string.IsNullOrEmpty(timeString) && !string.IsNullOrEmpty(dateString))
            {
                // Date and time are joined with one space; YYMMDD with HH:MM:SS gives 8 + 1 + 8 =
                // 17 characters.
                dateAndTimeString = string.Format("{0} {1}", dateString, timeString);
                timestamLength = dateAndTimeString.Length;
                width = isLonger ? Math.Max(width, timestamLength) : Math.Min(width, timestamLength);
            }
            else
            {
                if (string.IsNullOrEmpty(timeString))
                {
                    // When only one of the two is present, that one alone is measured; when both
                    // are empty the timestamp length is 0, which leaves the width unchanged in
                    // longer mode.
                    dateAndTimeString = dateString;
                }
                if (string.IsNullOrEmpty(dateString))
                {
                    dateAndTimeString = timeString;
                }
                timestamLength = dateAndTimeString.Length;
                width = isLonger ? Math.Max(width, timestamLength) : Math.Min(width, timestamLength);
            }
            //priview display 40
            width = Math.Min(40, width);
            return width;
        }

        /// <summary>
        /// Returns the largest width of one text ID across all text groups, or 0 when the ID is in
        /// no group.
        /// </summary>
        private static int GetLongestStringForMessageGroup(MessageBrowserCDC messageBrowserCDC, int textId)
        {
            int label = 0;
            int length = 0;
            const int textFontWidth = 3;

            for (int groupIndex = 0; groupIndex < GlobalMessageBrowserCDC.NumberOfTextGroups; groupIndex++)
            {
                // Entries are keyed by group index and textId - 1, so the ID passed in is one
                // higher than the stored index.
                if (GlobalMessageBrowserCDC.MessageRefDic.ContainsKey(Tuple.Create(groupIndex, textId - 1)))
                {
                    // Text in font index 8 is not measured and counts as a fixed width of 3; other
                    // fonts are measured in bytes using that group's encoding.
                    if (GlobalMessageBrowserCDC.MessageRefDic[Tuple.Create(groupIndex, textId - 1)].FontIndex != 8)
                    {
                        string text = GlobalMessageBrowserCDC.GetMessageString(groupIndex, textId - 1);
                        var encoding = Helper.GetEncodingForTextID(GlobalMessageBrowserCDC, textId, groupIndex, false);

                        if (text.Contains("\n"))
                        {
                            // Multi-line text counts as wide as its widest line, so two lines of 5
                            // and 9 bytes give 9.
                            label = text.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList().Max(s => Helper.GetByteCount(s, encoding));
                        }
                        else
                        {
                            label = Helper.GetByteCount(text, encoding);
                        }
                    }
                    else
                    {
                        label = textFontWidth;
                    }
                    // Only the maximum over groups is kept, so a short translation in one group
                    // never lowers the result.
                    if (label > length)
                    {
                        length = label;
                    }
                }
            }
            return length;

        }

        #endregion Calculate longer and shorter

        #region Date and time

        /// <summary>
        /// Formats the current local date in the chosen order with "/" between two-digit parts; the
        /// slash is a literal in string.Format, not the culture date separator. YYMMDD and similar
        /// give 8 characters, MMDD and DDMM give 5, and not-displayed or any other value gives an
        /// empty string.
        /// </summary>
        public static string GetDate(eDateType eDateType)
        {
            string dateFormat1Year = "yy";
            string dateFormat1Month = "MM";
            string dateFormat1Day = "dd";


            string date = string.Empty;
            DateTime dt = DateTime.Now;
            switch (eDateType)
            {
                case eDateType.E_YYMMDD:
                    date = string.Format("{0}/{1}/{2}", dt.ToString(dateFormat1Year), dt.ToString(dateFormat1Month), dt.ToString(dateFormat1Day));
                    break;
                case eDateType.E_MMDDYY:
                    date = string.Format("{0}/{1}/{2}", dt.ToString(dateFormat1Month), dt.ToString(dateFormat1Day), dt.ToString(dateFormat1Year));
                    break;
                case eDateType.E_DDMMYY:
                    date = string.Format("{0}/{1}/{2}", dt.ToString(dateFormat1Day), dt.ToString(dateFormat1Month), dt.ToString(dateFormat1Year));
                    break;
                case eDateType.E_MMDD:
                    date = string.Format("{0}/{1}", dt.ToString(dateFormat1Month), dt.ToString(dateFormat1Day));
                    break;
                case eDateType.E_DDMM:
                    date = string.Format("{0}/{1}", dt.ToString(dateFormat1Day), dt.ToString(dateFormat1Month));
                    break;
                case eDateType.E_NOT_DISPLAYED:
                default:
                    break;
            }

            return date;
        }

        /// <summary>
        /// Formats the current time on a 24-hour clock with ":" between parts; HH:MM gives 5
        /// characters, HH:MM:SS gives 8, and not-displayed or any other value gives an empty
        /// string.
        /// </summary>
        public static string GetTime(eTime eTime)
        {
            string dateFormat1Hour = "HH";
            string dateFormat1Minute = "mm";
            string dateFormat1Second = "ss";
            string time = string.Empty;
            DateTime dt = DateTime.Now;
            switch (eTime)
            {
                case eTime.E_TIME_HH_MM:
                    time = string.Format("{0}:{1}", dt.ToString(dateFormat1Hour), dt.ToString(dateFormat1Minute));
                    break;
                case eTime.E_TIME_HH_MM_SS:
                    time = string.Format("{0}:{1}:{2}", dt.ToString(dateFormat1Hour), dt.ToString(dateFormat1Minute), dt.ToString(dateFormat1Second));
                    break;
                case eTime.E_TIME_NOT_DISPLAYED:
                default:
                    break;
            }

            return time;
        }
        #endregion Date and time

        #region DataSetting DefautWidth

        /// <summary>
        /// Brings the column list to exactly one entry per advanced range of the channel, widening
        /// existing entries to their computed default and appending new ones. Nothing is done when
        /// the channel number differs from the channel data.
        /// </summary>
        public static void SetDefatulWidth(int channleNo, List<DataLogDisplayCDC.DataSetting> listDataSettings, ChannelDataCDC channelDataCDC, int fontIndex)
        {
            //Channel information of the source and target does not match
            if (channleNo != channelDataCDC.ChannelNo)
            {
                return;
            }
            //No data in videw
            if (listDataSettings.Count <= 0)
            {
                // An empty list gets one new entry for every range, each with its default width
                // and showCondition true.
                Helper.AddDefautValue(channelDataCDC, ref listDataSettings, 0, channelDataCDC.AdvancedChannelSettingArray.Count, fontIndex);
                return;
            }

            // Positive means more list entries than ranges, negative means fewer.
            int viewCount = listDataSettings.Count - channelDataCDC.AdvancedChannelSettingArray.Count;

            //Equal between view and rung
            if (viewCount == 0)
            {
                // Update only widens columns: an entry already wider than its computed width keeps
                // its width.
                Helper.UpdateDefautValue(channelDataCDC, ref listDataSettings, listDataSettings.Count, fontIndex);
                return;
            }
            //view > rung  delete rung count
            if (viewCount > 0)
            {
                // With 5 entries and 3 ranges, the first 3 are updated and the last 2 removed, so
                // the list again matches the ranges.
                Helper.UpdateDefautValue(channelDataCDC, ref listDataSettings, channelDataCDC.AdvancedChannelSettingArray.Count, fontIndex);
                listDataSettings.RemoveRange(channelDataCDC.AdvancedChannelSettingArray.Count, viewCount);
                return;
            }
            //view < rung  add viewCount
            if (viewCount < 0)
            {
                // With 2 entries and 4 ranges, the 2 existing entries are updated and new entries
                // are added for ranges 2 and 3.
                Helper.UpdateDefautValue(channelDataCDC, ref listDataSettings, listDataSettings.Count, fontIndex);
                int index = listDataSettings.Count;
                Helper.AddDefautValue(channelDataCDC, ref listDataSettings, index, Math.Abs(viewCount), fontIndex);
                return;
            }

        }

        /// <summary>
        /// Raises each of the first count entries to at least its label-or-example width, capped at
        /// 40; count must not exceed the list size or the range count, which SetDefatulWidth
        /// ensures.
        /// </summary>
        public static void UpdateDefautValue(ChannelDataCDC channelDataCDC, ref List<DataLogDisplayCDC.DataSetting> dataSettingsList, int count, int fontIndex)
        {
            for (int i = 0; i < count; i++)         //labels and data settings count are equal
            {
                int width = Helper.CompareLabelExampleLength(channelDataCDC, GlobalMessageBrowserCDC, i, fontIndex);
                width = Math.Min(40, width);
                if (dataSettingsList[i].columnWidth < width)
                {
                    dataSettingsList[i].columnWidth = width;
                }
            }
        }

        /// <summary>
        /// Appends one entry for each range from startIndex to the end of the range array, so the
        /// list grows to match the ranges when it held exactly startIndex entries before.
        /// </summary>
        public static void AddDefautValue(ChannelDataCDC channelDataCDC, ref List<DataLogDisplayCDC.DataSetting> dataSettingsList, int startIndex, int count, int fontIndex)
        {
            for (int i = startIndex; i < channelDataCDC.AdvancedChannelSettingArray.Count; i++)
            {
                DataLogDisplayCDC.DataSetting dataSetting = new DataLogDisplayCDC.DataSetting();
                int width = Helper.CompareLabelExampleLength(channelDataCDC, GlobalMessageBrowserCDC, i, fontIndex);
                width = Math.Min(40, width);
                dataSetting.columnWidth = width;
                dataSetting.showCondition = true;
                dataSettingsList.Add(dataSetting);
            }
        }

        #endregion DataSetting DefautWidth

        #region TimeStamp
        /// <summary>
        ///
        /// Get Time Stamp Index by resource value
        ///
        /// </summary>
        public static int GetTimeStampIndex(string timeStamp)
        {
            //0.Sample,1.Batch
            string[] timeStamps = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_TIME_STAMP_BATCH").Split(',');
            // The resource holds comma-separated names; the position of an exact match is
            // returned, and a name not found also returns 0, the same as the first entry.
            for (int i = 0; i < timeStamps.Length; i++)
            {
                if (timeStamp == timeStamps[i])
                {
                    return i;
                }
            }
            return 0;
        }
        #endregion TimeStamp

        #region Win Font compatible validation

        /// <summary>
        ///
        /// Validation Win Font Compatible
        ///
        /// In the settings, "Keep font except Winfonts to the left" is set.
        /// <"Winfont checkbox has been checked and Tools>Options>OI Settings>Winfont Alignment is 'left alignment'"
        /// </summary>
        public static bool IsWinFontCompatible()
        {
            // Only reads the global flag, so the result follows whatever the global options hold
            // at the time of the call.
            return GlobalFunctions.IsKeepWinfontLeft;

        }

        #endregion Win Font compatible validation

        #region GetOutputSample

        /// <summary>
        /// Builds a sample value for previews from data type, display type and digit settings: bit
        /// data gives "1", string data gives "Text", hex display gives letters, and decimal display
        /// gives a digit sequence with optional sign and separator.
        /// </summary>
        public static string GetOutputSample(Advanced_Channel_Range advRange)
        {
            string outputSample = string.Empty;
            string outputFontSymbol = GetSelectedFloatingSymbol(advRange.FloatingSymbol);
            if (eDataType.E_DT_BIT == advRange.Datatype)
            {
                // Bit data is checked first, so its display and digit settings are never
                // consulted.
                outputSample = "1";
            }
            else if ((eDisplayType.E_DECIMAL_DISPLAY == advRange.DisplayType)
                && (eDataType.E_DT_STRING != advRange.Datatype))
            {
                if ((eDataType.E_DT_BIN16_PLUSMINUS == advRange.Datatype)
                    || (eDataType.E_DT_BIN32_PLUSMINUS == advRange.Datatype)
                    || (eDataType.E_DT_FLOAT32 == advRange.Datatype)
                    || (eDataType.E_DT_BCD4 == advRange.Datatype)
                    || (eDataType.E_DT_BCD8 == advRange.Datatype))
                {
                    // Signed, float and BCD types get a leading minus so the preview shows the
                    // widest form of the value.
                    outputSample = outputSample + "-";
                }
                for (int j = 1; j <= advRange.Digits; j++)
                {
                    // The separator goes before position Digits - FloatingDigits + 1. For a signed
                    // type with 5 digits, 2 floating digits, floating points checked and period
                    // symbol, it goes before position 4, giving "-123.45". With 0 floating digits
                    // that position is past the end, so no separator appears.
                    if (j == (advRange.Digits - advRange.FloatingDigits + 1))
                    {
                        if (j == 1)
                        {
                            // When every digit is fractional, a leading "0" and the symbol are
                            // written whatever the floating points check state is; 3 digits with 3
                            // floating digits give "0.123".
                            outputSample = outputSample + "0" + outputFontSymbol;
                        }
                        else if (eCheckState.E_CHECKED == advRange.FloatingPoints)
                        {
                            outputSample = outputSample + outputFontSymbol;
                        }
                    }
                    if (10 == j)
                    {
                        // Position 10 is written as "0" so the first ten positions read
                        // 1234567890.
                        outputSample = outputSample + "0";
                    }
                    else
                    {
                        outputSample = outputSample + j.ToString();
                    }
                }
            }
            else if ((eDisplayType.E_HEX_DISPLAY == advRange.DisplayType)
                && (eDataType.E_DT_STRING != advRange.Datatype))
            {
                string[] strHexDigitArray = { "A", "B", "C", "D", "E", "F" };
                for (int j = 0; j <= (advRange.Digits - 1); j++)
                {
                    // Hex samples cycle through A to F, so 8 digits give "ABCDEFAB" and 0 digits
                    // give an empty string.
                    int intIndex = j % 6;
                    outputSample = outputSample + strHexDigitArray[intIndex];
                }
            }
            else if (eDataType.E_DT_STRING == advRange.Datatype)
            {
                // Reached only for string data; any other combination, such as a display type that
                // is neither decimal nor hex, returns an empty string.
                outputSample = outputSample + "Text";
            }
            return outputSample;
        }

        #endregion GetOutputSample

        #region GetSelectedFloatingSymbol

        /// <summary>
        /// Maps the floating-point separator choice to its character; an unmatched value gives an
        /// empty string, so no separator is shown in samples.
        /// </summary>
        public static string GetSelectedFloatingSymbol(eFloatingSymbol Symbol)
        {
            string outputFontSymbol = string.Empty;
            switch (Symbol)
            {
                case eFloatingSymbol.E_PERIOD_SYMBOL:
                    {
                        outputFontSymbol = ".";
                        break;
                    }
                case eFloatingSymbol.E_BACKSLASH_SYMBOL:
                    {
                        outputFontSymbol = "/";
                        break;
                    }
                case eFloatingSymbol.E_COLON_SYMBOL:
                    {
                        outputFontSymbol = ":";
                        break;
                    }
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    {
                        outputFontSymbol = ",";
                        break;
                    }
                case eFloatingSymbol.E_SEMICOLON_SYMBOL:
                    {
                        outputFontSymbol = ";";
                        break;
                    }
                default:
                    break;
            }
            return outputFontSymbol;
        }

        #endregion GetSelectedFloatingSymbol

        #region Expansion Module

        /// <summary>
        /// Returns the analog or digital software data of the module by type, and null for any
        /// other type code, so callers must handle null.
        /// </summary>
        public static ExpansionModuleSoftwareDataCDC GetExpansionModuleSoftwareInfo(ExpansionModuleCDC expansionModule, PLCTypeCode type)
        {
            ExpansionModuleSoftwareDataCDC item = null;
            if (type == PLCTypeCode.AnalogModule)
            {
                item = expansionModule.AnalogModuleSoftwareData;
            }
            else if (type == PLCTypeCode.DigitalModule)
            {
                item = expansionModule.DigitalModuleSoftwareData;
            }

            return item;
        }
        #endregion Expansion Module

        #region GetScreenNumberByO2fFile

        public static int GetScreenNumberByO2fFile(string fileName)
        {
            // Takes the file name without its extension, strips a leading "sa" or "bs" prefix,
            // then parses the rest. Example: "sa1200.o2f" gives 1200, and "bs3001.o2f" gives
            // 3001. A name that does not parse, or an empty remainder, gives 0.
            string screenNum = Path.GetFileNameWithoutExtension(fileName);
            // The prefix check is ordinal and case-sensitive, so "SA1200" keeps its prefix, fails
            // to parse and gives 0.
            if (screenNum.StartsWith("sa", StringComparison.Ordinal) || screenNum.StartsWith("bs", StringComparison.Ordinal))
            {
                screenNum = screenNum.Substring(2);
            }
            int number = 0;

            if (int.TryParse(screenNum, out number))
            {
                return number;
            }
            return 0;
        }
        #endregion GetScreenNumberByO2fFile

        #region Create keypad

        /// <summary>
        /// Builds the keypad folder path from the application startup folder, a fixed configuration
        /// subfolder and a model folder chosen by OI type. Some models add a Vertical or Horizontal
        /// subfolder from the installation type. Any unlisted type returns an empty string rather
        /// than the base folder.
        /// </summary>
        public static string GetCustomizePasswordInputScreenKeypadPath(eOIType oitype, eInstallationType installationType)
        {
            string resultPath = GlobalFunctions.AppendDirectorySeparator(Application.StartupPath) + @"ConfigurationData\PasswordInputScreensKeypad" + Path.DirectorySeparatorChar;
            switch (oitype)
            {
                case eOIType.E_HG2G_5F:
                case eOIType.E_HG3G:
                case eOIType.E_HG3GM:
                case eOIType.E_HG5G4G3GV:
                case eOIType.E_HG2GV:
                    // These models share one folder and do not depend on installation type.
                    resultPath += @"HG5G4G3G2GV";
                    break;

                case eOIType.E_HG1G:
                case eOIType.E_HG1P:
                case eOIType.E_HG1G_RZ:
                case eOIType.E_HG1P_RZ:
                    resultPath += @"HG1G" + Path.DirectorySeparatorChar;
                    // Vertical and 270-degree installations use the Vertical folder; every other
                    // installation type uses Horizontal.
                    resultPath += IsVerticalHMI(installationType) ? "Vertical" : "Horizontal";
                    break;

                case eOIType.E_HG2G_5T:
                    resultPath += @"HG2G-5T";
                    break;

                case eOIType.E_HG2J_7U:
                case eOIType.E_FT2J_7U:
                    resultPath += @"HG2J-7U";
                    break;

                case eOIType.E_HG1J_4F:
                case eOIType.E_FT1J_4F:
                    resultPath += @"HG1J-4F" + Path.DirectorySeparatorChar;
                    resultPath += IsVerticalHMI(installationType) ? "Vertical" : "Horizontal";
                    break;

                default:
                    resultPath = string.Empty;
                    break;
            }

            return resultPath;
        }

        private static bool IsVerticalHMI(eInstallationType installationType)
        {
            // Only these two installation values count as vertical; any other value, including
            // other rotations, counts as horizontal.
            return installationType == eInstallationType.E_VERTICAL_INSTALLATION || installationType == eInstallationType.E_ROTATE_BY_270_INSTALLATION;
        }

        #endregion Create keypad

        #region User Name and Password1 and Password2 validation

        /// <summary>
        /// Runs the filter over the text box value and, only when the filter changed it, writes the
        /// result back and moves the caret back by the number of characters removed.
        /// </summary>
        public static void UserNameOrPasswordTextValidate(TextBox textBox, Func<string, string> filter)  //include user name, password1, and password2
        {
            string value = textBox.Text;
            string resultValue = filter(value);
            if (resultValue != value)
            {
                // The caret is computed before Text is replaced, because setting Text moves the
                // selection. For "ab#c" with the caret at 4 and "#" removed, the result is "abc"
                // with the caret at 3; the Max keeps it from going below 0.
                int selectionStart = Math.Max(0, textBox.SelectionStart - (value.Length - resultValue.Length));
                textBox.Text = resultValue;
                textBox.SelectionStart = selectionStart;
            }
        }

        #endregion User Name and Password1 and Password2 validation

/// <summary>
/// Builds the screen file name as the reverse of GetScreenNumberByO2fFile: 3001 gives "bs3001.o2f"
/// and every other number gives the "sa" prefix, such as "sa1200.o2f".
/// </summary>
public static string GetHMISecuritySettingsScreenName(int screenNo)
{
    return (screenNo == 3001 ? "bs" : "sa") + screenNo.ToString() + ".o2f";
}

#region Create calendar format screen
/// <summary>
/// Get calendar display array
/// </summary>
/// <param name="example">example</param>
/// <returns>display array</returns>
public static List<string> GetCalendarDisplayArray(string example)
{
    // Splits the example on the calendar identifier character and drops the first piece, which is
    // the text before the first identifier. An example of the form X, id, A, id, B gives A and B;
    // an example without the identifier gives an empty list.
    var items = new List<string>();
    var arrI = example.Split(CalendarConst.IDENTIFIER_CHAR);
    for (var i = 1; i < arrI.Length; i++)
    {
        items.Add(arrI[i]);
    }

    return items;
}

/// <summary>
/// Is it selected whether to display HH-MM-SS within the installation
/// </summary>
/// <returns>True,display HH-MM-SS ,otherwise,don't display HH-MM-SS</returns>
public static bool IsTTSelected(CalendarType calendarType, CalenderTime timeFormat, ClockType calendarClock)
{
    // The AM/PM marker shows only when all three checks pass: a clock type of calendar, a clock
    // group that includes time, and a time format with the TT part.
    var displayGroup = GetGroupEnableCondition(calendarClock);
    var isDisplay = false;
    var validType = calendarType == CalendarType.Clock || calendarType == CalendarType.ClockAndAlarm ? 1 : 0;
    var validClock = displayGroup == TDWEnabled.AllEnabled ||
                     displayGroup == TDWEnabled.Time ||
                     displayGroup == TDWEnabled.TimeDate ||
                     displayGroup == TDWEnabled.TimeWeek
        ? 1
        : 0;
    var validFormat = timeFormat == CalenderTime.h2m2s2tt ||
                      timeFormat == CalenderTime.h2m2tt ||
                      timeFormat == CalenderTime.tth2m2 ||
                      timeFormat == CalenderTime.tth2m2s2
        ? 1
        : 0;

    // Each flag is 0 or 1, so the bitwise AND is nonzero only when all three are 1, the same as a
    // logical AND.
    if (((validType & validClock) & validFormat) != 0)
    {
        isDisplay = true;
    }

    return isDisplay;
}

/// <summary>
/// Get current encoding name by language id for calendar
/// </summary>
/// <param name="languageId">The language id</param>
/// <returns>current encoding</returns>
public static string GetEncodingNameByLanguageForCalendar(int languageId)
{
    // Maps the language ID to an encoding name; the English variants and any unlisted ID all give
    // "iso-8859-1".
    var encodName = string.Empty;
    switch (languageId)
    {
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_ENGLISH_GREEK:
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_ENGLISH:
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_ENGLISH_RUSSIAN:
            encodName = "iso-8859-1";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_SHIFT_JIS_JAPANESE:
            encodName = "shift-jis";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_SIMPLIFIED_CHINESE:
            encodName = "gb2312";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_TRADITIONAL_CHINESE:
            encodName = "big5";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_KOREAN:
            encodName = "ks_c_5601-1987";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_CENTRAL_EUROPEAN:
            encodName = "windows-1250";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_BALTIC:
            encodName = "windows-1257";
            break;
        case (int)eServerTitleBarLanguageType.S_TITLE_BAR_LANGUAGE_RUSSIAN:
            encodName = "windows-1251";
            break;
        default:
            encodName = "iso-8859-1";
            break;
    }

    return encodName;
}

/// <summary>
/// Get the display calendar TT with separtor
/// </summary>
/// <param name="AMseparator">a.m.</param>
/// <param name="PMseparator">p.m.</param>
/// <param name="hour">hour</param>
/// <returns>the separtor</returns>
public static string GetDisplayCalendarTTWithSepartor(string AMseparator, string PMseparator, ref int hour)
{
    // Converts hour from 24-hour to 12-hour form in place through the ref parameter and returns
    // the AM or PM marker passed in.
    var strTT = string.Empty;

    if (hour >= 12)
    {
        strTT = PMseparator;
        // 12 stays 12 with PM, and 13 to 23 become 1 to 11; 13 gives 1.
        if (hour != 12)
        {
            hour = Math.Abs(hour - 12);
        }
    }
    else
    {
        strTT = AMseparator;
        // Midnight 0 becomes 12 with AM, while 1 to 11 are left unchanged.
        if (hour == 0)
        {
            hour = Math.Abs(hour - 12);
        }
    }

    return strTT;
}

/// <summary>
/// Get new month
/// </summary>
/// <param name="month">The month</param>
/// <param name="monthList">The month list</param>
/// <returns>The month list</returns>
public static List<string> GetNewMonth(string month, List<string> monthList)
{
    // Returns four strings for the month: zero-padded number, short name from resources, full name
    // from resources, and the matching entry of monthList. The month must be "1" to "12" without a
    // leading zero; "01" or any other text falls to the default and gives four empty strings.
    var newMonths = new List<string>();
    var halfMonth = string.Empty;
    var halfLanguageMonth = string.Empty;
    var fullMonth = string.Empty;
    var fullLanguageMonth = string.Empty;

    switch (month)
    {
        case "1":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JAN_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JAN_FULL");
            // monthList is indexed by month minus one, so it needs at least as many entries as the
            // month number or the index throws.
            fullLanguageMonth = monthList[0];
            break;
        case "2":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FEB_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FEB_FULL");
            fullLanguageMonth = monthList[1];
            break;
        case "3":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MARCH_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MARCH_FULL");
            fullLanguageMonth = monthList[2];
            break;
        case "4":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_APRIL_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_APRIL_FULL");
            fullLanguageMonth = monthList[3];
            break;
        case "5":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MAY_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MAY_FULL");
            fullLanguageMonth = monthList[4];
            break;
        case "6":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JUNE_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JUNE_FULL");
            fullLanguageMonth = monthList[5];
            break;
        case "7":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JULY_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JULY_FULL");
            fullLanguageMonth = monthList[6];
            break;
        case "8":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_AUGUST_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_AUGUST_FULL");
            fullLanguageMonth = monthList[7];
            break;
        case "9":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEPTEMBER_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEPTEMBER_FULL");
            fullLanguageMonth = monthList[8];
            break;
        case "10":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_OCTOBER_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_OCTOBER_FULL");
            fullLanguageMonth = monthList[9];
            break;
        case "11":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_NOVEMBER_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_NOVEMBER_FULL");
            fullLanguageMonth = monthList[10];
            break;
        case "12":
            halfMonth = month.PadLeft(2, '0');
            halfLanguageMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_DECEMBER_HALF");
            fullMonth = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_DECEMBER_FULL");
            fullLanguageMonth = monthList[11];
            break;
        default:
            halfMonth = string.Empty;
            halfLanguageMonth = string.Empty;
            fullMonth = string.Empty;
            fullLanguageMonth = string.Empty;
            break;
    }

    // The four values are always added in this order, so callers read them by position 0 to 3.
    newMonths.Add(halfMonth);
    newMonths.Add(halfLanguageMonth);
    newMonths.Add(fullMonth);
    newMonths.Add(fullLanguageMonth);

    return newMonths;
}
#endregion Create calendar format screen
}
}
