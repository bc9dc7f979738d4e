using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindOINV3.ConfigurationManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Global;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using QRCoder;
using System.Drawing;
using WindOINV3.Common.MultiOIType;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.HelperClasses;

namespace WindOINV3.CDC
{
    public static partial class Helper
    {
        #region public  delegate

        public delegate string GetCurrentOIModel();
        public delegate eOIType GetCurrentOIType();
        public delegate string GetTemporaryFolderPath();
        public delegate string GetSelectedUser();

        public delegate bool GetProcessCommandkey();
        public delegate string[] GetEncodedTextForWindows(string[] lines, System.Text.Encoding textEncoding);
        public delegate System.Drawing.Size GetWindowsFontTextMaxSize(string[] lineArray, LOGFONT textFont, int characterPitch, int spaceBetweenLines, float scaleZoom);
        public delegate System.Drawing.Size GetOutlineFontTextMaxSize(string text, int size, int fontIndex, bool isVerticalWriting, bool is7Seg, int lineSpacing);
        public delegate System.Drawing.Size GetBitmapFontTextMaxSize(DrawBitmapFontStruct bitmapFontParam);
        public delegate System.Drawing.Bitmap GetResizedBitmapFromNMFForDrawingOnScreen(string filePathNMF, int NewWidth, int NewHeight);
        public delegate int[] GetLastSelectedRepresentationId(string ComponentType, out eEntityType entityType);
        public delegate bool CreateZNX(string znxPath);
        public delegate bool CreateZNV(string znvPath, bool isSaveRuntime);
        public delegate int Round(float number);
        public delegate uint GetFontInfo();
        public delegate TriggerConditionSettingCDC RefereshTriggerCondition(TriggerConditionCDC triggerConditionCDC);
        public delegate bool ValidateAndRemoveDeviceAddress(ref string cdcDeviceAddress, string deviceTypeFilter, ValidateDeviceInformation validateInfo, bool isInternalDeviceOnly = false);
        /// <summary>
        /// Compare expansion module data
        /// </summary>
        /// <param name="expansionModuleData"></param>
        /// <returns></returns>
        public delegate ExpansionModuleCompareResult CompareExpansionModuleData(ExpansionModuleCDC expansionModuleData, ref string queryMessage);

        #endregion

        public static Dictionary<string, Size> PicDefaultSizeDic = new Dictionary<string, Size>();

