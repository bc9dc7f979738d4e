/*
 * Checks device address strings against the documents held by TCEManager, converts them between
 * stored (CDC) and displayed forms, and empties the ones that fail while a project is checked or
 * converted. It also connects these helpers to the script engine. The main path starts at the
 * public ValidateAndRemoveDeviceAddress, which wraps its one filter in a list. The private
 * overload then applies optional name rewrites and the mode rules carried by
 * ValidateDeviceInformation. Finally an inner overload chooses candidate documents by station
 * number and tries each type filter, and a failure clears the address and flags validateInfo.
 * Shared static state includes IsNeedToConvertDeviceName, IsChangeToFTxJ, ChangedExtDeviceID,
 * mapStationNumberDeviceTagName and symbolTable, and RegisterDelegatesForWNVScript must run before
 * any script-side lookup that relies on symbolTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Data.Core;
using TCE;
using TCE.ICore.Data;
using Common.Defines;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using GartaVan.Constants;


namespace WindOINV4.TagManager
{
    public partial class NV3HelperFunctions
    {
       
        /// <summary>
        /// Passes only when three stages succeed in order. First, the general document check with
        /// the filter for the given type. Second, for control-device documents, a property match
        /// for M and D. Third, the symbol (the text before the first digit) must be in the allowed
        /// set for the type. For example, "LDR 0100" with FIRST_WORD_DEVICE gives the symbol "LDR"
        /// and passes, while the same address with ASCII_DEVICE fails. A type not handled below
        /// always returns false once the first stage succeeds.
        /// </summary>
        public static bool ValidateUniversalComProtocolDevice(
            string device, NVDeviceTypeOfUniversalComProtocol type,
            bool isCDCDevice)
        {
            bool isValid = false;
            Document deviceDocument = null;
            string displayDeviceAddress = string.Empty;
            isValid = ValidateDeviceForInternalAndControlDevice(
                device, GetDeviceFilter(type),
                 isCDCDevice, out deviceDocument, out displayDeviceAddress);

            if (isValid && deviceDocument != null)
            {
                // The symbol is read from the CDC form, so an address that is not yet in CDC form
                // is converted first, using the "ALL" filter.
                string deviceDocumentCDCAddress = isCDCDevice ? device : GetCDCDeviceAddressByInputDeviceAddress(device, "ALL", false, false);
                int deviceNumber = 0;
                string species = GetSymbolStringAndDeviceNumber(deviceDocumentCDCAddress, ref deviceNumber);
                // In control-device documents, M must resolve to the internal relay bit property
                // and D to the data register property, compared by their localized names. These
                // two checks are case-sensitive, and other symbols pass this stage unchanged.
                if (deviceDocument.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                {
                    if (species.Equals("M"))
                    {
                        isValid = deviceDocument.GetDeviceProperty(GetDeviceWithoutExternalIDForUniversalComProtocol(deviceDocumentCDCAddress), DeviceAddressFormatType.INPUT_FORMAT).Name.Equals(
                            XMLResourceManager.Default.GetMLString("TCE_CONTROL_DEVICE_INTERNAL_RELAY_BIT_PROPERTY_NAME"));
                    }
                    else if (species.Equals("D"))
                    {
                        isValid = deviceDocument.GetDeviceProperty(GetDeviceWithoutExternalIDForUniversalComProtocol(deviceDocumentCDCAddress), DeviceAddressFormatType.INPUT_FORMAT).Name.Equals(
                            XMLResourceManager.Default.GetMLString("TCE_CONTROL_DEVICE_DATA_REGISTER_PROPERTY_NAME"));
                    }
                }
                if (isValid)
                {
                    // The result is reset here, so from this point only a match in one of the
                    // symbol lists below can make the device valid.
                    isValid = false;
                    if (type == NVDeviceTypeOfUniversalComProtocol.ASCII_DEVICE)
                    {
                        // These comparisons ignore case, so "lm" and "LM" are treated alike.
                        if (species.Equals("LM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LK", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LBM", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isValid = true;
                        }
                    }
                    else if (type == NVDeviceTypeOfUniversalComProtocol.FIRST_WORD_U_WORD_U_DEVICE)
                    {
                        if (species.Equals("LM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LK", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LBM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("M", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isValid = true;
                        }
                    }
                    else if (type == NVDeviceTypeOfUniversalComProtocol.FIRST_WORD_ASCII_DEVICE)
                    {
                        if (species.Equals("LM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LK", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LBM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("M", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("I", StringComparison.InvariantCultureIgnoreCase)
                        )
                        {
                            isValid = true;
                        }
                    }
                    else if (type == NVDeviceTypeOfUniversalComProtocol.FIRST_WORD_ASCII_U_WORD_U_DEVICE)
                    {
                        if (species.Equals("LM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LK", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LBM", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("M", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("Q", StringComparison.InvariantCultureIgnoreCase)
                        )
                        {
                            isValid = true;
                        }
                    }
                    else if (type == NVDeviceTypeOfUniversalComProtocol.FIRST_WORD_U_DEVICE)
                    {
                        if (species.Equals("LDR", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LKR", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LBR", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isValid = true;
                        }
                    }
                    else if (type == NVDeviceTypeOfUniversalComProtocol.FIRST_WORD_DEVICE)
                    {
                        if (species.Equals("LDR", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LKR", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("LBR", StringComparison.InvariantCultureIgnoreCase) ||
                        species.Equals("D", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isValid = true;
                        }
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Returns the text after the first colon, dropping the external station prefix. IndexOf
        /// gives -1 when there is no colon, so the whole string comes back. For example, "3:D 0010"
        /// gives "D 0010", and "D 0010" is returned unchanged.
        /// </summary>
        public static string GetDeviceWithoutExternalIDForUniversalComProtocol(string cdcDevice)
        {
            int splitDeviceAddressIndex = cdcDevice.IndexOf(":");
            return cdcDevice.Substring(splitDeviceAddressIndex + 1); // Change to (target_index + 1) else ':' is dependency sign which will be use in the symbol string.
        }

             /// <summary>
             /// Removes all spaces and the station prefix, then splits at the first digit. For
             /// example, "2:LM 0100" becomes "LM0100", which gives the symbol "LM" and deviceNumber
             /// 100, because the number is parsed as decimal and the leading zeros drop. With no
             /// digit the symbol is empty and deviceNumber keeps its incoming value. The caller's
             /// value is also kept when the tail does not parse as an int, but the symbol is still
             /// returned.
             /// </summary>
             public static string GetSymbolStringAndDeviceNumber(string deviceAddress, ref int deviceNumber)
        {
            string species = string.Empty;
                deviceAddress = GetDeviceWithoutExternalIDForUniversalComProtocol(deviceAddress.Replace(" ", string.Empty));
            int firstNumberIndex = WindOINV3.CDC.Helper.FindFirstNumberInString(deviceAddress);

            if (firstNumberIndex >= 0)
            {
                species = deviceAddress.Substring(0, firstNumberIndex);
                int decNum = 0;
                if (int.TryParse(deviceAddress.Substring(firstNumberIndex), out decNum))
                {
                    deviceNumber = decNum;
                }
            }
            return species;
        }

        /// <summary>
        /// Validates the address against one document and the given filter. On success it sets the
        /// display address according to the kind of program file. It always hands back the
        /// document, even when the internal-only rule then rejects it. An empty address returns
        /// false with an empty display string and a null document.
        /// </summary>
        private static bool ValidateDeviceAddressInDocument(string deviceAddress, Document doc,
            string deviceTypeFilter, bool isCDCStoreDevice, bool isInternalOnly, out string displayDeviceAddress, out Document deviceDocument)
        {
            bool isValidDevice = false;
            deviceDocument = null;
            displayDeviceAddress = string.Empty;

            #region NV3 store device in old to display device directly
            string oldDeviceAddress = string.Empty;
            // For a TALVINIA program file with a stored CDC address, the original text is kept.
            // The display conversion then uses the stored string instead of the form normalized by
            // the validation call.
            bool isStoreDeviceAddressStringInOldFormat = isCDCStoreDevice && doc.PrgFile != null && doc.PrgFile.DeviceFormat == DeviceAddressFormat.TALVINIA;
            if (isStoreDeviceAddressStringInOldFormat)
            {
                oldDeviceAddress = string.Copy(deviceAddress);
            }

            #endregion


            // The validation call writes its normalized output back into deviceAddress, so every
            // branch below works on that form, except where the old-format copy is chosen.
            if (!string.IsNullOrEmpty(deviceAddress) && TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, deviceAddress, out deviceAddress, deviceTypeFilter))
            {
                if (doc.PrgFile.IsABNativeTag()
                    || doc.PrgFile.IsVelledexProtocol()
                    || doc.PrgFile.IsABMicro800ControllerTag())
                {
                    displayDeviceAddress = isCDCStoreDevice ? GetDeviceAddressAsPerDeviceTagNameSettings(deviceAddress) : deviceAddress;
                    deviceAddress = GetDeviceAddressForCDCStorage(deviceAddress);
                }
                else if (doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    displayDeviceAddress = isCDCStoreDevice ? GetDeviceAddressAsPerDeviceTagNameSettings(deviceAddress) : deviceAddress;
                    deviceAddress = GetDRAVEVIODeviceAddressForCDCStorage(deviceAddress, doc);
                }
                else
                {
                    // Stored CDC addresses are used as they are (or in their old-format copy),
                    // while display input is converted to CDC values first. Either way, the
                    // display text is then derived from the CDC form.
                    deviceAddress = isCDCStoreDevice ? (
                        isStoreDeviceAddressStringInOldFormat ? oldDeviceAddress : deviceAddress) : GetDeviceAddressForCDCValues(deviceAddress, doc);
                    displayDeviceAddress = GetDisplayDeviceAddressByCDCValues(deviceAddress, true);
                }

                // With isInternalOnly set, addresses found in a host program document or a
                // control-device document are rejected. Otherwise any address the document accepts
                // is valid.
                isValidDevice = isInternalOnly ? !doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) &&
                    !doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText) : true;
                deviceDocument = doc;
            }

            return isValidDevice;
        }

        /// <summary>
        /// For display input, the tag name is resolved to an address and its station number is
        /// extracted. The station number is blanked unless it is valid for CDC storage or for
        /// non-CDC storage. For a stored Velledex string, the part before the colon is swapped for
        /// its mapped tag name when the map has that station. For example, "5:…" with "5" mapped to
        /// "TagA" becomes "TagA:…", and the colon is kept.
        /// </summary>
        private static string GetTALVINIADeviceAddress(Document doc, ref string stationNo, string inputDeviceAddress, bool isCDCStoreDevice)
        {
            string deviceCDCAddress = string.Empty;

            if (!isCDCStoreDevice)
            {
                deviceCDCAddress = GetDeviceAddressForTagName(inputDeviceAddress, doc);
                stationNo = GetStationNumberFromDeviceAddress(deviceCDCAddress, false);
                if (!ValidateStationNumberForCDCStorage(stationNo) && !ValidateStationNumberForNonCDCStorage(stationNo))
                {
                    stationNo = string.Empty;
                }
            }
            else
            {
                deviceCDCAddress = inputDeviceAddress;

                if (IsVelledexString(deviceCDCAddress))
                {
                    string stationNumber = deviceCDCAddress.Substring(0, deviceCDCAddress.IndexOf(":"));
                    if (mapStationNumberDeviceTagName.ContainsKey(stationNumber))
                    {
                        deviceCDCAddress = mapStationNumberDeviceTagName[stationNumber] + deviceCDCAddress.Substring(deviceCDCAddress.IndexOf(":"));
                    }
                }
            }
            return deviceCDCAddress;
        }

        #region Extension methods
        /// <summary>
        /// Convenience overload for a single type filter. It behaves exactly like the list version
        /// with a one-item list.
        /// </summary>
        public static bool ValidateAndRemoveDeviceAddress(ref string cdcDeviceAddress, string deviceTypeFilter,
              ValidateDeviceInformation validateInfo, bool isInternalDeviceOnly = false)
        {
            return ValidateAndRemoveDeviceAddress(ref cdcDeviceAddress, new List<string>() { deviceTypeFilter }, validateInfo, isInternalDeviceOnly);
        }

        /// <summary>
        /// Returns true when the address is kept, possibly rewritten, and false when it has been
        /// emptied. An address that is null or empty on entry returns false, and it is not counted
        /// as a removal, because the whole block below is skipped.
        /// </summary>
        private static bool ValidateAndRemoveDeviceAddress(ref string cdcDeviceAddress, List<string> deviceTypeFilterList,
            ValidateDeviceInformation validateInfo, bool isInternalDeviceOnly = false)
        {
            bool isValid = false;
            if (!string.IsNullOrEmpty(cdcDeviceAddress))
            {
                // When name conversion is on, a leading "LEX " or "LEY " is rewritten to the "#I"
                // or "#Q" symbol and renumbered for the target type before any check runs.
                if (IsNeedToConvertDeviceName)
                {
                    Regex lexRegEx = new Regex("^LEX ", RegexOptions.CultureInvariant);
                    Regex leyRegEx = new Regex("^LEY ", RegexOptions.CultureInvariant);
                    if (lexRegEx.IsMatch(cdcDeviceAddress))
                    {
                        cdcDeviceAddress = FormatIQDeviceForOITypeConversion(cdcDeviceAddress.Replace("LEX", "#I"), "#I");
                    }
                    else if (leyRegEx.IsMatch(cdcDeviceAddress))
                    {
                        cdcDeviceAddress = FormatIQDeviceForOITypeConversion(cdcDeviceAddress.Replace("LEY", "#Q"), "#Q");
                    }
                }

                // The single "&" evaluates both operands. While an NV3 project is being converted
                // for an internal-only field, any address with a station prefix is emptied here,
                // and the mode branches below can still overwrite isValid.
                if (GlobalFunctions.IsConvertingOldProjectFromNV3 & isInternalDeviceOnly)
                {
                    DeleteExternalDevice(ref cdcDeviceAddress, ref isValid);
                }
               

                // In ValidateAndReplaceDevices mode, addresses that are not in ValidateDevices are
                // kept without any document check. Only the listed ones go on to replacement and
                // full validation in the last branch.
                if (validateInfo.ValidateMode == ValidateDeviceMode.ValidateAndReplaceDevices
                    && !validateInfo.ValidateDevices.Contains(cdcDeviceAddress))
                {
                    isValid = true;
                }
                else if (validateInfo.ValidateMode == ValidateDeviceMode.RemoveAndReplaceDevices)
                {
                    if (validateInfo.ValidateDevices.Contains(cdcDeviceAddress))
                    {
                        isValid = false;
                    }
                    else if (validateInfo.ReplaceDeviceDict != null && validateInfo.ReplaceDeviceDict.ContainsKey(cdcDeviceAddress))
                    {
                        cdcDeviceAddress = validateInfo.ReplaceDeviceDict[cdcDeviceAddress];
                        isValid = true;
                    }
                    else
                    {
                        isValid = true;
                    }
                }
                else
                {
                    // The replacement is applied before validation, so it is the replacement
                    // address that must be accepted by a document.
                    if (validateInfo.ValidateMode == ValidateDeviceMode.ValidateAndReplaceDevices
                        && validateInfo.ReplaceDeviceDict != null
                        && validateInfo.ReplaceDeviceDict.ContainsKey(cdcDeviceAddress))
                    {
                        cdcDeviceAddress = validateInfo.ReplaceDeviceDict[cdcDeviceAddress];
                    }
                    ValidateAndRemoveDeviceAddress(ref cdcDeviceAddress, deviceTypeFilterList, validateInfo, ref isValid);
                }
                
                // Failure empties the address and records both the removal and the modified state
                // of the current screen, so the caller can tell that something was dropped.
                if (!isValid)
                {
                        cdcDeviceAddress = string.Empty;
                        validateInfo.AnyDeviceRemoved = true;
                        validateInfo.UpdateModifyFlagForCurrentScreen();
                }
            }
            return isValid;
        }

        /// <summary>
        /// Finds the first device property in the main program document whose key contains the
        /// symbol. It then takes the number starting at the first digit, adds 30 and pads the
        /// result to the property's digit count. For example, "#I 0005" with a Digit of 4 becomes
        /// "#I 0035". The input comes back unchanged when there is no property or the number does
        /// not parse.
        /// </summary>
        private static string FormatIQDeviceForOITypeConversion(string device, string deviceSymbol)
        {
            string outputDevice = device;
            if (TCEManager.Instance.DocMgr.Documents != null)
            {
                Document doc = TCEManager.Instance.DocMgr.Documents[TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText];

                if (doc.DeviceProperties != null)
                {
                    int decNum = 0;
                    var deviceProperty = doc.DeviceProperties.FirstOrDefault(p => p.Key.Contains(deviceSymbol)).Value;

                    if (deviceProperty != null)
                    {
                        int firstNumberIndex = WindOINV3.CDC.Helper.FindFirstNumberInString(device);

                        if (firstNumberIndex >= 0 && int.TryParse(device.Substring(firstNumberIndex), out decNum))
                        {
                            outputDevice = deviceSymbol + " " + (decNum + 30).ToString().PadLeft((int)deviceProperty.Digit, '0');
                        }
                    }
                }
            }
            return outputDevice;
        }

        /// <summary>
        /// Sets valid from a check against the documents. The station number decides which
        /// documents are tried. The first document and filter that accept the address win, and the
        /// address is rewritten into CDC form.
        /// </summary>
        private static void ValidateAndRemoveDeviceAddress(ref string cdcDeviceAddress,
            List<string> deviceTypeFilterList, ValidateDeviceInformation validateInfo, ref bool valid)
        {
            valid = false;

            #region for convert code help
             // The host is the text before the first colon. For host "0": during NV3 conversion,
             // the device part is renumbered. Otherwise, a positive ChangedExtDeviceID replaces
             // the "0", so "0:D 0010" with an ID of 2 becomes "2:D 0010". In all other cases the
             // address is emptied.
             if (IsChangeToFTxJ)
            {
                string host = cdcDeviceAddress.Split(":".ToCharArray())[0];

                if (host == "0")
                {
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3)
                    {
                        string deviceNumber = cdcDeviceAddress.Split(":".ToCharArray())[1];
                        ReplaceDeviceForNV3(ref deviceNumber);
                        cdcDeviceAddress = host + ":" + deviceNumber;
                          }
                    else if (ChangedExtDeviceID > 0)
                    {
                        cdcDeviceAddress = ChangedExtDeviceID.ToString() + cdcDeviceAddress.Substring(host.Length);
          
                    }
                    else
                    {
                        cdcDeviceAddress = string.Empty;
                        }
                }
            }
            #endregion
            string deviceInDisplay = string.Empty;
            string deviceStationNumber = GetStationNumberFromDeviceAddress(cdcDeviceAddress, false);
            // Without a station number, ALL mode checks the address only against the first
            // document in the collection, trying each filter in turn. Every other mode accepts the
            // address without a check.
            if (string.IsNullOrEmpty(deviceStationNumber))
            {
                if (validateInfo.ValidateMode == ValidateDeviceMode.ALL)
                {
                    var firstDoc = TCEManager.Instance.DocMgr.Documents.ElementAt(0);
                    Document doc = firstDoc.Value;
                    foreach (string deviceTypeFilter in deviceTypeFilterList)
                    {
                        if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, cdcDeviceAddress, out deviceInDisplay,
                            deviceTypeFilter))
                        {
                            cdcDeviceAddress = GetDeviceAddressForCDCValues(deviceInDisplay, doc);
                            valid = true;
                            break;
                        }
                    }
                }
                else
                {
                    valid = true;
                }
            }
            else
            {
                // In OnlyExternalStationNumbers mode, a CDC station that is not in
                // ValidateExternalStationNumbers is kept without a document check.
                if (ValidateStationNumberForCDCStorage(deviceStationNumber) && validateInfo.ValidateMode == ValidateDeviceMode.OnlyExternalStationNumbers
                    && !validateInfo.ValidateExternalStationNumbers.Contains(deviceStationNumber))
                {
                    valid = true;
                }
                else if (ValidateStationNumberForCDCStorage(deviceStationNumber))
                {
                    // Scans every document but skips the main program document. It also skips
                    // control-device and host documents whose external device ID differs from the
                    // address's station, so only the matching external document can accept it. A
                    // station number that fails the CDC-storage check leaves valid false, which
                    // makes the caller remove the address.
                    foreach (Document doc in TCEManager.Instance.DocMgr.Documents.Values)
                    {
                        if (ValidateStationNumberForCDCStorage(deviceStationNumber) && (doc.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText)
                            || ((doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText) || doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText))
                            && !deviceStationNumber.Equals(GetExternalDeviceIDForExternalDeviceName(GetExternalDeviceNameFromProgramName(doc.PrgFileName)))))) { continue; }

                        foreach (string deviceTypeFilter in deviceTypeFilterList)
                        {
                            if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, cdcDeviceAddress, out deviceInDisplay, deviceTypeFilter))
                            {
                                deviceInDisplay = GetDeviceAddressAsPerDeviceTagNameSettings(deviceInDisplay);
                                cdcDeviceAddress = GetDeviceAddressForCDCValues(deviceInDisplay, doc);
                                valid = true;
                                break;
                            }
                        }
                        if (valid)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Any address that contains a colon, meaning any address with a station prefix, is emptied
        /// and marked invalid. Every other address is kept as valid.
        /// </summary>
        private static void DeleteExternalDevice(ref string cdcDeviceAddress ,ref bool valid)
        {
            valid = true;
            if (cdcDeviceAddress.Contains(":"))
            {
                cdcDeviceAddress = string.Empty;
                valid = false;
            }
        }
        
        private static void ReplaceDeviceForNV3(ref string cdcDeviceAddress)
        {
            if (cdcDeviceAddress.Contains(' '))
            {
                Document doc = TCEManager.Instance.DocMgr.Documents[TCEProgramFilesInfoForWNV.Instance.ControlDeviceText];
                string hostSymbol = cdcDeviceAddress.Split(' ')[0];

                if (hostSymbol.Equals("I"))
                {
                    int decNum = int.Parse(cdcDeviceAddress.Split(' ')[1]);
                    cdcDeviceAddress = hostSymbol + " " + ChangeDeviceNo(doc.DeviceProperties.FirstOrDefault(p => p.Key.Contains(hostSymbol)).Value.Digit, DeviceRangeForI, decNum);
                }
                else if (hostSymbol.Equals("Q"))
                {
                    int decNum = int.Parse(cdcDeviceAddress.Split(' ')[1]);
                    cdcDeviceAddress = hostSymbol + " " + ChangeDeviceNo(doc.DeviceProperties.FirstOrDefault(p => p.Key.Contains(hostSymbol)).Value.Digit, DeviceRangeForQ, decNum);
                }
            }
        }

        /// <summary>
        /// The first range whose Item1..Item2 (both inclusive) contains the number adds Item3 to
        /// it. When no range matches, the number is kept, and the result is always zero-padded to
        /// digit. For example, a range (0, 7, 100) with number 5 and digit 4 gives "0105".
        /// </summary>
        private static string ChangeDeviceNo(uint digit, List<Tuple<int, int, int>> deviceRangeLst, int deviceNo)
        {
            for (int i = 0; i < deviceRangeLst.Count; i++)
            {
                var deviceRange = deviceRangeLst[i];
                if (deviceNo >= deviceRange.Item1 && deviceNo <= deviceRange.Item2)
                {
                    deviceNo += deviceRange.Item3;
                    break;
                }
            }
            return deviceNo.ToString().PadLeft((int)digit, '0');
        }

        public static void ValidateAndRemoveDeviceAddressForScript(ValidateDeviceInformation validateInfo, ref string scriptData)
        {
            // The flag is set only for the validation pass. It is not reset if the call throws.
            TCEManager.Instance.IsCompileScript = true;
            // ConvertScriptDeviceAddress and validateInfo are handed to ProcessOperationForScript,
            // and the text it returns replaces scriptData.
            scriptData = ProcessOperationForScript(scriptData, ConvertScriptDeviceAddress, CallMethod.ValidateDeviceAddress,
                        new object[] { validateInfo });
            TCEManager.Instance.IsCompileScript = false;
        }

        /// <summary>
        /// Returns true as soon as any document accepts the address under any of the filters. It
        /// never rewrites the address. An empty address or an empty filter list gives false.
        /// </summary>
        public static bool ValidateDeviceAddressInTCE(string cdcStoreDeviceAddress, List<string> deviceTypeFilterList)
        {
            bool isValidDevice = false;
            string documentAddress = string.Empty;
            if (!string.IsNullOrEmpty(cdcStoreDeviceAddress))
            {
                foreach (Document doc in TCEManager.Instance.DocMgr.Documents.Values)
                {
                    for (int index = 0; index < deviceTypeFilterList.Count; index++)
                    {
                        if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, cdcStoreDeviceAddress, out documentAddress, deviceTypeFilterList[index]))
                        {
                            isValidDevice = true;
                            break;
                        }
                    }
                    if (isValidDevice)
                        break;
                }
            }

            return isValidDevice;
        }


        #endregion
        #region Script methods

        /// <summary>
        /// Stores the symbol table in the static field that the script struct lookups use, and
        /// binds this class's helpers to the script handler and compiler delegates. It has to run
        /// before scripts are compiled or edited, or those delegates stay unbound.
        /// </summary>
        public static void RegisterDelegatesForWNVScript(ISymbolTable wnvSymbolTable)
        {
            symbolTable = wnvSymbolTable;
            ScriptHandler.Instance.CheckBitDevice = IsBitDevice;
            ScriptHandler.Instance.GetDeviceStruct = GetSerializationDeviceStructForScript;

            ScriptHandler.Instance.delInsertDeviceWNV3 = ShowTCEDialogForScript;

            ScriptHandler.Instance.GetIncrementedDeviceStructs = GetIncrementedDeviceStructs;

            WindLDR.ScriptManager.ScriptCompiler.CCompiler.delGetDeviceAddressForTagNameNoDoc = GetDeviceAddressForTagName;
            ScriptHandler.Instance.delGetTagNameForDeviceAddress = GetDisplayDeviceAddressByCDCValues;
            ScriptHandler.Instance.delegateValidateDeviceAddress = ValidateDeviceAddress;
            ScriptHandler.Instance.ConvertDeviceAddressFromCDCToDisplay = ConvertDeviceAddressFromCDCToDisplay;
            ScriptHandler.Instance.ConvertDeviceAddressFromDisplayToCDC = ConvertDeviceAddressFromDisplayToCDC;
            ScriptHandler.Instance.GetCDCDeviceAddress = GetDeviceAddressForCDCValues;

            ScriptHandler.Instance.delVerifyDeviceInBracket = VerifyDeviceInBracket;
            ScriptHandler.Instance.delGetDeviceForDeviceAddress = GetDeviceForDeviceAddress;
        }

        /// <summary>
        /// This method returns the device structure
        /// </summary>
        /// <param name="deviceAddress">Address of device for validation for script</param>
        /// <returns>Returns the filled device struct</returns>
        public static DEVICE_STRUCT GetSerializationDeviceStructForScript(string deviceAddress)
        {
            DEVICE_STRUCT serializationStruct;
            // This starting value does not survive, because ValidateDeviceAddress always assigns
            // doc through its out parameter.
            Document doc = TCEManager.Instance.DocMgr.activeEditorDocument;
            // A valid address is converted to CDC form and added to the symbol table if it is new,
            // then the struct is built from it. An invalid address still produces a struct, from a
            // CDC conversion made without a document.
            if (ValidateDeviceAddress(deviceAddress, "ALL", out doc, false, false))
            {
                string cdcAddress = GetDeviceAddressForCDCValues(deviceAddress, doc);
                CheckAndAddNewSymbol(cdcAddress, cdcAddress, string.Empty, symbolTable, false);
                serializationStruct = GetSerializationDeviceStruct(cdcAddress, symbolTable, out doc);
            }
            else
            {
               
                serializationStruct = GetSerializationDeviceStruct(GetDeviceAddressForCDCValues(deviceAddress, null), symbolTable, out doc);
            }
            return serializationStruct;
        }

        /// <summary>
        /// Looks up the registered CDC entry for the stored address, with optional AB user tag
        /// names, and turns it into a serialization struct.
        /// </summary>
        public static DEVICE_STRUCT GetSerializationDeviceStruct(string cdcStoreDeviceAddress, ISymbolTable nv3SymbolTable, out Document doc, Dictionary<int, Dictionary<int, UserTagName>>
            abUserTagNameDict = null)
        {
            return GetSerializationDeviceStruct(GetRegisteredCDC(cdcStoreDeviceAddress, nv3SymbolTable, abUserTagNameDict), out doc);
        }

        /// <summary>
        /// A null entry yields the struct from DEVICE_STRUCT(true) and a null document. When the
        /// device property reports a gradual of 16, Address is used as it is. Otherwise its decimal
        /// digits are read again as hex, so an Address of 100 becomes 0x100 = 256.
        /// </summary>
        private static DEVICE_STRUCT GetSerializationDeviceStruct(RegisteredDeviceCDC registeredDeviceCDC, out Document doc)
        {
            DEVICE_STRUCT serializationStruct = new DEVICE_STRUCT(true);
            doc = null;
            if (registeredDeviceCDC != null)
            {
                ulong deviceAddressInDec = 0;
                DeviceProperty deviceProperty = FindDevProperty(registeredDeviceCDC.DeviceID, registeredDeviceCDC.PortNo, out doc);
                if (deviceProperty != null && deviceProperty.GetGradual() == 16)
                {
                    deviceAddressInDec = registeredDeviceCDC.Address;
                }
                else
                {
                    deviceAddressInDec = ulong.Parse(registeredDeviceCDC.Address.ToString(), System.Globalization.NumberStyles.HexNumber);
                }

                serializationStruct.DeviceID = registeredDeviceCDC.DeviceID;
                serializationStruct.PortNo = registeredDeviceCDC.PortNo;
                serializationStruct.Bit = (byte)registeredDeviceCDC.Bit;
                serializationStruct.Dummy = 0;
                serializationStruct.Address = (uint)deviceAddressInDec;
            }
            return serializationStruct;
        }

        /// <summary>
        /// Builds the deviceCount − 1 structs that follow the current one; the current struct is
        /// not included. When no document is given or found, the list is empty. With a count of 0
        /// or 1, nothing is added either.
        /// </summary>
        public static List<DEVICE_STRUCT> GetIncrementedDeviceStructs(string cdcDeviceAddress, DEVICE_STRUCT currentDeviceStruct, int deviceCount, Document doc = null)
        {
            if (doc == null)
                FindDevProperty(currentDeviceStruct.DeviceID, currentDeviceStruct.PortNo, out doc);
            List<DEVICE_STRUCT> arrayDeviceStructs = new List<DEVICE_STRUCT>();
            DEVICE_STRUCT sameDeviceStruct = new DEVICE_STRUCT(currentDeviceStruct);
            if (doc != null)
            {
                if (doc.PrgFile.IsVelledexProtocol() || doc.PrgFile.IsABNativeTag()
                    || doc.PrgFile.IsABMicro800ControllerTag() || doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    // For these protocols, each step adds one to Address. The loop stops after
                    // adding an address whose low byte is 255. For example, starting at 509 with a
                    // count of 5, it adds 510 and 511 and then stops, because 511 % 256 + 1 = 256.
                    for (int i = 1; i < deviceCount; i++)
                    {
                        ++sameDeviceStruct.Address;
                        arrayDeviceStructs.Add(sameDeviceStruct);
                        if (sameDeviceStruct.Address % 256 + 1 == 256)
                        {
                            //In velledex and ab, one station can only move inside the current station
                            break;
                        }
                    }
                }
                else
                {
                    // Other documents supply the address range themselves. Entries are read from
                    // index 1 onward, and the text after the first space is parsed as hex. For
                    // example, "D 0010" gives 16. An entry without a space reuses the previous
                    // number text, a failed parse sets Address to 0, and a shorter range ends the
                    // loop early.
                    List<string> deviceAddressList = TCEManager.Instance.GetAddressRange(doc, cdcDeviceAddress, deviceCount, null, false, true);
                    string deviceNumberStr = string.Empty;
                    for (int i = 1; i < deviceCount && deviceAddressList.Count > i; i++)
                    {
                        cdcDeviceAddress = deviceAddressList[i];
                        string[] deviceAddressComponents = cdcDeviceAddress.Split(" ".ToCharArray()[0]);
                        if (deviceAddressComponents.Count() > 1)
                            deviceNumberStr = deviceAddressComponents[1];
                        uint.TryParse(deviceNumberStr, System.Globalization.NumberStyles.HexNumber, null, out sameDeviceStruct.Address);
                        arrayDeviceStructs.Add(sameDeviceStruct);
                    }
                }
            }
            return arrayDeviceStructs;
        }

        /// <summary>
        /// It returns 0 if this displayDeviceAddress is a valid bit device address
        /// and -1 if not.
        /// </summary>
        /// <param name="displayDeviceAddress">String of device address in scripting data type.</param>
        /// <returns>Returns 0 if bit device, -1 otherwise</returns>
        public static int IsBitDevice(string displayDeviceAddress)
        {
            if (!ValidateDeviceAddress(displayDeviceAddress, "BIT_R_RW"))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// The result depends on the numeric order of eEntityType. It covers two inclusive ranges,
        /// two single types, and the values one and seven above ENTITY_ANNUNCIATOR, so reordering
        /// the enum changes which entities qualify.
        /// </summary>
        public static bool IsVisibilityConditionApply(eEntityType entityType)
        {
            bool isVisibilityApply = false;
            int entType = (int)entityType;
            int preHVACType = (int)eEntityType.ENTITY_ANNUNCIATOR + 1;
            int aftHVACType = (int)eEntityType.ENTITY_ANNUNCIATOR + 7;
            if (entType >= (int)eEntityType.E_BITBUTTON && entType <= (int)eEntityType.E_QRCODEDISPLAY
                || entType == (int)eEntityType.ENTITY_NONTOUCH_NUMERICAL_INPUT
                || entType == (int)eEntityType.ENTITY_ITEMLIST
                || (entType >= (int)eEntityType.ENTITY_XY_SCATTER_GRAPH && entType <= (int)eEntityType.ENTITY_HISTORIC_TREND_GRAPH)
                || entType == preHVACType || entType == aftHVACType)
            {
                isVisibilityApply = true;
            }

            return isVisibilityApply;

        }

        #region Script Manager Helpers

        /// <summary>
        /// Returns the localized label for a script data type, with the English text as fallback.
        /// DoubleWord maps to "Long" and Real to "Float", and any type not listed gives an empty
        /// string.
        /// </summary>
        public static string GetScriptDataType(eDataType a_eDataType)
        {
            XMLResourceManager mlManager = XMLResourceManager.Default;
            string returnData = string.Empty;

            switch (a_eDataType)
            {
                case eDataType.E_DT_WORD:
                    returnData = mlManager.GetMLString("IDS_Word", "Word");
                    break;
                case eDataType.E_DT_INTEGER:
                    returnData = mlManager.GetMLString("IDS_Integer", "Integer");
                    break;
                case eDataType.DOUBLE:
                    returnData = mlManager.GetMLString("IDS_Double", "Double");
                    break;
                case eDataType.DoubleWord:
                    returnData = mlManager.GetMLString("IDS_Long", "Long");
                    break;
                case eDataType.Real:
                    returnData = mlManager.GetMLString("IDS_Float", "Float");
                    break;
                case eDataType.E_DT_BCD4:
                    returnData = mlManager.GetMLString("IDS_BCD4", "BCD4");
                    break;
                case eDataType.E_DT_BCD8:
                    returnData = mlManager.GetMLString("IDS_BCD8", "BCD8");
                    break;
            }
            return returnData;
        }

        /// <summary>
        /// Returns the resource key text for the "write only changed" option. The control-device
        /// wording is chosen when the current OI type has control devices enabled.
        /// </summary>
        public static string GetChkWriteOnlyChangedTagForScript()
        {
            string stributeString = "TXT=WNV_GLOBAL_SCRIPT_ONLY_WRITE_CHANGED";

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            { stributeString = "TXT=WNV_GLOBAL_SCRIPT_ONLY_WRITE_CHANGED_CONTROL_DEVICE"; }

            return stributeString;
        }

        #endregion
        #endregion
    }
}
