/*
 * Loads device definitions and device display formats from an INI-style configuration file. Read
 * scans the file at ConfigFile for the section names listed in ReadableDeviceProps. Each data line
 * of those sections becomes a device entry added to the caller's dictionary. Read then splits
 * every device's address ranges into sections no wider than INTERVAL. ReadDeviceDisplayData
 * instead goes through the shared Configuration profile and turns the DEVICE TYPE and DEVICE
 * DISPLAY sections into display formats, each with a matching pattern. ConfigFile and the section
 * list must be filled before either call, and errors while parsing are caught rather than thrown
 * to the caller.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using System.Text.RegularExpressions;
using Common.ConfigurationReader;
using Config.Interfaces;

using System.Diagnostics;
using Common;

namespace Config.Core
{
    public class SIFReader : IReader
    {
        /// <summary>
        /// Set to the caller's dictionary at the start of Read. AddDevice adds straight into it, so
        /// the caller sees new devices without any return value.
        /// </summary>
        private Dictionary<string, IDeviceProperty> devices;

        /// <summary>
        /// Empty until ConfigFile is set. File.Exists is false for an empty path, so Read and
        /// ReadDeviceDisplayData then load nothing.
        /// </summary>
        private string cfgFile = string.Empty;

        /// <summary>
        /// Section names to load. ReadableDeviceProps exposes this same list, so callers add names
        /// to it before Read; an empty list loads no device.
        /// </summary>
        private List<string> readableDeviceProps;

        /// <summary>
        /// ReadDeviceDisplayData returns this same instance on every call, and it is cleared before
        /// each refill, so a caller holding it sees it change. FetchSifData sets it to null when
        /// the profile has no DEVICE TYPE section.
        /// </summary>
        Dictionary<string, DeviceDisplayProperty> deviceDisplay = new Dictionary<string, DeviceDisplayProperty>();

        /// <summary>
        /// Codes 1 to 4 name the file, element, sub-element and 32-bit device parts of a display
        /// format. FetchSifData also uses 1 to 3 as piece positions when it picks separators.
        /// </summary>
        private const Int32 FILE_NUMBER_INDEX = 1;
        private const Int32 ELEMENT_NUMBER_INDEX = 2;
        private const Int32 SUBELEMENT_NUMBER_INDEX = 3;
        private const Int32 BIT_DEVICE_INDEX = 4;
        public SIFReader()
        {
            this.readableDeviceProps = new List<string>();
        }

        /// <summary>
        /// CreateSections runs in finally over the whole dictionary, including entries that were in
        /// it before the call. It runs even when the file is missing or reading failed part way.
        /// </summary>
        public void Read(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            string line = string.Empty;
            bool isRead = false;
            // isPending means the inner loop has already read the next section header into line.
            // The outer loop then reuses that line instead of reading past it. Without this, a
            // wanted section directly after another wanted section would be skipped.
            bool isPending = false;

            try
            {
                this.devices = DeviceProps;
                if (File.Exists(this.cfgFile))
                {
                    using (TextReader txtReader = new StreamReader(this.cfgFile))
                    {
                        // When isPending is true, the condition short-circuits and ReadLine is not
                        // called.
                        while (isPending || (line = txtReader.ReadLine()) != null)
                        {
                            isPending = false;
                            isRead = false;
                            //Reading the sections used by other utillties to verify only the device prop. sections have to be read.
                            foreach (string section in this.readableDeviceProps)
                            {
                                // This is a prefix match, so a header followed by more text on the
                                // same line still counts. The first matching name ends the search.
                                if (line.StartsWith(string.Format("[{0}]", section)))
                                {
                                    isRead = true;
                                    break;
                                }
                            }
                            //Read only the section data that is needed by TCE other sections are ignored.
                            if (isRead)
                            {
                                while ((line = txtReader.ReadLine()) != null)
                                {
                                    // Any line starting with [ ends the current section, wanted or
                                    // not; the outer loop then checks that line as a header.
                                    if (line.StartsWith("["))
                                    {
                                        isPending = true;
                                        break;
                                    }
                                    // Skip Blank lines and comments
                                    else if (!string.IsNullOrEmpty(line) && !line.StartsWith(";"))
                                    {
                                        // Lines that reach here are non-empty and do not start
                                        // with ;. AddDevice silently drops any that split into too
                                        // few fields.
                                        this.AddDevice(line);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                //update all the deviceProps info the "Sections" of each device.
                this.CreateSections(DeviceProps);
            }
        }

        /// <summary>
        /// Reloads from disk on each call when the file exists. Otherwise it returns the previous
        /// contents: an empty dictionary before any load, or null after a load that found no DEVICE
        /// TYPE section.
        /// </summary>
        public Dictionary<string, DeviceDisplayProperty> ReadDeviceDisplayData()
        {
            if (File.Exists(cfgFile))
                FetchSifData(cfgFile);            

            return deviceDisplay;
        }

        public void FetchSifData(string file)
        {
            try
            { 
            // Profiles are keyed by the bare file name, so two paths with the same file name share
            // one entry. Each call points that entry's Name at the full path given here.
            if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, Path.GetFileName(file)))
            {
                Configuration.Default.Profiles[Path.GetFileName(file)].Name = file;

                if (File.Exists(Configuration.Default.Profiles[Path.GetFileName(file)].Name))
                {
                    //clear the earlier profile.
                    Configuration.Default.Profiles[Path.GetFileName(file)].Sections.Clear();

                    Configuration.Default.Profiles[Path.GetFileName(file)].Read();

                    IProfile m_proFile = new IniFile();
                    m_proFile = Configuration.Default.Profiles[Path.GetFileName(file)];                    

                    if (m_proFile.GetSection("DEVICE TYPE") != null)
                    {
                        List<string> m_listDeviceFormat = new List<string>();
                        if (deviceDisplay == null)
                            deviceDisplay = new Dictionary<string, DeviceDisplayProperty>();
                        deviceDisplay.Clear();
                        // Items gives the number of formats, and keys 1 up to Items in DEVICE TYPE
                        // name them in order; Items=2 reads keys 1 and 2. A non-numeric Items
                        // throws, and the catch leaves the just-cleared dictionary empty.
                        int m_iDeviceCount = Convert.ToInt32(m_proFile.GetSection("DEVICE TYPE").KeyValueItem["Items"]);

                        for (int iDevice = 1; iDevice <= m_iDeviceCount; iDevice++)
                        {                            
                            String strKey = iDevice.ToString();
                            m_listDeviceFormat.Add(m_proFile.GetSection("DEVICE TYPE").KeyValueItem[strKey]);
                        }

                        for (int iDeviceCount = 0; iDeviceCount < m_iDeviceCount; iDeviceCount++)
                        {
                            DeviceDisplayProperty displayFormatDataCDC = new DeviceDisplayProperty();

                            displayFormatDataCDC.m_sDeviceFormat = m_listDeviceFormat[iDeviceCount];

                            // The format's DEVICE DISPLAY value is split at each [ with empty
                            // pieces dropped. A value that starts with [ therefore has its first
                            // bracketed piece at index 0.
                            string[] sepString = m_proFile.GetSection("DEVICE DISPLAY").KeyValueItem[displayFormatDataCDC.m_sDeviceFormat].Split(
                                "[".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                            // Four or more pieces set the second-separator flag. Three pieces give
                            // 3 - 1 = 2, which is not above 2, so the flag stays unset.
                            if (sepString.Length - 1 > 2)
                                displayFormatDataCDC.m_bSecondSeparatorValid = true;

                            //for all gradulal element.
                            string strItem;
                            for (int istr = 0; istr < sepString.Length; istr++)
                            {
                                strItem = sepString[istr];
                                // Each piece is split on commas. When there are at least two
                                // parts, the first part is a component code; fewer parts, or a
                                // code outside 1 to 4, set no component fields.
                                string[] detailString = strItem.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                int iStr = detailString.Length;
                                int bitDevice = 0;

                                if (iStr > 1)
                                {
                                    // A non-numeric code throws, and the catch ends the load,
                                    // keeping the formats added so far.
                                    bitDevice = Convert.ToInt32(detailString[0]);

                                    switch (bitDevice)
                                    {
                                        case FILE_NUMBER_INDEX:
                                            displayFormatDataCDC.m_bIsFileNumberPresent = true;
                                            break;

                                        case ELEMENT_NUMBER_INDEX:
                                            displayFormatDataCDC.m_bIsElementNumberPresent = true;
                                            break;

                                        case SUBELEMENT_NUMBER_INDEX:
                                            displayFormatDataCDC.m_bIsSubElementPresent = true;
                                            break;

                                        case BIT_DEVICE_INDEX:
                                            displayFormatDataCDC.m_bIs32BitDevicePresent = true;
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                // Separators come from a piece's position, not its code. Pieces 1,
                                // 2 and 3 give separators 1, 2 and 3, each taken as the piece's
                                // last character; piece 0 gives none.
                                switch(istr)
                                {
                                    case FILE_NUMBER_INDEX:
                                        displayFormatDataCDC.m_chSeperator1 = strItem.Substring(strItem.Length - 1);
                                        break;

                                    case ELEMENT_NUMBER_INDEX:
                                        displayFormatDataCDC.m_chSeperator2 = strItem.Substring(strItem.Length - 1);
                                        break;

                                    case SUBELEMENT_NUMBER_INDEX:
                                        displayFormatDataCDC.m_chSeperator3 = strItem.Substring(strItem.Length - 1);
                                        break;
                                }

                                string strRadix = string.Empty;
                                string strMinRadix = string.Empty;
                                string strMaxRadix = string.Empty;
                                // Trace for the piece 1,999,F,0,3E7,16]: — part 1, 999, gives 3
                                // digits. Part 2, F, is the caption. Parts 3 and 4 are kept as the
                                // minimum and maximum text. Part 5, 16]:, supplies radix 16, so
                                // the range becomes 0 to 999.
                                for (int istrRead = 0; istrRead < iStr; istrRead++)
                                {
                                    string FileDataString = detailString[istrRead];

                                    switch (bitDevice)
                                    {
                                        case FILE_NUMBER_INDEX:
                                            switch (istrRead)
                                            {
                                                case 1:
                                                    displayFormatDataCDC.m_iFileNoDigit = FileDataString.Length;

                                                    string strDigit = FileDataString[0].ToString();
                                                    // Only the first character is parsed, so 999 gives 9
                                                    // total digits, and a non-digit there throws.
                                                    displayFormatDataCDC.m_iTotalDigits = Convert.ToInt32(strDigit);
                                                    break;

                                                case 2:
                                                    displayFormatDataCDC.m_sFileCaption = FileDataString;
                                                    break;

                                                case 3:
                                                    // Despite the variable names, strRadix carries the
                                                    // minimum text and strMinRadix the maximum.
                                                    // SetMinMaxByGradual receives them in that order.
                                                    strRadix = FileDataString;
                                                    break;

                                                case 4:
                                                    strMinRadix = FileDataString;
                                                    break;

                                                case 5:
                                                    SetMinMaxByGradual(FileDataString, strRadix, strMinRadix, ref displayFormatDataCDC.m_uiFileNoMin, ref displayFormatDataCDC.m_uiFileNoMax);
                                                    break;

                                                default:
                                                    break;
                                            }
                                            break;

                                        case ELEMENT_NUMBER_INDEX:
                                            switch (istrRead)
                                            {
                                                case 1:
                                                    displayFormatDataCDC.m_iElementNoDigit = FileDataString.Length;
                                                    break;

                                                case 2:
                                                    displayFormatDataCDC.m_sElementCaption = FileDataString;
                                                    break;

                                                case 3:
                                                    strRadix = FileDataString;
                                                    break;

                                                case 4:
                                                    strMinRadix = FileDataString;
                                                    break;

                                                case 5:
                                                    SetMinMaxByGradual(FileDataString, strRadix, strMinRadix, ref displayFormatDataCDC.m_uiElementNoMin, ref displayFormatDataCDC.m_uiElementNoMax);
                                                    break;

                                                default:
                                                    break;
                                            }
                                            break;

                                        case SUBELEMENT_NUMBER_INDEX:
                                            switch (istrRead)
                                            {
                                                case 1:
                                                    displayFormatDataCDC.m_iSubElementNoDigit = FileDataString.Length;
                                                    break;

                                                case 2:
                                                    displayFormatDataCDC.m_sSubElementCaption = FileDataString;
                                                    break;

                                                case 3:
                                                    strRadix = FileDataString;
                                                    break;

                                                case 4:
                                                    strMinRadix = FileDataString;
                                                    break;

                                                case 5:
                                                    SetMinMaxByGradual(FileDataString, strRadix, strMinRadix, ref displayFormatDataCDC.m_uiSubElementNoMin, ref displayFormatDataCDC.m_uiSubElementNoMax);
                                                    break;

                                                default:
                                                    break;
                                            }
                                            break;

                                        case BIT_DEVICE_INDEX:
                                            switch (istrRead)
                                            {
                                                case 1:
                                                    displayFormatDataCDC.m_i32BitDeviceDigit = FileDataString.Length;
                                                    break;

                                                case 2:
                                                    displayFormatDataCDC.m_s32BitDeviceCaption = FileDataString;
                                                    break;

                                                case 3:
                                                    strRadix = FileDataString;
                                                    break;

                                                case 4:
                                                    strMinRadix = FileDataString;
                                                    break;

                                                case 5:
                                                    SetMinMaxByGradual(FileDataString, strRadix, strMinRadix, ref displayFormatDataCDC.m_ui32BitDeviceMin, ref displayFormatDataCDC.m_ui32BitDeviceMax);
                                                    break;

                                                default:
                                                    break;
                                            }
                                            break;

                                        default:
                                            break;
                                    }

                                }
                            }

                            // The pattern is built only after all pieces are read, because it
                            // depends on the final set of present components and separators.
                            SetRegex(displayFormatDataCDC);
                            // A format name listed twice in DEVICE TYPE makes Add throw, and the
                            // catch stops the load, keeping the formats added so far.
                            deviceDisplay.Add(displayFormatDataCDC.m_sDeviceFormat, displayFormatDataCDC);
                        }
                    }
                    else
                    {
                        deviceDisplay = null;
                    }
                }
            }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Set Min and Max value by radix.
        /// </summary>
        void SetMinMaxByGradual(string str, string min, string max, ref uint minValue, ref uint maxValue)
        {
            // The radix is the text before the first ]; 16]: gives 16. Only 16 reads min and max
            // as hexadecimal, and any other radix reads them as decimal, so 10] with 0 and 3E7
            // throws.
            int iRadix = Convert.ToInt32(str.Split(']')[0]);
            if (iRadix == 16)
            {
                minValue = Convert.ToUInt32(min, 16);
                maxValue = Convert.ToUInt32(max, 16);
            }
            else
            {
                minValue = Convert.ToUInt32(min);
                maxValue = Convert.ToUInt32(max);
            }
        }
        /// <summary>
        /// Builds a case-insensitive pattern with one hex-digit run per present component, joined
        /// by the stored separators, then requires - or . and decimal digits at the end. With file
        /// and element present and separator 1 set to :, the pattern is
        /// ^[A-F0-9]+:[A-F0-9]+[-\.]\d+$. Only the file component adds ^, so without it a match may
        /// start anywhere in the text.
        /// </summary>
        private void SetRegex(DeviceDisplayProperty displayFormatDataCDC)
        {
            string tempString = string.Empty;

            if (displayFormatDataCDC.m_bIsFileNumberPresent)
            {
                tempString = "^[A-F0-9]+";

                // The 32-bit part follows the last present component, so its separator depends on
                // what comes before it. It uses separator 1 after the file alone and separator 2
                // after the element. After the sub-element it uses separator 3, or separator 2
                // when there is no element.
                if (!displayFormatDataCDC.m_bIsElementNumberPresent && !displayFormatDataCDC.m_bIsSubElementPresent && displayFormatDataCDC.m_bIs32BitDevicePresent)
                {
                    tempString += GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator1) + "[A-F0-9]+";
                }
            }

            if (displayFormatDataCDC.m_bIsElementNumberPresent)
            {
                tempString += GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator1) + "[A-F0-9]+";

                if (!displayFormatDataCDC.m_bIsSubElementPresent && displayFormatDataCDC.m_bIs32BitDevicePresent)
                {
                    tempString += GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator2) + "[A-F0-9]+";
                }
            }

            if (displayFormatDataCDC.m_bIsSubElementPresent)
            {
                // Without an element part, the sub-element takes separator 1, because it is then
                // the second component.
                tempString += ((displayFormatDataCDC.m_bIsElementNumberPresent) ? //this is for subelement perameter only.
                            GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator2) : GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator1)) + "[A-F0-9]+";

                if (displayFormatDataCDC.m_bIs32BitDevicePresent)
                {
                    tempString += ((displayFormatDataCDC.m_bIsElementNumberPresent) ? //this is for attay of modifier (.   ) in X***.*** 
                            GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator3) : GetRegexElementSeperator(displayFormatDataCDC.m_chSeperator2)) + "[A-F0-9]+";
                }
            }

            // "[A-F0-9]+[-\\.]\\d+$"
            displayFormatDataCDC.AllenBradleyFormatRegex = new Regex(tempString + "[-\\.]\\d+$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Only . is escaped. Any other separator goes into the pattern as written, so a character
        /// with regex meaning acts as that instead of as a literal.
        /// </summary>
        private string GetRegexElementSeperator(string elementSeperator)
        {
            string returnValue = elementSeperator;

            if (elementSeperator == ".")
            {
                returnValue = "\\.";
            }

            return returnValue;
        }

        /// <summary>
        /// Fields are split on both , and = with empty entries dropped, so blank fields shift all
        /// later indexes. Lines of 17 or 18 fields use the short layout, and lines of 19 or more
        /// use the long one. In the long layout, every field from Digit onward sits two indexes
        /// higher.
        /// </summary>
        private void AddDevice(string lineDevice)
        {
            try
            {
                string[] fieldArray;

                string tempString = string.Empty;

                fieldArray = lineDevice.Split(",=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Lines with 16 or fewer fields are dropped without logging.
                if (fieldArray.Length <= 16)
                {
                    return;
                }

                IDeviceProperty device;
                device = new DeviceProperty();
                // Starts from the auto-hide setting; CreateSections may later turn it on but never
                // turns it off.
                device.IsActiveRangeCombo = ConfigManager.Instance.TceDispSettting.INTERVALCOMBOAUTOHIDE;
                device.Name = this.GetDeviceString(fieldArray[1]);
                device.Symbol = this.GetDeviceString(fieldArray[2]);
                device.ID = this.GetString(fieldArray[3]);

                device.IsBit = this.GetString(fieldArray[4]).Contains("Word");

                // Word is checked before BIT, and BWord and DWord also contain Word, so all three
                // give a WordBit of Word.
                if (this.GetString(fieldArray[4]).Contains("Word"))
                {
                    device.WordBit = "Word";
                }
                else if (this.GetString(fieldArray[4]).Contains(Common.Defines.CONST.BIT))
                {
                    device.WordBit = Common.Defines.CONST.BIT;
                }

                if (this.GetString(fieldArray[4]).Contains("BWord"))
                {
                    device.BOrDWord = "BWord";
                }
                else if (this.GetString(fieldArray[4]).Contains("DWord"))
                {
                    device.BOrDWord = "DWord";
                }

                // Read-only only when the field is exactly R after trimming; r or RW give false.
                device.IsReadOnly = string.Equals(this.GetString(fieldArray[5]), "R");

                // The gradual field sets the base for every min and max below, through GetGradual.
                // GetString has already removed a trailing h, so FFh is read as FF in that base.
                string gradual = this.GetString(fieldArray[fieldArray.Length >= 19 ? 17 : 15]);
                device.Gradual = this.GetString(gradual);
                // Digit is always parsed as decimal, whatever the gradual field says.
                device.Digit = Convert.ToUInt32(this.GetString(fieldArray[fieldArray.Length >= 19 ? 8 : 6]), 10);
                int gradualValue = device.GetGradual();

                tempString = fieldArray[fieldArray.Length >= 19 ? 9 : 7].Trim();
                device.Min1 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                tempString = fieldArray[fieldArray.Length >= 19 ? 10 : 8].Trim();
                device.Max1 = Convert.ToUInt32(this.GetString(tempString), gradualValue);

                // Each pair is added as a range unless CheckRangeDataExist rejects it. Pairs
                // 0-999, 0-0, 1000-1999 and 0-999 leave two ranges: 0-999 and 1000-1999.
                if (!this.CheckRangeDataExist(device.Min1, device.Max1, device))
                {
                    device.DeviceRanges.Add(new DeviceRange(device.Min1, device.Max1));
                }

                tempString = fieldArray[fieldArray.Length >= 19 ? 11 : 9].Trim();
                device.Min2 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                tempString = fieldArray[fieldArray.Length >= 19 ? 12 : 10].Trim();
                device.Max2 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                if (!this.CheckRangeDataExist(device.Min2, device.Max2, device))
                {
                    device.DeviceRanges.Add(new DeviceRange(device.Min2, device.Max2));
                }

                tempString = fieldArray[fieldArray.Length >= 19 ? 13 : 11].Trim();
                device.Min3 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                tempString = fieldArray[fieldArray.Length >= 19 ? 14 : 12].Trim();
                device.Max3 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                if (!this.CheckRangeDataExist(device.Min3, device.Max3, device))
                {
                    device.DeviceRanges.Add(new DeviceRange(device.Min3, device.Max3));
                }

                tempString = fieldArray[fieldArray.Length >= 19 ? 15 : 13].Trim();
                device.Min4 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                tempString = fieldArray[fieldArray.Length >= 19 ? 16 : 14].Trim();
                device.Max4 = Convert.ToUInt32(this.GetString(tempString), gradualValue);
                if (!this.CheckRangeDataExist(device.Min4, device.Max4, device))
                {
                    device.DeviceRanges.Add(new DeviceRange(device.Min4, device.Max4));
                }

                // DisplayText is also the dictionary key; symbol X and name Input give X (Input).
                device.DisplayText = String.Format("{0} ({1})", device.Symbol, device.Name);

                device.Count = this.GetCount(fieldArray[fieldArray.Length >= 19 ? 18 : 16]);


                // A field after Count, at index 17 or 19, is taken as the format type; without
                // one, DeviceFormatType is not set here.
                if (fieldArray.Length > (fieldArray.Length >= 19 ? 19 : 17))            //Enhanced SIF information
                {
                    device.DeviceFormatType = this.GetString(fieldArray[fieldArray.Length >= 19 ? 19 : 17]);
                }

                device.Seprator = " ";

                // Two lines with the same symbol and name make Add throw; the catch logs it and
                // the later line is dropped.
                this.devices.Add(device.DisplayText, device);
            }
            catch (Exception e)
            {
                // Any parse failure lands here before the device is added, so a bad line is
                // skipped without stopping Read.
                Debugger.Log(1, string.Empty, e.Message);
            }
        }

        /// <summary>
        /// Reads the hex digits before a trailing h in base 16, otherwise the first run of decimal
        /// digits in base 8 when it ends in o, and base 10 otherwise, in either case. Example: 100h gives 256, 20o gives
        /// 16, and 64 gives 64. A field without digits throws.
        /// </summary>
        private UInt32 GetCount(string fieldArrayStr)
        {
            UInt32 iCount = 0;

            Match match = fieldArrayStr.ToLowerInvariant().EndsWith("h")
                ? Regex.Match(fieldArrayStr, "([0-9A-Fa-f]+)[hH]$")
                : Regex.Match(fieldArrayStr, "(\\d+)");
            if (fieldArrayStr.ToLowerInvariant().EndsWith("h"))
            {
                iCount = Convert.ToUInt32(match.Groups[1].Value, 16);
            }
            else if (fieldArrayStr.ToLowerInvariant().EndsWith("o"))
            {
                // Digits 8 or 9 make this throw; 19o is one such case.
                iCount = Convert.ToUInt32(match.Groups[1].Value, 8);
            }
            else
            {
                // With neither suffix, only the first digit run counts, so 12-34 gives 12.
                iCount = Convert.ToUInt32(match.Groups[1].Value);
            }

            return iCount;
        }

        /// <summary>
        /// Returns true to skip a pair: either 0-0 once at least one range exists, or an exact
        /// repeat of an existing range. A 0-0 first pair is still added.
        /// </summary>
        private bool CheckRangeDataExist(UInt32 min, UInt32 max, IDeviceProperty device)
        {
            if (device.DeviceRanges.Count > 0 && min == 0 && max == 0)
            {
                return true;
            }

            foreach (DeviceRange range in device.DeviceRanges)
            {
                if (min == range.Min && max == range.Max)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tabs are removed and the text trimmed before the empty check, so a field of only spaces
        /// or tabs becomes 0.
        /// </summary>
        private string GetString(string commaString)
        {
            commaString = commaString.Replace("\t", string.Empty).Trim();
            if (commaString.Contains(","))
            {
                commaString = commaString.Replace(',', ' ').Trim();
            }

            if (string.IsNullOrEmpty(commaString))
            {
                commaString = "0";
            }

            //store commaString value.
            string commaString1 = commaString;

            try
            {
                //for special character (ex. 13434h)
                char[] splitChar = { 'h', 'H' };

                int hIndex = commaString.IndexOfAny(splitChar);
                // The h is stripped only when the first h or H is the last character. 13434h
                // becomes 13434, while 1h2h is left as it is.
                if (hIndex != -1 && hIndex == commaString.Length - 1)
                {
                    commaString = commaString.Split(splitChar)[0];
                }
            }
            catch
            {
                commaString = commaString1;
            }

            return commaString.Trim();
        }

        /// <summary>
        /// Unlike GetString, this keeps tabs and a trailing h. Its empty check also runs before
        /// trimming, so a field of only spaces comes back empty rather than 0.
        /// </summary>
        private string GetDeviceString(string commaString)
        {
            if (commaString.Contains(","))
            {
                commaString = commaString.Replace(',', ' ').Trim();
            }

            if (string.IsNullOrEmpty(commaString))
            {
                commaString = "0";
            }

            return commaString.Trim();
        }

        /// <summary>
        /// Section indexes come from Sections.Count at each add, so numbering runs on across all
        /// ranges of a device and continues after any sections it already had.
        /// </summary>
        private void CreateSections(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            foreach (KeyValuePair<string, IDeviceProperty> keyDevice in DeviceProps)
            {
                IDeviceProperty device = keyDevice.Value;

                if (keyDevice.Value.DeviceRanges.Count > 0)
                {
                    // Turns the range selector on when the span from the first range's Min to the
                    // last range's Max exceeds INTERVAL. Ranges 0-999 and 1000-1999 with INTERVAL
                    // 1500 span 1999, so it is turned on.
                    if (keyDevice.Value.DeviceRanges[keyDevice.Value.DeviceRanges.Count - 1].Max - keyDevice.Value.DeviceRanges[0].Min > ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        keyDevice.Value.IsActiveRangeCombo = true;
                    }
                }
                else if (keyDevice.Value.DeviceRanges[0].Max - keyDevice.Value.DeviceRanges[0].Min > ConfigManager.Instance.TceDispSettting.INTERVAL)
                {
                    keyDevice.Value.IsActiveRangeCombo = true;
                }

                foreach (DeviceRange range in device.DeviceRanges)
                {
                    // A range no wider than INTERVAL becomes a single section, unchanged.
                    if (range.Max - range.Min <= ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        device.Sections.Add(new TCE.ICore.Data.Section(device.Sections.Count, Convert.ToUInt64(range.Min), Convert.ToUInt64(range.Max)));
                    }
                    else
                    {
                        // Wider ranges are cut into INTERVAL-wide pieces that share boundary
                        // values, the last piece ending at Max. With INTERVAL 100, 0-250 gives
                        // 0-100, 100-200 and 200-250, while 0-200 gives 0-100 and 100-200.
                        UInt64 left = range.Min;
                        UInt64 right = left + ConfigManager.Instance.TceDispSettting.INTERVAL;
                        UInt64 tmpRight = 0;
                        tmpRight = left;
                        while (right < range.Max)
                        {
                            // When the next full step would pass Max, the piece is cut short at
                            // Max, which also ends the loop.
                            if ((left + ConfigManager.Instance.TceDispSettting.INTERVAL) > range.Max)
                            {
                                right = range.Max;
                            }
                            else
                            {
                                right = tmpRight + ConfigManager.Instance.TceDispSettting.INTERVAL;
                            }
                            device.Sections.Add(new TCE.ICore.Data.Section(device.Sections.Count, Convert.ToUInt64(left), Convert.ToUInt64(right)));
                            tmpRight = right;
                            left = right;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must be set before Read or ReadDeviceDisplayData; the constructor leaves it empty.
        /// </summary>
        public string ConfigFile
        {
            get
            { return cfgFile; }
            set
            { cfgFile = value; }
        }

        /// <summary>
        /// There is no setter, so callers fill the returned list itself.
        /// </summary>
        public List<string> ReadableDeviceProps
        {
            get
            {
                return readableDeviceProps;
            }
        }
    }
}