        public static List<byte> GetByteListFromVersionAABBCCDD(string version)
        {
            List<byte> result = new List<byte> { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            // A null or empty string, fewer than four parts, or any negative part leaves the
            // result as eight zero bytes. Parts after the fourth are ignored.
            if (!string.IsNullOrEmpty(version))
            {
                int[] versionArray = ConvertVersionToIntArray(version.Split('.'));

                if (versionArray.Length > 3)
                {
                    if (!versionArray.Any(ver => ver < 0))
                    {
                        // The zero placeholder is cleared only here, so the list always holds
                        // exactly eight bytes. Every path returns that length.
                        result.Clear();
                        for (int index = 0; index < 4; index++)
                        {
                            // The ushort cast keeps only the low 16 bits. For example, 65536 is
                            // stored as 00 00 and 65537 as 01 00.
                            result.AddRange(BitConverter.GetBytes((ushort)versionArray[index]));
                        }
                    }
                }
            }

            return result;
        }

        #region StartLogo

        /// <summary>
        /// Get the file name of start logo
        /// </summary>
        /// <returns>start logo file name</returns>
        public static string GetStartLogoBmpFileName(string iniPath)
        {
            return StartLogoIniFileUtility.ReadStringValueFromStartLogoIni(iniPath, "#LOGO_FILE_NAME");
        }

        /// <summary>
        /// Get the stattlogo folder path
        /// </summary>
        /// <param name="folderPath">The folder Path.</param>
        /// <returns></returns>
        public static string GetStartLogoFolderPath(string folderPath)
        {
            return folderPath + Path.DirectorySeparatorChar + "Logo" + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Set the start logo picture data
        /// </summary>
        /// <param name="iniPath">ini path</param>
        /// <param name="posX">logo image position X</param>
        /// <param name="posY">logo image position Y</param>
        /// <param name="picName">picture name</param>
        public static void SetStartLogoPictureData(string iniPath, int posX, int posY, string picName)
        {
            List<KeyValuePair<string, string>> keyValues = new List<KeyValuePair<string, string>>();

            keyValues.Add(new KeyValuePair<string, string>("IMG_LEFT", posX.ToString()));
            keyValues.Add(new KeyValuePair<string, string>("IMG_TOP", posY.ToString()));

            if (!string.IsNullOrEmpty(picName))
            {
                keyValues.Add(new KeyValuePair<string, string>("#LOGO_FILE_NAME", picName));
            }

            if (File.Exists(iniPath))
            {
                File.Delete(iniPath);
            }

            StartLogoIniFileUtility.SaveAllValueForLogoIni(iniPath, keyValues);
        }

        #endregion

        /// <summary>
        /// Get the communication port name
        /// </summary>
        /// <param name="isNeedReadIni">The bool value of is need read ini flag.</param>
        /// <param name="portFromINI">The string value of port from ini file</param>
        /// <returns>the string value of communication port name.</returns>
        public static string GetCommunicationPortName(bool isNeedReadIni, string portFromINI)
        {
            if (isNeedReadIni == false)
            {
                return "Ethernet";
            }

            return portFromINI;
        }

        /// <summary>
        /// Get the communication port type
        /// </summary>
        /// <param name="portName">The string port name.</param>
        /// <returns>the value of communication port type.</returns>
        public static byte GetCommunicationPortType(string portName)
        {
            byte result = (byte)COMPORT_TYPES.E_COMPORT_NONE;

            if (portName == "Ethernet")
            {
                result = (byte)COMPORT_TYPES.E_COMPORT_ETHERNET;
            }
            else if (portName == "EthernetViaWebServerUnit")
            {
                result = (byte)COMPORT_TYPES.E_COMPORT_ETHERNET_VIA_WEB_SERVER_UNIT;
            }
            else if (portName == "USB")
            {
                result = (byte)COMPORT_TYPES.E_COMPORT_USB;
            }
            else
            {
                result = (byte)COMPORT_TYPES.E_COMPORT_RS232C;
            }

            return result;
        }

        /// <summary>
        /// Check whether a file name follows the linux file naming rule:
        /// only ASCII characters and none of the forbidden characters
        /// ("#$&amp;'()*:;&lt;&gt;?\`|~ and / unless the slash is enabled)
        /// </summary>
        private static bool IsValidLinuxFileName(string fileName, bool isSlashEnabled)
        {
            bool isValidLinuxFileName = false;
            // Each range is a run of ASCII characters. "-$ covers " # $, &-* covers & ' ( ) *, :-<
            // covers : ; <, and >-? covers > ?. The two patterns differ only in whether / is
            // listed.
            string patternExceptionChar = isSlashEnabled ? @"[""-$]|[&-*]|[:-<]|[>-?]|[\x5C]|[`]|[|]|[~]" : @"[""-$]|[&-*]|[/]|[:-<]|[>-?]|[\x5C]|[`]|[|]|[~]";

            // Non-ASCII names fail before the regex runs, so the regex only ever sees ASCII text.
            if (fileName.IsAsciiCharacters())
            {
                Regex regex = new Regex(patternExceptionChar, RegexOptions.CultureInvariant);
                if (regex.IsMatch(fileName) == false)
                {
                    isValidLinuxFileName = true;
                }
            }
            return isValidLinuxFileName;
        }
        /// <summary>
        /// Check whether two consecutive periods throughout file name
        /// </summary>
        public static bool IsTwoConsecutivePeriods(string fileName)
        {
            bool IsConsecutivePeriods = false;
            // Matches any run of two or more periods anywhere in the name, so "a..b" and "..." are
            // both caught.
            Regex regex = new Regex("([.]){2}", RegexOptions.CultureInvariant);
            if (regex.IsMatch(fileName))
            {
                IsConsecutivePeriods = true;
            }
            return IsConsecutivePeriods;
        }

        /// <summary>
        /// Check whether a file name is invalid for linux file naming rule
        /// </summary>       
        public static bool IsInvalidLinuxFileName(string fileName, bool isEnableSlash)
        {
            bool isInvalidLinuxFileName = false;
            // A name is invalid if it breaks the character rule or contains consecutive periods.
            // Either one alone is enough.
            if (!IsValidLinuxFileName(fileName, isEnableSlash) || IsTwoConsecutivePeriods(fileName))
            {
                isInvalidLinuxFileName = true;
            }
            return isInvalidLinuxFileName;
        }


        /// <summary>
        /// Filters the text of the editing text box to the ASCII characters checked against the given characters
        /// and keeps the caret position.
        /// </summary>
        public static void FormatLinuxFileName(TextBox editingTextBox, string invalidCharacters)
        {
            int caretOffset = 0;
            int cursorIndex = 0;
            string text = string.Empty;
            string badCharacters = invalidCharacters;
            // A character is kept only if it is ASCII and IsInvalidCharacter returns true for it
            // against the given set. Everything else is dropped.
            for (int index = 0; index < editingTextBox.TextLength; index++)
            {
                if (editingTextBox.Text[index].ToString().IsAsciiCharacters())
                {
                    if (editingTextBox.Text[index].IsInvalidCharacter(badCharacters))
                    {
                        text += editingTextBox.Text[index].ToString();
                    }
                }
            }

            // The text box is only rewritten when something was removed. This avoids resetting the
            // text and caret on every edit that is already acceptable.
            if (text != editingTextBox.Text)
            {
                // The caret moves back by the number of removed characters. For example, if the
                // text was 10 characters, 7 are kept and the caret was at 5, it ends at 2. A
                // negative result is clamped to 0.
                caretOffset = editingTextBox.Text.Length - text.Length;
                cursorIndex = editingTextBox.SelectionStart - caretOffset;
                editingTextBox.Text = text;
                editingTextBox.SelectionStart = cursorIndex < 0 ? 0 : cursorIndex;
            }
        }

        /// <summary>
        /// Not supporting multi-byte characters. when set to MaxByteLength, Windows CE and Vxworks are also applied to the maximum number of characters
        /// </summary>
        /// <param name="textbox"></param>
        /// <param name="length"></param>
        public static void SetFileTextBoxIMELength(WNVTextBoxControl textbox, int length)
        {
            // On Linux-series models the limit is counted in characters and the IME is disabled,
            // so only single-byte input is possible. Other models keep IME input and limit by byte
            // count instead.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                (textbox as Control).ImeMode = ImeMode.Disable;
                (textbox as TextBoxBase).MaxLength = length;
            }
            else
            {
                (textbox as Control).ImeMode = ImeMode.NoControl;
                // MaxByteLength counts bytes, so a multi-byte character uses more than one unit of
                // the length.
                textbox.MaxByteLength = (uint)length;
            }
        }

        /// <summary>
        /// This function is to check whether IP address is correct or not. Usage 'IP Address And Subnet mask for Local Connectivity', 'Remote Connectivity'
        /// </summary>
        #region IPAddressCheck

        /// <summary>
        /// Gets within the address.
        /// </summary>
        /// <param name="address">the value of input address.</param>
        /// <param name="subnetMask">the value of input subnetMask.</param>
        /// <returns>network IPAddress.</returns>
        private static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAdressBytes[i] & (subnetMaskBytes[i]));
            }
            return new IPAddress(broadcastAddress);
        }

        /// <summary>
        /// Gets the only network address as string.
        /// </summary>
        /// <param name="address">the value of input address.</param>
        /// <param name="subnetMask">the value of input subnetMask.</param>
        /// <returns>string of network IPAddress.</returns>
        private static string GetOnlyNetworkAddressAsString(IPAddress address, IPAddress subnetMask)
        {
            // The comparison string is the network address text with every '0' character removed,
            // not only the zero octets.
            return GetNetworkAddress(address, subnetMask).ToString().Replace("0", "");
        }

        /// <summary>
        /// Determines whether [is ip address valid] [the specified ip address1].
        /// </summary>
        /// <param name="ipAddress1">the value of input ipAddress1.</param>
        /// <param name="subnet1">the value of input subnet1.</param>
        /// <param name="ipAddress2">the value of input ipAddress2.</param>
        /// <param name="subnet2">the value of input subnet2.</param>
        /// <returns>
        ///   <c>true</c> if [is ip address valid] [the specified ip address1]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsIPAddressValid(long ipAddress1, long subnet1, long ipAddress2, long subnet2)
        {
            // The long values are passed to the IPAddress(long) constructor, which reads them in
            // network order taken from the low-order bytes.
            string iP1Local = GetOnlyNetworkAddressAsString(new IPAddress(ipAddress1), new IPAddress(subnet1));
            string iP2Remote = GetOnlyNetworkAddressAsString(new IPAddress(ipAddress2), new IPAddress(subnet2));

            // Returns true when the two network strings differ, meaning the local and remote
            // settings are on different networks.
            return !(iP1Local.Equals(iP2Remote));
        }
        #endregion

        /// <summary>
        /// Gets the unique temporary file path.
        /// </summary>
        /// <param name="path">the value of input path.</param>
        /// <param name="fileNameString">the format of the target file name.</param>
        /// <returns>the unique temporary file path.</returns>
        public static string GetUniqueTempFileFullPath(string path, string fileNameString)
        {
            string tempPath = string.Empty;
            // An empty or null format returns an empty path and the folder argument is not
            // touched.
            if (!string.IsNullOrEmpty(fileNameString))
            {
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path = path + Path.DirectorySeparatorChar;
                }

                // fileNameString is used as a format string, so it must contain {0} for the GUID
                // to appear. Without it, every call returns the same path.
                tempPath = path + string.Format(fileNameString, Guid.NewGuid().ToString());
            }
            return tempPath;
        }

        /// <summary>
        /// Gets the name of the available sort.
        /// </summary>
        /// <param name="nameHeader">The header of the name .</param>
        /// <param name="existNameArray">the array of list exist sort</param>
        /// <returns>the name of the available part.</returns>
        public static string GetAvailableSortName(string nameHeader, List<string> existNameArray)
        {
            int requestIndex = 1;
            List<int> existIndexList = new List<int>();

            foreach (string sortName in existNameArray)
            {
                // Only names that start with the header (case-sensitive) and are longer than it
                // are considered. The rest of the name must parse as an int.
                if (nameHeader.Length < sortName.Length && sortName.Substring(0, nameHeader.Length).Equals(nameHeader))
                {
                    string sortIndex = sortName.Substring(nameHeader.Length);
                    int index = 0;
                    if (int.TryParse(sortIndex, out index))
                    {
                        // Duplicate numbers are recorded once. Non-numeric suffixes such as
                        // "Sort1a" are ignored.
                        if (existIndexList.Contains(index) == false) { existIndexList.Add(index); }
                    }
                }
            }

            // Picks the smallest positive number not in use. For example, with "Sort1", "Sort2"
            // and "Sort4" existing, the result is "Sort3". Zero and negative suffixes never block
            // anything.
            for (; existIndexList.Contains(requestIndex); ) { requestIndex++; }

            return nameHeader + requestIndex;
        }

        public static string GetNameWithNumber(string nameHeader, List<string> existNameArray)
        {
            // Numbering starts at the count of existing names plus one and only counts upward.
            // Gaps below that start are never reused. For example, with 3 names the first try is
            // header + "4".
            int requestIndex = existNameArray.Count + 1;
            string requestName = nameHeader + requestIndex;

            // Matching is exact and case-sensitive on the whole name.
            while (existNameArray.Contains(requestName))
            {
                requestIndex++;
                requestName = nameHeader + requestIndex;
            }

            return requestName;
        }


        /// <summary>
        /// Recursively copies the contents of orgPath into destPath. destPath itself must already
        /// exist, because only subfolders are created here.
        /// </summary>
        public static void CopyFullPathToDest(string orgPath, string destPath)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(orgPath);

            FileSystemInfo[] fileinfo = dirInfo.GetFileSystemInfos();

            foreach (FileSystemInfo i in fileinfo)
            {
                if (i is DirectoryInfo)
                {
                    string path = destPath + Path.DirectorySeparatorChar + i.Name;

                    // Existing subfolders are reused and their extra contents are left in place.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(destPath + Path.DirectorySeparatorChar + i.Name);
                    }

                    CopyFullPathToDest(i.FullName, destPath + Path.DirectorySeparatorChar + i.Name);  //recurse to subfolders
                }
                else
                {
                    // Existing files with the same name are overwritten.
                    File.Copy(i.FullName, destPath + Path.DirectorySeparatorChar + i.Name, true);
                }
            }
        }

        /// <summary>
        /// Forces relative paths to resolve against the executable folder rather than whatever
        /// directory the process was started from.
        /// </summary>
        public static void SetCurrentDirectoryForExecuteEnviornment()
        {
            string rootPath = Application.StartupPath;

            if (Directory.GetCurrentDirectory() != rootPath)
            {
                Directory.SetCurrentDirectory(rootPath);
            }
        }

        /// <summary>
        /// Check whether a component is shape or picture or not.
        /// </summary>
        /// <param name="comp">The value of input component</param>
        /// <returns>True if a component is shape or picture, otherwise false</returns>
        public static bool IsShapeOrPicture(IComponent comp)
        {
            bool isObject = false;

            switch (comp.ComponentType)
            {
                case "LINE":
                case "FILL":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "RECTANGLE":
                case "CIRCLE":
                case "ARC":
                case "PIE":
                case "PICTURECOMPONENT":
                    isObject = true;
                    break;
            }

            return isObject;
        }


        #region compare current nv version and down nv version
        public static string GetCurrentNV4VersionString(string NV4Version)
        {
            // The version is split into at most three parts. It needs at least two parts,
            // otherwise indexing [1] throws.
            string[] aVersion = NV4Version.Split(new char[] { '.' }, 3);

            // Major and minor are zero-padded to two digits and the third part is always replaced
            // by "00". For example, "4.10.7" gives "041000".
            aVersion[0] = aVersion[0].PadLeft(2, '0');
            aVersion[1] = aVersion[1].PadLeft(2, '0');
            aVersion[2] = "00";

            return aVersion[0] + aVersion[1] + aVersion[2];
        }

        /// <summary>
        /// Compare CDC lib(current nv) version and down loaded nv version.
        /// * CDC library version is current NV4 version.
        /// * NV version is downloaded nv version.
        /// </summary>
        /// <param name="libVer"></param>
        /// <param name="nvVer"></param>
        /// <returns></returns>
        public static WNVManagerConstants.VersionCompareResult CompareVersionBetweenLibAndNV(int libVer, int nvVer)
        {
            WNVManagerConstants.VersionCompareResult result = WNVManagerConstants.VersionCompareResult.IsInvalid;

            // Returns IsLess when the library is older than the downloaded version and IsBigger
            // when it is newer. IsInvalid is never returned because every branch overwrites it.
            if (libVer < nvVer)
            {
                result = WNVManagerConstants.VersionCompareResult.IsLess;
            }
            else if (libVer > nvVer)
            {
                result = WNVManagerConstants.VersionCompareResult.IsBigger;
            }
            else
            {
                result = WNVManagerConstants.VersionCompareResult.IsSame;
            }

            return result;
        }
        #endregion
        /// <summary>
        /// Checks whether a character is a line break character or not.
        /// </summary>
        /// <param name="lineText">the value of input line text.</param>
        /// <param name="columnIndex">index of column.</param>
        /// <returns>
        ///   <c>true</c> if the character is not a line break character otherwise <c>false</c>.
        /// </returns>
        public static bool IsNotEmptyCharacter(string lineText, int columnIndex)
        {
            bool isNotRest = false;
            // Null or empty text counts as a line break. columnIndex must be within the string,
            // otherwise indexing throws.
            if (!string.IsNullOrEmpty(lineText) && lineText.Length > 0)
            {
                if (!'\n'.Equals(lineText[columnIndex]))
                {
                    if (!'\r'.Equals(lineText[columnIndex]))
                    {
                        isNotRest = true;
                    }
                }
            }
            return isNotRest;
        }

        /// <summary>
        /// Calculates the maximum number of lines.
        /// </summary>
        /// <param name="totalHeight">the value of the total height.</param>
        /// <param name="lineHeight">the height of line.</param>
        /// <param name="isOutlineFont">verify the outline font type.</param>
        /// <returns>the value of Max Number Of Lines.</returns>
        public static int CalculateMaxNumOfLines(int totalHeight, float lineHeight, bool isOutlineFont = false, int lineSpacing = 0)
        {
            float result = 0.0f;
            // For outline fonts the spacing is added to both the total height and the line height.
            // This way the last line does not need trailing spacing.
            float newTotalHeight = totalHeight + (isOutlineFont ? lineSpacing : 0); /* add margin for scaled outline font */
            // Each line also gets 3 extra pixels. For example, a total of 100 with a line height
            // of 17 (not outline) gives 100 / 20 = 5 lines. An outline font with spacing 2 gives
            // 102 / 22, which truncates to 4.
            float newLineHeight = lineHeight + (isOutlineFont ? lineSpacing : 0) + 3; /* add margin for scaled outline font */
            // A zero or negative effective line height yields 0 lines instead of dividing by it.
            if (newLineHeight <= 0)
            {
                result = 0.0f;
            }
            else
            {
                result = newTotalHeight / newLineHeight;
            }

            // The cast truncates toward zero, so partial lines are not counted.
            return (int)result;
        }

        /// <summary>
        /// Verify line spacing value
        /// </summary>
        /// <param name="isOutLineFontEnabled">Is outline font checked</param>
        /// <param name="fontSize">Selected font size</param>
        /// <param name="fontIndex">Selected halfwidth or fullwidth font index</param>
        /// <param name="lineSpacing">Input line spacing</param>
        /// <param name="isVertical">In is vertical</param>
        /// <param name="getOutlineHeight">Get outline height handler</param>
        /// <returns></returns>
        public static bool VerifyLineSpacingValue(bool isOutLineFontEnabled, int fontSize, int fontIndex, int lineSpacing, bool isVertical, Func<string, int, int, bool, bool, int, System.Drawing.Size> getOutlineHeight)
        {
            if (isOutLineFontEnabled)
            {
                //Use the default font index when no font index is set
                if (fontIndex == -1)
                {
                    PartDataCDC ctrlData = new PartDataCDC();
                    // A freshly constructed PartDataCDC supplies the default font index used when
                    // -1 is passed.
                    fontIndex = ctrlData.FontIndex;
                }
                // The height of a single 'A' at the chosen size is the reference. The spacing may
                // be negative but must not consume the whole glyph height.
                int monsterFontHeight = getOutlineHeight('A'.ToString(), fontSize, fontIndex, false, false, 0).Height;

                // Font index 8 is exempt from this check. For others, spacing must be greater than
                // minus the glyph height. For example, with a height of 12, -11 is accepted and
                // -12 is rejected, and the message shows "-11" as the limit.
                if ((fontIndex != 8) && (lineSpacing + monsterFontHeight <= 0))
                {
                    string title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                    // Vertical writing uses the character-spacing message because spacing then
                    // runs between characters instead of lines.
                    MessageBox.Show(string.Format(isVertical ? XMLResourceManager.Default.GetMLString("WNV_CHARACTER_SPACING_ERR_50") : XMLResourceManager.Default.GetMLString("WNV_LINE_SPACING_ERR_50"), "-" + (monsterFontHeight - 1).ToString()), title, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Verify the maximum number of lines value
        /// </summary>
        /// <param name="isOutLineFontEnabled">Is outline font checked</param>
        /// <param name="maxNumOfLinesValue">Inputted value</param>
        public static bool VerifyMaxNumOfLinesValue(bool isOutLineFontEnabled, int maxNumOfLinesValue)
        {
            // Only zero is rejected. The message text depends on whether an outline font is
            // active.
            if (maxNumOfLinesValue == 0)
            {
                string title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                string message;
                if (isOutLineFontEnabled)
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_OUTLINE_MAX_NUM_OF_LINES_ERR_50");
                }
                else
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_MAX_NUM_OF_LINES_ERR_50");
                }
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get default line chart cursor or related area color
        /// </summary>
        /// <returns>Default color of line chart cursor or related area</returns>
        public static System.Drawing.Color GetDefaultLineChartCursorRelatedColor()
        {
            // When no model is selected, the returned Color is the default empty struct, not
            // Magenta or grey.
            Color defaultColor = new Color();
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && !string.IsNullOrEmpty(CurrentOITypeHelper.Instance.CurrentOIType.CurrentModel))
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    defaultColor = Color.Magenta;
                }
                else
                {
                    defaultColor = ColorConstants.GREY_COLOR;
                }
            }
            return defaultColor;
        }

        /// <summary>
        /// Check whether is a line chart group key button
        /// </summary>
        /// <param name="keyCode">Key data</param>
        /// <returns>True if is line chart group key. Else return false</returns>
        public static bool IsLineChartGroupKeyButton(int keyCode)
        {
            // Accepts the eight key codes 65440 to 65447 inclusive.
            return ((keyCode >= 65440) && (keyCode <= 65447));
        }

        /// <summary>
        /// Check where the dictionary data is downloaded to unit
        /// </summary>
        /// <returns>True if the dictionary is downloaded. Else return false</returns>
        public static bool IsDictionaryDataUsed(uint fontInfo)
        {
            // Dictionary data counts as used only when all of bits 19 to 23 are set. One clear bit
            // among them returns false.
            return (GetBit(19, fontInfo) && GetBit(20, fontInfo) && GetBit(21, fontInfo) && GetBit(22, fontInfo) && GetBit(23, fontInfo));
        }

        /// <summary>
        /// Get the bit value
        /// </summary>
        /// <param name="position">The bit position</param>
        /// <param name="data">The data</param>
        /// <returns>Return the bit value at the posiiton</returns>
        public static bool GetBit(int position, uint data)
        {
            bool isExist = false;
            // Position counts from bit 0 as the least significant bit. A position of 32 or more is
            // masked by the shift operator to its low five bits.
            if (((data >> position) & 0x00000001) != 0)
            {
                isExist = true;
            }

            return isExist;
        }

        /// <summary>
        /// Encrypt or Decrypt Files
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="isEncrypt"></param>
        /// <param name="isUpload"></param>
        public static void EncryptDecryptFiles(string sourceFolder, bool isEncrypt = true, bool isUpload = false)
        {
            byte[] inputBytes;
            string filePath = null;

            DirectoryInfo directory = new DirectoryInfo(sourceFolder);
            // Walks every file in the folder and all subfolders. Only extensions listed in
            // encryptFileList are processed.
            FileInfo[] filesInSourceFolder = directory.GetFiles(
                "*.*", SearchOption.AllDirectories
            );

            // Decryption always proceeds. Encryption only happens when the current model uses
            // online encryption, so on other models encrypting is a no-op.
            if (!isEncrypt || (CurrentOITypeHelper.Instance != null &&
                CurrentOITypeHelper.Instance.CurrentOIType != null &&
                CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption()))
            {
                if (filesInSourceFolder.Length > 0)
                {
                    foreach (FileInfo file in filesInSourceFolder)
                    {
                        string extension = Path.GetExtension(file.FullName);

                        // The extension is lower-cased before lookup, so ".MQT" and ".mqt" match
                        // the same entry.
                        int index = encryptFileList.FindIndex(f => extension.ToLowerInvariant().Equals(f.Item1));
                        if (index >= 0)
                        {
                            filePath = file.FullName;

                            using (FileStream inputStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                inputBytes = new byte[inputStream.Length];
                                // The whole file is read in one Read call into a buffer sized to
                                // the file length.
                                inputStream.Read(inputBytes, 0, inputBytes.Length);
                            }

                            #region MQT handling

                            // When uploading, .mqt files are processed from offset 0 instead of
                            // the offset in the table. Every other case uses the table's start
                            // position.
                            int mqtPosition = isUpload && extension == ".mqt" ? 0 : encryptFileList[index].Item3;

                            #endregion

                            inputBytes = isEncrypt ? WNVEncryptionHelper.AESEncrypt(inputBytes, mqtPosition) : WNVEncryptionHelper.AESDecrypt(inputBytes, mqtPosition);

                            // The result is written back over the same file in place, opened
                            // without truncating.
                            using (FileStream outStream = new FileStream(filePath, FileMode.Open, FileAccess.Write))
                            {
                                outStream.Write(inputBytes, 0, inputBytes.Length);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get string DeviceNumberStorageMethod of Control Device
        /// </summary>
        /// <param name="eMethod"></param>
        /// <returns></returns>
        public static string GetStringForStorageForControlDeviceNumber(eStorageMethodOfNumericData eMethod)
        {
            // Any other storage method returns an empty string.
            string StorageMethod = string.Empty;
            switch (eMethod)
            {
                case eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD:
                    StorageMethod = XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");
                    break;
                case eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD:
                    StorageMethod = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50");
                    break;
                case eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES:
                    StorageMethod = XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_BIT_WORD_DEVICE_50");
                    break;
            }
            return StorageMethod;

        }

        #region Decrypt function
        /// <summary>
        /// Decrypt file for online method.
        /// </summary>
        /// <param name="filePath">The value of file path</param>
        /// <returns>Return MemoryStream</returns>
        public static MemoryStream DecryptFile(string filePath)
        {
            MemoryStream ms = null;
            var extension = Path.GetExtension(filePath);
            // The file is closed as soon as its bytes are copied into memory. The returned
            // MemoryStream does not depend on the file handle.
            using (FileStream file = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                ms = DecryptFile(extension, file);
            }

            return ms;
        }

        /// <summary>
        /// Decrypt file for online method.
        /// </summary>
        /// <param name="extension">The extension of the file</param>
        /// <param name="fileStream">The value of file stream</param>
        /// <returns></returns>
        public static MemoryStream DecryptFile(string extension, FileStream fileStream)
        {
            byte[] fileBytes = new byte[fileStream.Length];
            // The stream is read from its current position in a single Read call. Callers should
            // pass a stream positioned at the start.
            fileStream.Read(fileBytes, 0, fileBytes.Length);

            int index = encryptFileList.FindIndex(f => extension.ToLowerInvariant().Equals(f.Item1));
            // In simulator mode listed extensions are always decrypted. Otherwise only when the
            // current model uses online encryption. Unlisted extensions come back unchanged.
            if ((!GlobalFunctions.IsSimulatorMode && CurrentOITypeHelper.Instance != null && CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption()) || GlobalFunctions.IsSimulatorMode)
            {
                if (index >= 0)
                {
                    fileBytes = WNVEncryptionHelper.AESDecrypt(fileBytes, encryptFileList[index].Item3);
                }
            }

            // The returned stream is positioned at 0.
            return new MemoryStream(fileBytes);
        }

        /// <summary>
        /// Decrypt t2f file for both online and offline version
        /// </summary>
        /// <param name="t2fFilePath">The value of saved path for convert and save t2f file</param>
        /// <returns>Return T2f memorystream</returns>
        public static MemoryStream DecryptT2FFile(string t2fFilePath)
        {
            // The raw bytes are read first so the encryption check can inspect them without a
            // second open.
            FileStream file = File.Open(t2fFilePath, FileMode.Open, FileAccess.Read);
            byte[] fileBytes = new byte[file.Length];
            file.Read(fileBytes, 0, fileBytes.Length);
            file.Close();

            MemoryStream ms = new MemoryStream(fileBytes);

            // Only files detected as encrypted are decrypted, by reopening the path. This lets the
            // same call handle both encrypted and plain .t2f files.
            if (GlobalFunctions.IsPN4EncryptedOrNot(ms))
            {
                ms = DecryptFile(t2fFilePath);
            }

            // Reset because the detection check may have advanced the position of the first
            // stream.
            ms.Position = 0;
            return ms;
        }
        #endregion
        /// <summary>
        /// Get power of 2
        /// </summary>
        public static int Upward2Exponent(int number)
        {
            // Rounds up to the next power of two. Values that are already powers stay as they are,
            // and 0 returns 0. For example, 5 becomes 8 and 8 stays 8. Spreading the top bit down
            // fills all lower bits before the increment.
            if ((number & (number - 1)) != 0)
            {
                number |= number >> 1;
                number |= number >> 2;
                number |= number >> 4;
                number |= number >> 8;
                number |= number >> 16;
                // Inputs above 2^30 overflow to a negative value here.
                number++;
            }
            return number;
        }

        private static QRCode GetQRCodeObj(string qrmess, ErrorCorrectionLevel errLevel)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            // The third argument forces UTF-8 encoding of the message.
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrmess, GetECCLevel(errLevel), true);
            QRCode qrCode = new QRCode(qrCodeData);

            return qrCode;
        }

        /// <summary>
        /// Generate a QR image
        /// </summary>
        /// <param name="qrmess">The message</param>
        /// <param name="errLevel">The correction level</param>
        /// <param name="dotPerModule">The size of qr image</param>
        /// <param name="foreColor">The fore color of QR image</param>
        /// <param name="backColor">THe background color of QR image</param>
        /// <returns>Return a Qrcode image</returns>
        public static System.Drawing.Image GenerateQRImage(string qrmess, ErrorCorrectionLevel errLevel, int dotPerModule, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            // The final false asks QRCoder to draw without the quiet-zone border.
            return GetQRCodeObj(qrmess, errLevel).GetGraphic(dotPerModule, foreColor, backColor, false);
        }

        /// <summary>
        /// Get Qr image size
        /// </summary>
        /// <param name="qrmess"></param>
        /// <param name="errLevel"></param>
        /// <param name="dotPerModule"></param>
        /// <param name="foreColor"></param>
        /// <param name="backColor"></param>
        /// <returns></returns>
        public static System.Drawing.Size GetQRImageSize(string qrmess, ErrorCorrectionLevel errLevel, int dotPerModule, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            System.Drawing.Size qrSize = new System.Drawing.Size();
            // The image is generated only to measure it and is disposed immediately.
            using (System.Drawing.Bitmap img = (System.Drawing.Bitmap)GenerateQRImage(qrmess, errLevel, dotPerModule, foreColor, backColor))
            {
                qrSize = img.Size;
            }

            return qrSize;
        }

        /// <summary>
        /// Gets the qr image by length.
        /// </summary>
        /// <param name="length">the value of length.</param>
        /// <returns>the qr image by length.</returns>
        public static System.Drawing.Size GetQRImageByLength(int length, ErrorCorrectionLevel errLevel, int dotPerModule)
        {
            System.Drawing.Size qrSize = new System.Drawing.Size();
            // The size is measured from a string of 'a' characters of the given length. The result
            // matches other content only when it encodes into the same QR version.
            using (System.Drawing.Bitmap img = (System.Drawing.Bitmap)GenerateQRImage(string.Empty.PadRight(length, 'a'), errLevel, dotPerModule, System.Drawing.Color.Black, System.Drawing.Color.White))
            {
                qrSize = img.Size;
            }

            return qrSize;
        }

        /// <summary>
        /// Generates the QRCodeGenerator.ECCLevel.
        /// </summary>
        /// <param name="ecLevel">the value of ecLevel.</param>
        /// <returns>QRCodeGenerator.ECCLevel.</returns>
        public static QRCodeGenerator.ECCLevel GetECCLevel(ErrorCorrectionLevel ecLevel)
        {
            // Unmatched levels fall to the default branch and get M, not the initial Q.
            QRCodeGenerator.ECCLevel qrEcLevel = QRCodeGenerator.ECCLevel.Q;

            switch (ecLevel)
            {
                case ErrorCorrectionLevel.Low:
                    qrEcLevel = QRCodeGenerator.ECCLevel.L;
                    break;
                case ErrorCorrectionLevel.Medium:
                    qrEcLevel = QRCodeGenerator.ECCLevel.M;
                    break;
                case ErrorCorrectionLevel.High:
                    qrEcLevel = QRCodeGenerator.ECCLevel.H;
                    break;
                case ErrorCorrectionLevel.Quartile:
                    qrEcLevel = QRCodeGenerator.ECCLevel.Q;
                    break;
                default:
                    qrEcLevel = QRCodeGenerator.ECCLevel.M;
                    break;
            }

            return qrEcLevel;
        }

        /// <summary>
        /// Gets the logo image.
        /// </summary>
        /// <param name="originalImage">the value of originalImage.</param>
        /// <param name="qrcodeEdge">the value of QR code edge.</param>
        /// <returns>the logo image.</returns>
        public static System.Drawing.Bitmap GetLogoImage(System.Drawing.Bitmap originalImage, int qrcodeEdge)
        {
            // The logo takes about 8% of the QR area. For example, an edge of 100 gives 800, the
            // square root is 28.28, so the logo is 28 by 28.
            int logoEdge = (int)Math.Floor(Math.Sqrt((int)(qrcodeEdge * qrcodeEdge * 0.08)));
            System.Drawing.Bitmap logoImage = new System.Drawing.Bitmap(logoEdge, logoEdge);

            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(logoImage))
            {
                // The source image is stretched to the square regardless of its aspect ratio.
                g.DrawImage(originalImage, 0, 0, logoEdge, logoEdge);
            }

            return logoImage;
        }

        private static Cursor copyCusor = null;
        private static Cursor moveCusor = null;

        #region Decrypt function

        /// <summary>
        /// Extensions of encrypted files, with the encryption flag and the start position of encryption.
        /// </summary>
        public static List<Tuple<string, bool, int>> encryptFileList = new List<Tuple<string, bool, int>>()
        {
            new Tuple<string, bool, int>(".bac", true,  0),
            new Tuple<string, bool, int>(".mqt", false, 2),
            new Tuple<string, bool, int>(".q2f", true,    0),
            new Tuple<string, bool, int>(".p2f", true,    0),
            new Tuple<string, bool, int>(".t2f", false, 296),
        };
        #endregion
    }
}
