using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WindOINV4.VersionUpBase.Structures;
using WindLDR.Globals.Functions;

namespace WindOINV3.Serialization484.Tools
{
    public class DeviceAddressHelper484
    {
        /// <summary>
        /// This method handles the symbol change done in XVGA. 
        /// New symbol name is fetched from AB or Internal device symbol dictionaries.
        /// </summary>
        public static string ConvertScriptText(string scriptData,
            Dictionary<string, string> abReplacedTagNameDict,
            Dictionary<string, byte> deviceSymbolDictionary,
            List<DevicePropertyStruct> internalDevicePropertyList,
            List<DevicePropertyStruct> externalDevicePropertyList,
            bool isABOrVelledex)
        {
            string scriptText = scriptData;
            string scriptReplacedText = string.Empty;
            char[] charArrayOfScriptData = scriptData.ToCharArray();
            string actionStatement = string.Empty;

            int bracketOpenCount = 0;
            int indexDifference = 0;
            for (int i = 0; i < charArrayOfScriptData.Length; i++)
            {
                // Incrementing and then stepping back checks that the current character exists, so
                // the last character is examined as well.
                if ((i += 1) <= charArrayOfScriptData.Length)
                {
                    bool checkFlag = false;
                    i--;
                    // A "//" comment is skipped up to its newline, so brackets inside comments are
                    // not counted. A comment with no trailing newline leaves checkFlag false and
                    // ends the scan.
                    if (charArrayOfScriptData[i] == '/' && i + 1 < charArrayOfScriptData.Length && charArrayOfScriptData[i + 1] == '/')
                    {
                        i++;
                        for (; i < charArrayOfScriptData.Length; i++)
                        {
                            if (charArrayOfScriptData[i] == '\n')
                            {
                                checkFlag = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        checkFlag = true;
                    }

                    if (checkFlag)
                    {
                        // Decrementing before the append and incrementing after it keep the
                        // outermost brackets out of actionStatement. For "[D100]" the statement is
                        // "D100".
                        if (charArrayOfScriptData[i] == ']')
                        {
                            bracketOpenCount--;
                        }
                        if (bracketOpenCount > 0)
                        {
                            actionStatement += charArrayOfScriptData[i];
                        }
                        if (charArrayOfScriptData[i] == '[')
                        {
                            bracketOpenCount++;
                        }
                        // The count returns to zero only at the outermost closing bracket, so
                        // nested brackets are handed on as one statement.
                        if (bracketOpenCount == 0 && charArrayOfScriptData[i] == ']')
                        {
                            #region If 2) control kindOfMessage2				    
                            // The trimmed text is replaced, but the length and comparison below
                            // use the untrimmed statement. Surrounding spaces therefore make the
                            // two differ even when the symbol is unchanged.
                            scriptReplacedText = ReplaceDeviceAddress(actionStatement.Trim(), abReplacedTagNameDict,
                                deviceSymbolDictionary, internalDevicePropertyList, externalDevicePropertyList, isABOrVelledex);


                            if (!actionStatement.Equals(scriptReplacedText))
                            {
                                // The statement ends just before position i in the original text.
                                // indexDifference shifts that position into scriptText after
                                // earlier replacements. For example, if an earlier replacement
                                // turned 4 characters into 7, later positions move by +3.
                                scriptText = scriptText.Remove(i + indexDifference - actionStatement.Length,
                                          actionStatement.Length);
                                scriptText = scriptText.Insert(i + indexDifference - actionStatement.Length,
                                        scriptReplacedText);
                                // This keeps a running total of how much longer or shorter
                                // scriptText has grown compared with the original character array.
                                indexDifference += scriptReplacedText.Length - actionStatement.Length;
                            }

                            actionStatement = string.Empty;
                            #endregion If 2) control kindOfMessage2	
                        }
                    }
                }
            }
            return scriptText;
        }

        /// <summary>
        /// This method handles the symbol change done in XVGA. New symbol name is fetched from AB or Internal device symbol dictionaries.
        /// </summary>
        private static string ReplaceDeviceAddress(string originalDeviceAddress,
            Dictionary<string, string> abReplacedTagNameDict,
            Dictionary<string, byte> deviceSymbolDictionary,
            List<DevicePropertyStruct> internalDevicePropertyList,
            List<DevicePropertyStruct> externalDevicePropertyList, bool isABOrVelledex)
        {
            string replacedDeviceAddress = originalDeviceAddress;

            try
            {
                // Addresses with a port prefix are looked up as whole strings in the AB table only
                // when the flag is set. Anything else falls through to the symbol-based path.
                if (isABOrVelledex && originalDeviceAddress.Contains(":"))
                {
                    if (abReplacedTagNameDict != null && abReplacedTagNameDict.ContainsKey(originalDeviceAddress))
                    {
                        replacedDeviceAddress = abReplacedTagNameDict[originalDeviceAddress];
                    }
                }
                else
                {
                    // Change the symbol. In NV3 GA, Diverged Script symbols
                    // are stored as it is shown in the Tag Import XML file
                    // In NV2, symbols without special characters are shown
                    // as it is even in Tag Import XML File e.g. Symbol A is shown as A in symbol import file
                    // But symbols that contain special characters like ".", "#" etc are not shown
                    // as it is in Tag Import File and instead are substituted differently
                    // e.g. HGHG3.DETAIL1.docu#control is shown as HGHG3_DETAIL1_docu_control
                    // in Symbol Import file, there are other special characters also that
                    // are similarly replaced, for a complete list of which refer to UpdateDeviceSymbol function
                    // in TagImportDataBase/Tag.cs file in NV3.
                    string originalSymbol = GetSymbolFromDeviceAddress(originalDeviceAddress);
                    // In case in new library the symbol name gets changed, the original symbol will no longer be found in the deviceSymbolDictionary - the dictionary populated from userlibDAT serialization
                    if (deviceSymbolDictionary != null && deviceSymbolDictionary.ContainsKey(originalSymbol))
                    {
                        byte deviceID = deviceSymbolDictionary[originalSymbol];
                        // Internal devices take precedence over external ones when both lists
                        // contain the same device ID.
                        if (internalDevicePropertyList.Any(item => item.DeviceID == deviceID))
                        {
                            replacedDeviceAddress = ReplaceSymbol(originalDeviceAddress, originalSymbol, internalDevicePropertyList.FirstOrDefault(item => item.DeviceID == deviceID).Symbol);
                        }
                        else if (externalDevicePropertyList.Any(item => item.DeviceID == deviceID))
                        {
                            replacedDeviceAddress = ReplaceSymbol(originalDeviceAddress, originalSymbol, externalDevicePropertyList.FirstOrDefault(item => item.DeviceID == deviceID).Symbol);
                        }
                        else if (!GlobalFunctions.IsConvertingOldProjectFromNV3 || originalDeviceAddress.Contains(":") || !originalDeviceAddress.Contains("#"))
                        {
                            replacedDeviceAddress = string.Empty;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged as a warning, and the original address is returned
                // unchanged.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }

            return replacedDeviceAddress;
        }

        /// <summary>
        /// Replace symbols for AB and Internal Symbols
        /// </summary>
        private static string ReplaceSymbol(string originalDeviceAddress, string oldSymbol, string newSymbol)
        {
            string replacedDeviceAddress = originalDeviceAddress;
            string prefixDeviceAddress = string.Empty;

            // Only the text before the first ":" is kept as the prefix, and only the text after it
            // is kept as the base. The prefix is then put back with a single ":".
            if (originalDeviceAddress.Contains(":"))
            {
                // Split the original device address at ":" position
                // to get the prefix(W1:) and the base(A1234) device address strings
                prefixDeviceAddress = originalDeviceAddress.Split(":".ToCharArray())[0];
                originalDeviceAddress = originalDeviceAddress.Substring(originalDeviceAddress.IndexOf(":") + 1);
            }

            // if the old symbol and the new symbol are not matched then only replace the determined new symbol with the old one
            if (!string.Equals(oldSymbol, newSymbol))
            {
                // Symbols which do not have any prefix to them should be changed directly to the new symbol, else first the prefix should be added to the
                // new symbol and then replaced
                if (string.IsNullOrEmpty(prefixDeviceAddress))
                {
                    // This assumes the base starts with oldSymbol. With "ABC12", old "ABC" and new
                    // "XY", the result is "XY12".
                    replacedDeviceAddress = newSymbol + originalDeviceAddress.Substring(oldSymbol.Length);
                }
                else
                {
                    // Fill the prefix and the symbol
                    replacedDeviceAddress = prefixDeviceAddress + ":" + newSymbol + originalDeviceAddress.Substring(oldSymbol.Length);
                }
            }
            
            return replacedDeviceAddress;
        }

        /// <summary>
        /// Returns the leading non-digit part of an address, after any text up to the first ":" has
        /// been removed. If a space is present, the part before the first space is returned
        /// instead.
        /// </summary>
        public static string GetSymbolFromDeviceAddress(string nv2DeviceAddress)
        {
            string symbol = string.Empty;

            // First remove AB port strings, that are present in front of the nv2 Device Addresses
            // For e.g. for AB, the NV2DeviceAddress will be COM2:[1]MyTag.0, where in the 
            // NV3 counterpart, the ":" gets replaced with "_", similarly "[", "]". Hence, while
            // searching for the symbol in the dictionary, we should not search for COM2,
            // We should just search for MyTag.0
            if (nv2DeviceAddress.Contains(":"))
            {
                nv2DeviceAddress = nv2DeviceAddress.Substring(nv2DeviceAddress.IndexOf(":") + 1);
            }

            // A space takes precedence over the digit rule, so "MyTag 1" yields "MyTag" even
            // though it contains digits.
            if (nv2DeviceAddress.Contains(' '))
            {
                // Check whether the nv2DeviceAddress contains a " ". If yes then split
                // and get that symbol.
                symbol = nv2DeviceAddress.Split(' ')[0];
            }
            else
            {
                // Split the Symbol from the nv2DeviceAddress: the symbol is the part
                // in front of the first digit.
                int letterBoundary = 0;
                // If the address has no digit, letterBoundary stays at 0 and the symbol is empty.
                // An address that starts with a digit also yields an empty symbol.
                for (int i = 0; i < nv2DeviceAddress.Length; i++)
                {
                    if (!Regex.IsMatch(nv2DeviceAddress[i].ToString(), "[^0-9]"))
                    {
                        letterBoundary = i;
                        break;
                    }
                }

                symbol = nv2DeviceAddress.Substring(0, letterBoundary);
            }

            return symbol;
        }
    }
}
