/*
 * Collects static helpers for the WindOI editor: address-range and path text, folder copying, web
 * page editor file-name checks, storage-method mapping, block selections to and from text, and
 * security-group bits. GetPathFormatString builds on ClearTargetTextInString and
 * ClearFirstLastInvalidString, EncryptPassword on SplitStringToHex, and ValidateBlockString on
 * FillBlockNumbers and IsValidBlockNumber; FormBlockSettingString writes the dash-and-comma form
 * that ValidateBlockString reads. UpadatePartLableCDCForSecurity is called per label to narrow two
 * agreement masks, which SetSecurityGroupDataGridView then displays. Security helpers share the
 * group lists in UserManagerCDC.Instance and the mode flags on GlobalFunctions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Global;
using static WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.CDC
{
    /// <summary>
    /// A class that contains methods that WindOI needs.
    /// </summary>
    public static partial class Helper
    {
        #region Functions
        /// <summary>
        /// Get address range text
        /// </summary>
        public static string GetAddressRangeText(List<string> addressList, int start, int count, out bool isOutOfRange, string outOfRangeMessage, string addressFormat = "{0}", string addressRangeFormat = "{0} - {1}")
        {
            string text = string.Empty;
            string endText = string.Empty;
            string startText = string.Empty;
            isOutOfRange = false;

            // end is one past the last wanted index, so the range covers addressList[start] to
            // addressList[end - 1]; for example start 3 and count 4 give indexes 3 to 6, and with
            // only 5 addresses the end text becomes outOfRangeMessage and isOutOfRange is set.
            int end = start + count;
            // A single address is shown with addressFormat alone; here end - 1 equals start.
            if (count == 1)
            {
                if (addressList.Count < end)
                {
                    isOutOfRange = true;
                    startText = outOfRangeMessage;
                }
                else
                {
                    startText = addressList[end - 1];
                }

                text = string.Format(addressFormat, startText);
            }
            else
            {
                // Start and end are checked separately, so one side can show the real address
                // while the other shows outOfRangeMessage.
                if (addressList.Count <= start)
                {
                    isOutOfRange = true;
                    startText = outOfRangeMessage;
                }
                else
                {
                    startText = addressList[start];
                }

                if (addressList.Count < end)
                {
                    isOutOfRange = true;
                    endText = outOfRangeMessage;
                }
                else
                {
                    endText = addressList[end - 1];
                }

                text = string.Format(addressRangeFormat, startText, endText);
            }
            return text;
        }

        /// <summary>
        /// Clear target string in string
        /// </summary>
        public static void ClearTargetTextInString(ref string text, string clearStr, string replaceStr)
        {
            // Replace runs again until no ordinal match remains, because one pass can leave new
            // matches; for example clearing "//" to "/" turns "///" into "//", and a second pass
            // gives "/".
            while (text.IndexOf(clearStr, StringComparison.Ordinal) != -1)
            {
                text = text.Replace(clearStr, replaceStr);
            }
        }

        /// <summary>
        /// Get path format string
        /// </summary>
        public static string GetPathFormatString(string locationText, string unNeedFlag, string needFlag)
        {
            string retStr = string.Empty;
            // Null or empty input returns an empty string.
            if (!string.IsNullOrEmpty(locationText))
            {
                // Swaps every unNeedFlag for needFlag, strips spaces beside needFlag, merges
                // doubled needFlag, then trims spaces and slashes at both ends; for example " a /
                // b\c " with "/" and "\" becomes " a \ b\c ", then " a\b\c ", then "a\b\c".
                retStr = locationText.Replace(unNeedFlag, needFlag);
                ClearTargetTextInString(ref retStr, needFlag + " ", needFlag);
                ClearTargetTextInString(ref retStr, " " + needFlag, needFlag);
                ClearTargetTextInString(ref retStr, needFlag + needFlag, needFlag);
                ClearFirstLastInvalidString(ref retStr, new string[] { " ", "\\", "/" });
            }
            return retStr;
        }

        /// <summary>
        /// Clear first and last target string
        /// </summary>
        public static void ClearFirstLastInvalidString(ref string text, string[] invalidString)
        {
            // Each pass strips at most one character from the head and one from the tail, and the
            // loop ends once both ends hold a character not in invalidString. On an empty string
            // FirstOrDefault and LastOrDefault give the null character, which ends the loop unless
            // invalidString lists it.
            bool isHeadStrValid = false;
            bool isTailStrValid = false;
            while (!isHeadStrValid || !isTailStrValid)
            {
                if (!isHeadStrValid)
                {
                    string headStr = text.FirstOrDefault().ToString();
                    if ( invalidString.Contains(headStr) )
                    {
                        text = text.Substring(1);
                    }
                    else
                    {
                        isHeadStrValid = true;
                    }
                }

                if (!isTailStrValid)
                {
                    // The tail check sees the text already shortened at the head in the same pass.
                    string tailStr = text.LastOrDefault().ToString();
                    if (invalidString.Contains(tailStr))
                    {
                        text = text.Substring(0, text.Length - 1);
                    }
                    else
                    {
                        isTailStrValid = true;
                    }
                }
            }
        }

        /// <summary>
        /// Get the interface index in the interface list.
        /// </summary>
        /// <param name="interfaceBaseCDC">the interface.</param>
        /// <param name="interFaceType">the interface type.</param>
        /// <returns>the interface index.</returns>
        public static int GetIndexForInterface( List<InterfaceBaseCDC> interfaceBaseCDC , eCommunicationInterfaceType interFaceType )
        {
            // Returns the index of the first interface of the requested type, or -1 when the list
            // has none.
            int index = -1;

            for ( int i = 0 ; i < interfaceBaseCDC.Count ; i++ )
            {
                if ( interfaceBaseCDC[i].CommunicationInterfaceType == interFaceType )
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Get the current data storage type.
        /// </summary>
        /// <returns>the storage type.</returns>
        public static int GetCurrentStorageType()
        {
            // Returns 3 when IsSDMemoryCardOrUSB1Enable on the current OI type returns false, and
            // 2 otherwise.
            int type = 2;
            if ( !CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable() )
            {
                type = 3;
            }
            else
            {
                type = 2;
            }

            return type;
        }

        /// <summary>
        /// Copy all files from the sourcePath to the destinationPath.
        /// </summary>
        /// <param name="sourcePath">The source file path</param>
        /// <param name="destinationPath">The destination file path</param>
        public static void CopyFiles( string sourcePath , string destinationPath )
        {
            string currentFilePath = string.Empty;
            // Both paths are expected to end with a directory separator, because file and folder
            // names are appended to them directly and the recursive call passes sourcePath +
            // subDirStr as the next source. The destination root itself is not created here, only
            // its subfolders.
            DirectoryInfo dirInfo = new DirectoryInfo( sourcePath );
            FileInfo[] fileInfos = dirInfo.GetFiles();
            foreach ( FileInfo f in fileInfos )
            {
                // A file of the same name already in the destination is overwritten.
                f.CopyTo( destinationPath + f.Name , true );
            }

            //get all directories
            DirectoryInfo[] subDirInf = dirInfo.GetDirectories();
            foreach ( DirectoryInfo subDir in subDirInf )
            {
                // The matching subfolder is created before recursing so the copied files have a
                // folder to land in.
                currentFilePath = GlobalFunctions.AppendDirectorySeparator(destinationPath) + GlobalFunctions.AppendDirectorySeparator(subDir.Name);
                if ( !Directory.Exists( currentFilePath ) )
                {
                    Directory.CreateDirectory( currentFilePath );
                }
                string subDirStr = GlobalFunctions.AppendDirectorySeparator(subDir.Name);
                string subFilePath = destinationPath + subDirStr;
                CopyFiles(sourcePath + subDirStr , subFilePath);
            }
        }

        /// <summary>
        /// To check whether the file names are available for use.
        /// </summary>
        /// <param name="filePathList">The file path list</param>
        /// <param name="initFileNames">The initial resource file names</param>
        /// <returns>return ture if file name is available for use, else return false.</returns>
        public static bool IsVaildFileNameForWebPageEditor(string[] filePathList, List<string> initFileNames)
        {
            // Checks stop at the first failing file name, which shows its own error box and makes
            // the result false; an empty filePathList returns true.
            bool isValid = true;

            try
            {
                foreach (string filePath in filePathList)
                {
                    string filename = Path.GetFileName( filePath );

                    // the web page editor not support multibyte character. 
                    if ( !WNVHelperFunction.IsAsciiCharacters( filename ) )
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_ERROR_CONTAIN_MULTIBYTE_CHARACTERS_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValid = false;
                        break;
                    }

                    // the web page editor only support a file name length which is not more than 115.
                    if ( Path.GetFileNameWithoutExtension( filename ).Length > 115 )
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_ERROR_FILE_NAME_LENGHT_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                       isValid = false;
                        break;
                    }

                    // the resource file can not be overwrited. the name of the resource file is rigid.
                    if ( IsInitalResourceFile( filename , initFileNames ) )
                    {
                        // The localized message is formatted with the offending file name.
                        MessageBox.Show ( string.Format( XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_ERROR_DEFAULT_SETTING_CANNOT_BE_OVERWRITTEN_50"), filename), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValid = false;
                        break;
                    }
                }
            }
            catch ( PathTooLongException )
            {
                // A PathTooLongException raised anywhere in the loop ends the check with its own
                // message.
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_ERROR_EXCEED_MAXIMUM_LENGHT_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// check whether the file is initial resources file.
        /// </summary>
        /// <param name="fileFullPath">The file full path</param>
        /// <param name="initFileNames">The initial resource file name</param>
        /// <returns>return ture if the file is initial resource file, else return false.</returns>
        public static bool IsInitalResourceFile( string fileFullPath , List<string> initFileNames )
        {
            bool isInitalResourceFile = false;
            // Only the file-name part is compared, ignoring case, so a full path and any letter
            // case both match; a null initFileNames list means no file counts as a resource file.
            string fileName = Path.GetFileName( fileFullPath );
            if ( initFileNames != null )
            {
                foreach ( string checkFileName in initFileNames )
                {
                    if ( fileName.Equals( checkFileName , StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        isInitalResourceFile = true;
                        break;
                    }
                }
            }

            return isInitalResourceFile;
        }

        /// <summary>
        /// Get ENUM (eStorageMethodOfNumericData) value. from the input parameters 
        /// </summary>
        public static eStorageMethodOfNumericData GetStorageMethodOfNumericData(string endian, bool isInnerDevice)
        {
            // The endian code is "0", "1" or "2"; "2" maps to the plain upper-word method for
            // inner devices and to the upper-word-excludes method otherwise, and any other text
            // falls back to lower word.
            eStorageMethodOfNumericData storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
            switch ( endian )
            {
                case "0":
                    storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
                    break;
                case "1":
                    storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD;
                    break;
                case "2":
                    if ( isInnerDevice )
                    {
                        storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD;
                    }
                    else
                    {
                        storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES;
                    }
                    break;
                default:
                    storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
                    break;
            }

            return storageMethod;
        }

        /// <summary>
        /// Get ENUM (eStorageMethodOfNumericData) value. from the input parameters
        /// </summary>
        /// <param name="strMethod">The method</param>
        /// <returns>Return The eStorageMethodOfNumericData type value.</returns>
        public static eStorageMethodOfNumericData GetStorageMethodOfNumericData( string strMethod )
        {
            // strMethod is compared with the localized display labels, so it must come from the
            // same language resources; the comparison is ordinal and case-sensitive, and unmatched
            // text yields lower word.
            eStorageMethodOfNumericData storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
            if ( strMethod.Equals( XMLResourceManager.Default.GetMLString( "WNV_FROM_LOWERWORD_50" ) ) )
            {
                storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
            }
            else if ( strMethod.Equals( XMLResourceManager.Default.GetMLString( "WNV_FROM_UPPERWORD_50" ) ) )
            {
                storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD;
            }
            else if ( strMethod.Equals( XMLResourceManager.Default.GetMLString( "WNV_FROM_UPPERWORD_EXCLUDES_50" ) ) )
            {
                storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES;
            }

            return storageMethod;
        }

        /// <summary>
        /// Same mapping as GetStorageMethodOfNumericData(string), except that the
        /// upper-word-excludes choice is matched against the label key
        /// WNV_FROM_UPPERWORD_EXCLUDES_BIT_WORD_DEVICE_50.
        /// </summary>
        public static eStorageMethodOfNumericData GetStorageMethodOfControlDeviceNumericData( string strMethod )
        {
            eStorageMethodOfNumericData storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;

            if ( strMethod.Equals( XMLResourceManager.Default.GetMLString( "WNV_FROM_LOWERWORD_50" ) ) )
            {
                storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
            }
            else if ( strMethod.Equals( XMLResourceManager.Default.GetMLString( "WNV_FROM_UPPERWORD_50" ) ) )
            {
                storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD;
            }
            else if ( strMethod.Equals( XMLResourceManager.Default.GetMLString( "WNV_FROM_UPPERWORD_EXCLUDES_BIT_WORD_DEVICE_50" ) ) )
            {
                storageMethod = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES;
            }

            return storageMethod;
        }

        /// <summary>
        /// Keeps only the digits of srcString, in order, and stops before the digit that would take
        /// the number above 3000; for example "a12b345" grows 1, 12, 123, 1234, then 12345 is too
        /// large, so "1234" is returned. Leading zeros are kept, and text with no digits gives an
        /// empty string.
        /// </summary>
        public static string RegulateTextForScreenNo( string srcString )
        {            
            Regex regex = new Regex( "[0-9]" );
            string retStr = string.Empty;
            string preSel = string.Empty;
            StringBuilder builder = new StringBuilder();

            for ( int i = 0 ; i < srcString.Length ; i++ )
            {
                if ( regex.IsMatch( srcString[i].ToString() ) )
                {
                    builder.Append( srcString[i] );
                    retStr = builder.ToString();
                    if ( Convert.ToInt32( retStr ) > 3000 )
                    {
                        // preSel holds the last value still within 3000, so the result rolls back
                        // to it.
                        retStr = preSel;
                        break;
                    }
                    else
                    {
                        preSel = retStr;
                    }
                }
            }

            return retStr;
        }

        /// <summary>
        /// Format monitor dialog title by simulator.
        /// </summary>
        /// <param name="dialog">Dialog</param>
        public static void FormatMonitorDialogTitleBySimulator(Form dialog)
        {
            // The suffix is appended, so calling this twice on the same dialog adds it twice.
            if (GlobalFunctions.IsSimulatorMode)
            { 
                dialog.Text += XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_MONITOR_TITLE_50");
            }
        }

        /// <summary>
        /// Turns per-block flags into 1-based text with dashes for runs and commas between parts;
        /// for example flags true, true, true, false, true, false, true, true give "1-3,5,7-8", and
        /// no true flag gives an empty string.
        /// </summary>
        public static string FormBlockSettingString(bool[] blockNos)
        {
            string strBlock = string.Empty;

            bool isWordFlag = false;
            string part;
            int iPre = 0;

            for (int i = 0; i < blockNos.Length; i++)
            {
                if (blockNos[i] == true)
                {
                    // The first true flag starts the text; isWordFlag is never reset, so this
                    // branch runs once.
                    if (isWordFlag == false)
                    {
                        strBlock = string.Empty;
                        strBlock = (i + 1).ToString();
                        isWordFlag = true;
                        iPre = i;
                        continue;
                    }

                    // A block next to the previous one only adds a dash; the run's last number is
                    // written when the run ends.
                    if (iPre + 1 == i)
                    {
                        if (strBlock[strBlock.Length - 1] != '-') strBlock += "-";
                        iPre = i;
                        continue;
                    }

                    // A gap after an open run first closes it with iPre + 1 and a comma, then the
                    // new block number follows.
                    if (strBlock[strBlock.Length - 1] == '-')
                    {
                        part = (iPre + 1).ToString() + ",";
                        strBlock += part;
                    }
                    else
                        strBlock += ",";

                    part = (i + 1).ToString();
                    strBlock += part;

                    iPre = i;
                }
            }

            // Closes a run that reaches the last true flag, so "7-" becomes "7-8".
            if (!string.IsNullOrEmpty(strBlock) && strBlock[strBlock.Length - 1] == '-')
            {
                part = (iPre + 1).ToString();
                strBlock += part;
            }

            return strBlock;
        }

        /// <summary>
        /// Validate block string
        /// </summary>
        /// <param name="byBlockNosArray">Block nos array</param>
        /// <param name="errorMes">Error message</param>
        /// <param name="str">String</param>
        /// <param name="maxValue">Max value</param>
        /// <param name="minValue">Min value</param>
        /// <returns>Return true/false</returns>
        public static bool ValidateBlockString(ref List<int> byBlockNosArray, ref KeyValuePair<BlockErrorMessageType, object> errorMes, string str, int maxValue, int minValue)
        {
            // Parses text such as "2-4, 7" into block numbers; with minValue 1 and maxValue 10 it
            // appends 2, 3, 4 and then 7. The list is appended to, not cleared, numbers added
            // before an error stay in it, and duplicates such as "1,1" are kept.
            bool isSucceed = true;
            if (string.IsNullOrEmpty(str))
            {
                errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.InvalidBlockStr, null);
                isSucceed = false;
                return isSucceed;
            }

            string strMin = string.Empty;
            string strMax = string.Empty;
            bool isSpanned = false;
            // strMax collects the digits of the current number, strMin holds a range start once a
            // dash is seen, and isNumber tells whether digits came since the last separator.
            int index = 0;
            bool isNumber = false;
            while(index < str.Length)
            {
                Char ch = str[index];
                index = index + 1;

                // Spaces are skipped anywhere, so "1 2" is read as 12.
                if (ch == ' ') continue;
                else if (ch == ',')
                {
                    // A comma with no digits before it, as in ",3" or "1,,2", is rejected as an
                    // invalid block string; a dash is handled the same way.
                    if (isNumber == false)
                    {
                        errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.InvalidBlockStr, null);
                        isSucceed = false;
                        break;
                    }

                    isNumber = false;
                    if (isSpanned == false)
                    {
                        int iMin = string.IsNullOrEmpty(strMax) ? 0 : Convert.ToInt32(strMax);
                        if (IsValidBlockNumber(iMin, maxValue, minValue) == false)
                        {
                            errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.OutsideNumber, iMin);
                            isSucceed = false;
                            break;
                        }

                        byBlockNosArray.Add(iMin);
                        strMin = string.Empty;
                        strMax = string.Empty;
                    }
                    else
                    {
                        int iMin = 0;
                        int iMax = 0;
                        if (!string.IsNullOrEmpty(strMin))
                        {
                            iMin = Convert.ToInt32(strMin);
                            iMax = Convert.ToInt32(strMax);
                        }

                        if (IsValidBlockNumber(iMin, maxValue, minValue) == false)
                        {
                            errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.OutsideNumber, iMin);
                            isSucceed = false;
                            break;
                        }

                        if (IsValidBlockNumber(iMax, maxValue, minValue) == false)
                        {
                            errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.OutsideNumber, iMax);
                            isSucceed = false;
                            break;
                        }

                        // FillBlockNumbers swaps reversed ends, so "5-3" yields 3, 4, 5.
                        FillBlockNumbers(ref byBlockNosArray, iMin, iMax);
                        isSpanned = false;
                        strMin = string.Empty;
                        strMax = string.Empty;
                    }
                }
                else if (ch == '-')
                {
                    if (isNumber == false)
                    {
                        errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.InvalidBlockStr, null);
                        isSucceed = false;
                        break;
                    }

                    isNumber = false;
                    isSpanned = true;
                    strMin = strMax;
                    strMax = string.Empty;
                }
                else if (char.IsDigit(ch))
                {
                    isNumber = true;
                    strMax += ch.ToString();
                }
                else
                {
                    // Any other character stops parsing, and the character itself is passed back
                    // for the error message.
                    errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.InvalidCharacter, ch);
                    isSucceed = false;
                    break;
                }
            }

            // The last item has no trailing comma, so it is checked and added here; a dash with no
            // end number, as in "3-", is invalid, while a trailing comma such as "3," leaves
            // nothing pending and succeeds.
            if (isSucceed)
            {
                if (isSpanned && string.IsNullOrEmpty(strMax))
                {
                    errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.InvalidBlockStr, null);
                    isSucceed = false;
                }
                else if (isSpanned && !string.IsNullOrEmpty(strMax))
                {
                    int iMin = 0;
                    int iMax = 0;
                    if (!string.IsNullOrEmpty(strMin))
                    {
                        iMin = Convert.ToInt32(strMin);
                        iMax = Convert.ToInt32(strMax);
                    }
                    if (IsValidBlockNumber(iMin, maxValue, minValue) == false)
                    {
                        errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.OutsideNumber, iMin);
                        isSucceed = false;
                    }
                    else if (IsValidBlockNumber(iMax, maxValue, minValue) == false)
                    {
                        errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.OutsideNumber, iMax);
                        isSucceed = false;
                    }
                    else
                    {
                        FillBlockNumbers(ref byBlockNosArray, iMin, iMax);
                    }
                }
                else if (!string.IsNullOrEmpty(strMax))
                {
                    int iMin = Convert.ToInt32(strMax);
                    if (IsValidBlockNumber(iMin, maxValue, minValue) == false)
                    {
                        errorMes = new KeyValuePair<BlockErrorMessageType, object>(BlockErrorMessageType.OutsideNumber, iMin);
                        isSucceed = false;
                    }
                    else
                    {
                        byBlockNosArray.Add(iMin);
                    }
                }
            }
            return isSucceed;
        }

        /// <summary>
        /// For each channel, finds the next "\@" marker and inserts, right after it, the padding
        /// RepeatString makes from unitCount, which is (iWords - 1) * 2.
        /// </summary>
        public static string AddDeviceDisplaySpace(List<CHANNEL_INFO_STRUCT> channelList, string textToBeDrawn)
        {
            string ret = textToBeDrawn;
            int fromIndex = 0;
            for ( int tmpIndex = 0 ; tmpIndex < channelList.Count ; tmpIndex++ )
            {
                int unitCount = ( ( channelList[tmpIndex].iWords - 1 ) * 2 );
                // The search restarts past the previous marker and the padding inserted after it;
                // for example with iWords 2 then 1 on "A\@B\@C", the first marker at 1 gets two
                // units, so the second search starts at 1 + 2 + 2 = 5 and finds the marker at 6.
                fromIndex = tmpIndex == 0 ? fromIndex : fromIndex + "\\@".Length + ( ( channelList[tmpIndex - 1].iWords - 1 ) * 2 );
                string distance = RepeatString( " " , unitCount );
                fromIndex = ret.IndexOf( "\\@" , fromIndex );

                // When no marker is found, the text is left unchanged for that channel.
                if ( fromIndex != -1 )
                {
                    ret = ret.Insert( fromIndex + "\\@".Length , distance );
                }
            }

            return ret;
        }

        /// <summary>
        /// Adds every number from iMin to iMax inclusive, swapping the ends first so reversed
        /// ranges still work.
        /// </summary>
        private static void FillBlockNumbers(ref List<int> byBlockNosArray, int iMin, int iMax)
        {
            if (iMax < iMin)
            {
                int temp = iMax;
                iMax = iMin;
                iMin = temp;
            }

            while (iMin <= iMax)
            {
                byBlockNosArray.Add(iMin++);
            }
        }

        /// <summary>
        /// Both bounds are inclusive, so minValue and maxValue themselves are valid.
        /// </summary>
        private static bool IsValidBlockNumber(int iNumber, int maxValue, int minValue)
        {
            bool bRetValue = true;

            if (iNumber > maxValue || iNumber < minValue)
            {
                bRetValue = false;
            }
            return bRetValue;
        }

        /// <summary>
        /// Gray marks a disabled cell and white an enabled one.
        /// </summary>
        public static void SetBackColorofCell(bool isEnable, ListViewItem.ListViewSubItem subItem)
        {
            if (isEnable == false)
            {
                subItem.BackColor = Color.Gray;
            }
            else
            {
                subItem.BackColor = Color.White;
            }
        }

        /// <summary>
        /// selectedTextID is 1-based, while the message dictionary is keyed by the display text
        /// group index and a 0-based ID. The stored message's font index and code page, 0 when it
        /// has no WinFontCDC, choose the encoding used to build the display text; an ID with no
        /// entry returns an empty string.
        /// </summary>
        public static string SetValueForTextWhenUseTextManager(MessageBrowserCDC messageBrowserCDC, int selectedTextID)
        {
            string ret = string.Empty;
            MessageCDC msg = new MessageCDC();
            int index = messageBrowserCDC.DisplayTextGroupIndex;
            if ( messageBrowserCDC.MessageRefDic.ContainsKey( Tuple.Create( index , selectedTextID - 1 ) ) )
            {
                msg = messageBrowserCDC.MessageRefDic[Tuple.Create(index, selectedTextID - 1)];
                Encoding encoding = GetEncoding( messageBrowserCDC.MessageRefDic[Tuple.Create( index , selectedTextID - 1 )].FontIndex , eEntityType.E_TEXT , msg.WinFontCDC == null ? 0 : msg.WinFontCDC.CodePage , false );
                ret = WNVTextBoxControl.GetEncodingText( messageBrowserCDC.GetMessageString( index, selectedTextID - 1 ) , encoding , true , msg.FontIndex , false );
            }

            return ret;
        }

        /// <summary>
        /// Get the row number text from the block and channel index.
        /// </summary>
        /// <param name="blockIndex">The IO Block Index.</param>
        /// <param name="channelIndex">The IO Channel Index.</param>
        /// <returns>return the string text of the number. it comes from the input parameters.</returns>
        public static string GetRowNumber(int blockIndex, int channelIndex)
        {
            // Each block spans 16 channels and rows are 1-based, so block 2, channel 5 gives 2 *
            // 16 + 5 + 1 = 38, shown as "0038"; values above 9999 get more than four digits.
            int rowNumber = 0;
            rowNumber = blockIndex * 16 + channelIndex + 1;

            // 4 digit.
            return rowNumber.ToString("0000");
        }

        /// <summary>
        /// Prefixes the four-digit row number with "RCP", giving for example "RCP0038".
        /// </summary>
        public static string FormatF2FName(int blockIndex, int channeIndex)
        {
            string tmp = GetRowNumber(blockIndex,channeIndex);
            return "RCP" + tmp;
        }

        /// <summary>
        /// Shifts each character code left by one and keeps the low 8 bits, then writes two hex
        /// digits per character into a 32-character buffer; for example 'A' (65) becomes 130, hex
        /// "82", so "AB" gives "8284" followed by 28 '0' characters.
        /// </summary>
        public static string EncryptPassword( string passWord )
        {
            char[] c = passWord.ToCharArray( );
            char[] bt = new char[c.Length];
            for ( int i = 0 ; i < bt.Length ; i++ )
                bt[i] = '0';
            for ( int i = 0 ; i < bt.Length ; i++ )
                bt[i] = (char)((int)c[i] << 1 & 255);
            return new string( SplitStringToHex( new string( bt ) , 32 ) );
        }

        /// <summary>
        /// Write each character of the string as two hex digits into a char array of the given length.
        /// </summary>
        public static char[] SplitStringToHex( string stringWord , int lenght )
        {
            // index advances by two per character, so a length of 32 holds the digits of 16
            // characters.
            int index = 0;
            char[] ret = new char[lenght];

            // 初始化ret里的数据.
            for ( int i = 0 ; i < ret.Length ; i++ )
            {
                // Positions the loop below does not reach stay '0'.
                ret[i] = '0';
            }

            for ( int i = 0 ; i < stringWord.Length ; i++ )
            {
                string str = string.Format( "{0:X}" , (int)stringWord[i] );
                ret[index++] = str[0];
                ret[index++] = str[1];
            }

            return ret;
        }
        #endregion

        #region New Security
        /// <summary>
        /// Returns the smallest positive group ID not used in the list; for IDs 1, 2 and 4 it
        /// returns 3, and for an empty list it returns 1.
        /// </summary>
        public static int GetNextGroupNo( List<GroupPasswordCDC> groupPasswordCDCList )
        {
            int minGroupId = 0;
            int checkResult = 0;
            do
            {
                minGroupId++;
                checkResult = ( from @group in
                                   groupPasswordCDCList
                                where @group.GroupID == minGroupId
                                select @group ).Count( );
            } while ( checkResult != 0 );

            return minGroupId;
        }

        /// <summary>
        /// During security-screen import the current value is returned as is. Otherwise each listed
        /// group's bit is copied from currentSecurity onto defaultSecurity, so bits of unlisted IDs
        /// keep their default values, and bit 0 is then recomputed; for example with groups 1 and
        /// 2, currentSecurity 0b110 sets bits 1, 2 and 0, while 0b010 clears bit 0.
        /// </summary>
        public static int GetSecurityGroup( int currentSecurity , ushort defaultSecurity )
        {
            bool securityGroup = false;
            bool containGroupID0 = false;
            ushort newSecurity = defaultSecurity;

            if ( GlobalFunctions.IsImportSecurityScreens )
            {
                newSecurity = (ushort)currentSecurity;
                return newSecurity;
            }
            // The reuse list is read while reusing screens and the normal list otherwise; with no
            // groups at all, bit 0 ends up set.
            List<GroupPasswordCDC> groupCDC = GlobalFunctions.IsReuseScreen ? UserManagerCDC.Instance.AllSecurityGroupArryForReuse : UserManagerCDC.Instance.AllSecurityGroupsArry;
            for ( int i = 0 ; i < groupCDC.Count ; i++ )
            {
                GroupPasswordCDC group = groupCDC[i];
                securityGroup = BitOperations.GetBitAtPosition( currentSecurity , group.GroupID );
                // containGroupID0 becomes true once any listed group lacks its bit.
                if ( securityGroup == false && containGroupID0 == false )
                {
                    containGroupID0 = true;
                }
                BitOperations.SetBitAtPosition( ref newSecurity , group.GroupID , securityGroup );
            }

            // Bit 0 is set only when every group is permitted.
            if ( containGroupID0 == true )
            {
                BitOperations.SetBitAtPosition( ref newSecurity , 0 , false );
            }
            else
            {
                BitOperations.SetBitAtPosition( ref newSecurity , 0 , true );
            }

            return newSecurity;
        }

        /// <summary>
        /// Called per part label to narrow two agreement masks: bit j of isSameDisplaySecurity or
        /// isSameInputSecurity stays set only while this label matches the current value on bit j,
        /// so after all labels the set bits mark groups on which every label agrees. Only bits 0 to
        /// 15 are checked and partLabelCDC is only read; for example current display 0b011 against
        /// a label's 0b001 clears bit 1 of the display mask.
        /// </summary>
        public static void UpadatePartLableCDCForSecurity( int currentDisplaySecurity , int currentInputSecurity , ref int isSameDisplaySecurity , ref int isSameInputSecurity , bool hasInputSecurity , PartLabelCDC partLabelCDC )
        {
            // Equal values cannot differ on any bit, so the loop is skipped for them.
            if ( currentDisplaySecurity != partLabelCDC.DisplaySecurity )
            {
                for ( int j = 0 ; j <= 15 ; j++ )
                {
                    if ( BitOperations.GetBitAtPosition( isSameDisplaySecurity , j )
                        && ( BitOperations.GetBitAtPosition( currentDisplaySecurity , j ) !=
                             BitOperations.GetBitAtPosition( partLabelCDC.DisplaySecurity , j ) ) )
                    {
                        BitOperations.SetBitAtPosition( ref isSameDisplaySecurity , j , false );
                    }
                }
            }
            // Input security is compared only when the caller says the labels have it.
            if ( hasInputSecurity && currentInputSecurity != partLabelCDC.InputSecurity )
            {
                for ( int j = 0 ; j <= 15 ; j++ )
                {
                    if ( BitOperations.GetBitAtPosition( isSameInputSecurity , j )
                        && ( BitOperations.GetBitAtPosition( currentInputSecurity , j ) !=
                             BitOperations.GetBitAtPosition( partLabelCDC.InputSecurity , j ) ) )
                    {
                        BitOperations.SetBitAtPosition( ref isSameInputSecurity , j , false );
                    }
                }
            }
        }

        /// <summary>
        /// Builds a read-only, unsortable column that sizes to all its cells and uses the given
        /// header style.
        /// </summary>
        public static DataGridViewTextBoxColumn CreateDataGridViewColumn( string columnName , DataGridViewCellStyle dataGridViewCellStyle )
        {
            return new DataGridViewTextBoxColumn( )
            {
                HeaderText = columnName ,
                HeaderCell = { Style = dataGridViewCellStyle } ,
                SortMode = DataGridViewColumnSortMode.NotSortable ,
                ReadOnly = true ,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells ,
            };
        }
        /// <summary>
        /// Fills the grid with one row per group in UserManagerCDC.Instance.AllSecurityGroupsArry:
        /// ID, name, display permission and, when hasInputSecurity, input permission in columns 0
        /// to 3. Where the matching agreement mask bit is clear the cell is blank on white, showing
        /// that the labels differ; otherwise it shows Permitted on white or Prohibited on gray.
        /// </summary>
        public static void SetSecurityGroupDataGridView( int displaySecurity , int inputSecurity , int isSameDisplaySecurity , int isSameInputSecurity , bool hasInputSecurity , DevComponents.DotNetBar.Controls.DataGridViewX dgvSecurityGroup )
        {
            // Rows are cleared first so row index i lines up with group index i.
            dgvSecurityGroup.Rows.Clear( );
            for ( int i = 0; i < UserManagerCDC.Instance.AllSecurityGroupsArry.Count; i++ )
            {
                GroupPasswordCDC group = UserManagerCDC.Instance.AllSecurityGroupsArry[i];
                dgvSecurityGroup.Rows.Add( );
                dgvSecurityGroup.Rows[i].Cells[0].Value = group.GroupID;
                dgvSecurityGroup.Rows[i].Cells[1].Value = group.GroupName;
                if ( BitOperations.GetBitAtPosition( isSameDisplaySecurity , group.GroupID ) )
                {
                    if ( BitOperations.GetBitAtPosition( displaySecurity , group.GroupID ) )
                    {
                        dgvSecurityGroup.Rows[i].Cells[2].Style.BackColor = Color.White;
                        dgvSecurityGroup.Rows[i].Cells[2].Value = SecuritySettings.Permitted;
                    }
                    else
                    {
                        dgvSecurityGroup.Rows[i].Cells[2].Style.BackColor = Color.Gray;
                        dgvSecurityGroup.Rows[i].Cells[2].Value = SecuritySettings.Prohibited;
                    }
                }
                else
                {
                    dgvSecurityGroup.Rows[i].Cells[2].Style.BackColor = Color.White;
                    dgvSecurityGroup.Rows[i].Cells[2].Value = string.Empty;
                }

                // Without input security, column 3 keeps the value and color it had when the row
                // was added.
                if ( hasInputSecurity )
                {
                    if ( BitOperations.GetBitAtPosition( isSameInputSecurity , group.GroupID ) )
                    {
                        if ( BitOperations.GetBitAtPosition( inputSecurity , group.GroupID ) )
                        {
                            dgvSecurityGroup.Rows[i].Cells[3].Style.BackColor = Color.White;
                            dgvSecurityGroup.Rows[i].Cells[3].Value = SecuritySettings.Permitted;
                        }
                        else
                        {
                            dgvSecurityGroup.Rows[i].Cells[3].Style.BackColor = Color.Gray;
                            dgvSecurityGroup.Rows[i].Cells[3].Value = SecuritySettings.Prohibited;
                        }
                    }
                    else
                    {
                        dgvSecurityGroup.Rows[i].Cells[3].Style.BackColor = Color.White;
                        dgvSecurityGroup.Rows[i].Cells[3].Value = string.Empty;
                    }
                }
            }
        }
        #endregion
    }
}
