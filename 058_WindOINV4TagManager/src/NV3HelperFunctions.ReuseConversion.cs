/*
 * Converts device addresses saved in a reused or older project into address strings that are valid
 * for the documents now loaded, and flags devices that cannot be carried over.
 * ConvertReuseProjectScriptAddress is the entry point for script addresses. It sends host-device
 * text through the LK/LKR range check. It sends AB-tag documents through the tag filter and
 * validation path. Other addresses are looked up as saved RegisteredDeviceCDC values and passed to
 * ConvertReuseProjectDeviceAddress. That method compares the saved document with the current one
 * before rebuilding text with GetCDCDeviceAddressByDeviceCDC. The shared DeviceRemoved flag and a
 * static lookup cache carry state between calls, and some helpers also change the Bit of the
 * RegisteredDeviceCDC passed to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Core;
using Globals;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using WindLDR.Globals;
using System.Globalization;
using Common.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using TCE.Core;
using WindLDR.Globals.Enums;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using GartaVan;

namespace WindOINV4.TagManager
{
    /// <summary>
    /// This class provides static helper methods for NV3 project conversion
    /// to check NV5 TCE element distribution in loaded documents through comparing
    /// the TCE element cdc deviceAddress stored in Rung
    /// </summary>
    public partial class NV3HelperFunctions
    {
        #region "Public Methods"
        /// <summary>
        /// This method is used to get RungCDC device address by device CDC
        /// </summary>
        /// <param name="deviceCDC">RegisteredDeviceCDC object</param>
        /// <param name="isHostDevice"></param>
        /// <param name="MaxLKRAddress"></param>
        /// <param name="MaxLKAddress"></param>
        /// <returns>returns CDC Device Address</returns>
        public static string GetCDCDeviceAddressByDeviceCDC(RegisteredDeviceCDC deviceCDC, ref bool isHostDevice, short MaxLKRAddress = 0, short MaxLKAddress = 0, Dictionary<int, Dictionary<int, string>> abTagIDDict = null)
        {
            // Stays empty when no device property matches the device ID and port, so an unknown
            // device yields an empty string.
            var deviceAddress = string.Empty;
            string hostPLCName = string.Empty;
            // The owning document comes back through the out parameter and is only read once a
            // property has been found.
            TCE.ICore.Data.DeviceProperty device = FindDevProperty(deviceCDC.DeviceID, deviceCDC.PortNo, out Document document);
            if (device != null)
            {
                // isHostDevice is written back to the caller through ref. It is true when the
                // owning program file name contains the host text or the control-device text. It
                // is left as the caller passed it when no property is found.
                isHostDevice = document.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) ||
                    document.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText);
                // Kept for the "ROC Protocol" comparison below, which chooses the TLP-style
                // formatting.
                hostPLCName = document.PrgFile.HostPLCName;
                // The AB tag path requires the port to have a tag dictionary; DRAVEVIO protocol
                // documents are excluded because they use their own tag format below.
                if (isHostDevice && abTagIDDict != null && abTagIDDict.ContainsKey(deviceCDC.PortNo) && !document.PrgFile.IsDRAVEVIOProtocol())
                {
                    // Produces "port:tagname" with an optional ".bit", or an empty string if the
                    // station has no entry. The call can add 16 to deviceCDC.Bit as a side effect.
                    deviceAddress = GetABTagByDeviceCDC(deviceCDC, abTagIDDict);
                    // The validation outputs are discarded, so the tag text built above is
                    // returned whatever the validation finds.
                    if (document.PrgFile.IsABNativeTag())
                    {
                        ABTagValidateHelper.ValidateABNativeTag(document, deviceAddress, out _, out _, "ALL");
                    }
                    else if(document.PrgFile.IsABMicro800ControllerTag())
                    {
                        // Uses the same "ALL" filter as the native-tag check, with the Micro800
                        // validator.
                        ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(document, deviceAddress, out _, out _, "ALL");
                    }
                }
                else if (isHostDevice && document.PrgFile.IsDRAVEVIOProtocol())
                {
                    // A DRAVEVIO address needs an entry for both the port and the station; without
                    // either, the address stays empty.
                    if (abTagIDDict != null && abTagIDDict.ContainsKey(deviceCDC.PortNo))
                    {
                        // The upper bits of the address carry the station number. For example,
                        // Address 0x00030001 gives station 3.
                        int stationNumber = (int)(deviceCDC.Address >> 16);
                        if (abTagIDDict[deviceCDC.PortNo].ContainsKey(stationNumber))
                            deviceAddress = GetDRAVEVIODeviceCDC(deviceCDC, abTagIDDict);
                    }
                    else
                    {
                        deviceAddress = string.Empty;
                    }
                }
                else
                {
                    // Hex text of the stored address. On the non-ROC path, Gradual16 devices parse
                    // it back as hex, which leaves the value unchanged. Other devices read the hex
                    // digits as decimal, so stored 0x100 becomes 100, the inverse of the hex
                    // reparse in GetSavedDeviceCDCInUsedDeviceList.
                    var addr = deviceCDC.Address.ToString("X");
                    // The ROC layout applies only to host devices whose host PLC name matches
                    // exactly.
                    if (isHostDevice && "ROC Protocol".Equals(hostPLCName))
                    {
                        // Padding to eight hex digits gives four byte-sized fields. For example,
                        // 0x0A0B0C01 becomes "0A0B0C01", so the TLP parts are "10", "11" and "12",
                        // and the fourth byte is 1.
                        addr = addr.PadLeft(8, '0');
                        string tlp1 = Convert.ToInt32(addr.Substring(0, 2), 16).ToString();
                        string tlp2 = Convert.ToInt32(addr.Substring(2, 2), 16).ToString();
                        string tlp3 = Convert.ToInt32(addr.Substring(4, 2), 16).ToString();
                        // A non-zero fourth byte shifts the bit into the upper half-word: Bit 3
                        // with attribution 1 becomes bit 19.
                        int checkAttribution = Convert.ToInt32(addr.Substring(6, 2), 16);
                        int bit = 0;
                        // A Bit of 255 means no bit is selected, so bit stays 0 and the
                        // editable-bit argument is false.
                        if (deviceCDC.Bit != 255)
                        {
                            if (checkAttribution == 0)
                                bit = deviceCDC.Bit;
                            else
                                bit = deviceCDC.Bit + 16;
                            deviceAddress = TCEManager.Instance.TceEditorForVelledexDlgHandler.GetTLPStringEditableTLP(tlp1, tlp2, tlp3, device.Symbol, bit, true);
                        }
                        else
                        {
                            deviceAddress = TCEManager.Instance.TceEditorForVelledexDlgHandler.GetTLPStringEditableTLP(tlp1, tlp2, tlp3, device.Symbol, bit, false);
                        }
                    }
                    else
                    {
                        // set device address number
                        if(device.GetGradual() == GradualStatus.Gradual16)
                            deviceCDC.Address = uint.Parse(addr, NumberStyles.HexNumber);
                        else
                            deviceCDC.Address = Convert.ToUInt32(addr);

                        // compose device address part
                        deviceAddress = FormatDeviceAddress(device.Symbol, deviceCDC.Address, device.Digit, device, deviceCDC.Bit);
                        // Out-of-range LK or LKR addresses are cleared here. With the default
                        // maxima of 0, every LK or LKR address is cleared.
                        RemoveInvalidLKAndLKRDeviceAddress(ref deviceAddress, MaxLKRAddress, MaxLKAddress);
                    }
                    // For NV3 host usage remains in NV5 project
                    if (isHostDevice)
                    {
                        // Applies to both the ROC and the normal formatting. Port 2 prefixes "2:"
                        // to the address built above.
                        deviceAddress = deviceCDC.PortNo.ToString() + ":" + deviceAddress;
                    }
                }
            }
            return deviceAddress;
        }

        /// <summary>
        /// Get AB tag by device cdc 
        /// </summary>
        /// <param name="deviceCDC"></param>
        /// <param name="abTagIDDict"></param>
        /// <returns></returns>
        private static string GetABTagByDeviceCDC(RegisteredDeviceCDC deviceCDC, Dictionary<int, Dictionary<int, string>> abTagIDDict)
        {
            string abTag = string.Empty;
            try
            {
                // Splits the packed address. For example, 0x00020001 gives station 2 and variable
                // type 1. With Bit 3, that yields "port:name.19".
                int stationNumber = (int)(deviceCDC.Address >> 16);
                int variableType = (byte)deviceCDC.Address;
                // Indexing abTagIDDict[PortNo] throws if the port is missing. The exception is
                // logged and an empty tag returned, which is why the callers check ContainsKey
                // first.
                if (abTagIDDict[deviceCDC.PortNo].ContainsKey(stationNumber))
                {
                    abTag = deviceCDC.PortNo.ToString() + ":" + abTagIDDict[deviceCDC.PortNo][stationNumber];
                    if (deviceCDC.Bit != 255)
                    {
                        // This changes the caller's RegisteredDeviceCDC, so the adjusted Bit stays
                        // visible after the call returns.
                        if (variableType == 1)
                            deviceCDC.Bit += 16;
                        abTag = abTag + "." + deviceCDC.Bit.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the tag built so far, usually empty, is returned instead
                // of throwing.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            return abTag;
        }

        /// <summary>
        /// Builds a DRAVEVIO address from the same packed station and variable-type fields as the
        /// AB path. The port and station name come from the dictionary, followed by an optional
        /// "/bit" and a data-type suffix. It also adds 16 to deviceCDC.Bit for variable type 1.
        /// </summary>
        private static string GetDRAVEVIODeviceCDC(RegisteredDeviceCDC deviceCDC, Dictionary<int, Dictionary<int, string>> abTagIDDict)
        {
            string abTag = string.Empty;
            try
            {
                int stationNumber = (int)(deviceCDC.Address >> 16);
                int variableType = (byte)deviceCDC.Address;
                if (abTagIDDict[deviceCDC.PortNo].ContainsKey(stationNumber))
                {
                    abTag = deviceCDC.PortNo.ToString() + ":" + abTagIDDict[deviceCDC.PortNo][stationNumber];
                    if (deviceCDC.Bit != 255)
                    {
                        if (variableType == 1)
                            deviceCDC.Bit += 16;
                        // DRAVEVIO addresses separate the bit with "/" rather than "." and then append
                        // a data type derived from the device ID.
                        abTag = abTag + "/" + deviceCDC.Bit.ToString();
                    }
                    // The type suffix is appended even when Bit is 255. For example, port 1 and
                    // station name "T" with no bit give "1:T:" followed by the type.
                    abTag = abTag + ":" + TCE.Core.DRAVEVIOTotalFlowHelper.GetDataTypeByDeviceNumber((int)deviceCDC.DeviceID);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return abTag;
        }

        /// <summary>
        /// This method is used to remove LKR and LK device address if they are greater than the maximum value
        /// </summary>
        /// <param name="deviceName">DeviceName</param>
        /// <param name="maxLKRAddress">Max LKR address</param>
        /// <param name="maxLKAddress">Max LK address</param>
        public static void RemoveInvalidLKAndLKRDeviceAddress(ref string deviceName, short maxLKRAddress, short maxLKAddress)
        {
            uint deviceNumber = 0;
            string tempDeviceAddress = string.Empty;
            try
            {
                // Only names whose first space-separated token is exactly "LKR" or "LK" are
                // range-checked; every other name is left as it is.
                if (deviceName.Split(" ".ToCharArray()[0])[0].Equals("LKR"))
                {
                    // For "LKR 120.3", the number token is "120.3". The code below cuts it at "."
                    // or "-" to get 120.
                    var deviceCount = deviceName.Split(" ".ToCharArray()[0]);
                    if (deviceCount.Count() > 1)
                    {
                        tempDeviceAddress = deviceCount[1];
                    }
                    if (deviceName.Contains("."))
                        deviceNumber = Convert.ToUInt32(tempDeviceAddress.Substring(0, tempDeviceAddress.IndexOf(".".ToCharArray()[0])));
                    else if (deviceName.Contains("-"))
                        deviceNumber = Convert.ToUInt32(tempDeviceAddress.Substring(0, tempDeviceAddress.IndexOf("-".ToCharArray()[0])));
                    else
                        deviceNumber = Convert.ToUInt32(tempDeviceAddress);

                    // The limit is exclusive. With maxLKRAddress 100, 99 is kept and 120 clears
                    // the name. The max minus 1 is computed as an int, so a max of 0 gives -1 and
                    // any number clears the name.
                    deviceName = deviceNumber > maxLKRAddress - 1 ? string.Empty : deviceName;
                }
                else if (deviceName.Split(" ".ToCharArray()[0])[0].Equals("LK"))
                {
                    var deviceCount = deviceName.Split(" ".ToCharArray()[0]);
                    if (deviceCount.Count() > 1)
                    {
                        tempDeviceAddress = deviceCount[1];
                    }
                    // LK numbers are parsed whole. A token with a separator or no token at all
                    // throws, and the catch leaves deviceName unchanged.
                    deviceNumber = Convert.ToUInt32(tempDeviceAddress);
                    deviceName = deviceNumber > maxLKAddress - 1 ? string.Empty : deviceName;
                }
            }
            catch (Exception ex)
            {
                // On any parse failure the name keeps its original value instead of being cleared.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }

        /// <summary>
        /// format reused project scrip
        /// </summary>
        /// <param name="cdcDeviceAddress"></param>
        /// <param name="index"></param>
        /// <param name="maxLKRAddress"></param>
        /// <param name="maxLKAddress"></param>
        /// <param name="abTagIDDict"></param>
        /// <param name="isReused"></param>
        /// <returns></returns>
        public static string ConvertReuseProjectScriptAddress(string cdcDeviceAddress, int index, short maxLKRAddress, short maxLKAddress, Dictionary<int, Dictionary<int, string>> abTagIDDict = null, bool isReused = false)
        {
            // Starts from the input, so a path that produces nothing, such as an unknown saved
            // device, returns the original text.
            var deviceAddress = cdcDeviceAddress;
            if (GlobalFunctions.IsConvertingOldProject)
            {
                // Converting from NV2, we still need LKR device in this case
                string convertedAddress = GetConvertedDeviceAddress(cdcDeviceAddress, maxLKRAddress, maxLKAddress);
                // ValidateDeviceAddressInTCE overwrites convertedAddress through its out
                // parameter. When converting from NV2, the reuse flag is forced to false.
                if (ValidateDeviceAddressInTCE(convertedAddress, "ALL", out convertedAddress, out Document document, GlobalFunctions.IsConvertingOldProjectFromNV2 ? false : isReused))
                    deviceAddress = GetDeviceAddressForCDCValues(convertedAddress, document);
                else
                {
                    deviceAddress = string.Empty;
                    // Marks that a device was dropped. The methods here only ever set this shared
                    // flag to true.
                    DeviceRemoved = true;
                }
            }
            else if (!CheckForHostDevice(cdcDeviceAddress))
            {
                List<string> deviceTypeFilterList = GetDeviceTypeFilterList(index);
                // When the address carries a station number, that number is used as a position
                // into the reused external-communication documents, not as a key.
                var isStationNumber = int.TryParse(GetStationNumberFromDeviceAddress(cdcDeviceAddress), out int stationNumber);
                bool isABTagDocument = false;
                if (isStationNumber)
                {
                    KeyValuePair<string, Document> kvp = ReuseProjectExternalCommunicationDocuments.ElementAt(stationNumber);
                    // An AB native or Micro800 reused document sends the address through the
                    // tag-validation path instead of the device-list lookup.
                    isABTagDocument = kvp.Value.PrgFile.IsABNativeTag() || kvp.Value.PrgFile.IsABMicro800ControllerTag();
                }
                if (isABTagDocument)
                {
                    deviceAddress = ConvertReuseProjectABTagForScript(stationNumber, cdcDeviceAddress, deviceTypeFilterList, abTagIDDict);
                }
                else
                {
                    // The lookup is cached by address text, so repeated calls for the same script
                    // address reuse the first result.
                    RegisteredDeviceCDC registeredDeviceCDC = GetSavedDeviceCDCInUsedDeviceList(cdcDeviceAddress, ReuseProjectDeviceList, ReuseProjectExternalCommunicationDocuments,
                        isReused);

                    // A null result leaves deviceAddress as the input text.
                    if (registeredDeviceCDC != null)
                    {
                        deviceAddress = ConvertReuseProjectDeviceAddress(registeredDeviceCDC, deviceTypeFilterList, maxLKRAddress, maxLKAddress, abTagIDDict);
                        // Each converted address is registered in the symbol table, with the
                        // address used as both name and address.
                        CheckAndAddNewSymbol(deviceAddress, deviceAddress, string.Empty, WNVSymbolTable, false);
                    }
                }
            }
            else
            {
                //Check if the LKR or LK we saved will be deleted after deleting unused LKR and LK devices
                deviceAddress = cdcDeviceAddress;
                // Host addresses are only range-checked for LK and LKR. An emptied result counts
                // as a removed device.
                RemoveInvalidLKAndLKRDeviceAddress(ref deviceAddress, maxLKRAddress, maxLKAddress);
                if (string.IsNullOrEmpty(deviceAddress))
                    DeviceRemoved = true;
                else
                    CheckAndAddNewSymbol(deviceAddress, deviceAddress, string.Empty, WNVSymbolTable, false);
            }
            return deviceAddress;
        }
        #endregion

        #region PrivateMethod
        /// <summary>
        /// This method is used to convert reuse project device address
        /// </summary>
        /// <param name="deviceCDC">Register device CDC</param>
        /// <param name="maxLKRAddress">Max LKR Address</param>
        /// <param name="maxLKAddress">Max LK Address</param>
        /// <returns>returns converted Device Address</returns>
        public static string ConvertReuseProjectDeviceAddress(RegisteredDeviceCDC deviceCDC, List<string> deviceTypeFilterList,
             short maxLKRAddress = 0, short maxLKAddress = 0, Dictionary<int, Dictionary<int, string>> abTagIDDict = null)
        {
            var deviceAddress = string.Empty;
            // The saved property is searched in the reused project's documents. Whether the device
            // is a host device depends only on the saved document's program file name.
            TCE.ICore.Data.DeviceProperty saveDocProperty = FindDevProperty(deviceCDC.DeviceID, deviceCDC.PortNo, out Document saveDocument, ReuseProjectExternalCommunicationDocuments);
            bool isHostDevice = saveDocument != null && (saveDocument.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText)
                || saveDocument.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText));

            Document newDocument;
            if (isHostDevice)
            {
                // The same ID and port are then looked up in the current documents, so the saved
                // and current sides can be compared.
                DeviceProperty currentDataDocProp = FindDevProperty(deviceCDC.DeviceID, deviceCDC.PortNo, out newDocument);
                // The checks run in order, and either side being AB native picks the tag path.
                // CheckForABNativeTag then removes the device unless both sides are of the same
                // tag kind.
                if ((saveDocument != null && saveDocument.PrgFile.IsABNativeTag()) || (newDocument != null && newDocument.PrgFile.IsABNativeTag()))
                {
                    deviceAddress = CheckForABNativeTag(saveDocument, newDocument, abTagIDDict, deviceCDC, deviceTypeFilterList);
                }
                else if ((saveDocument != null && saveDocument.PrgFile.IsABMicro800ControllerTag()) || (newDocument != null && newDocument.PrgFile.IsABMicro800ControllerTag()))
                {
                    // The same helper covers Micro800, because it checks native and Micro800 pairs
                    // separately.
                    deviceAddress = CheckForABNativeTag(saveDocument, newDocument, abTagIDDict, deviceCDC, deviceTypeFilterList);
                }
                else if ((saveDocument != null && saveDocument.PrgFile.IsDRAVEVIOProtocol()) || (newDocument != null && newDocument.PrgFile.IsDRAVEVIOProtocol()))
                {
                    // As with AB tags, a DRAVEVIO document on either side routes here, and the
                    // helper needs both sides to be DRAVEVIO.
                    deviceAddress = CheckForReuseDRAVEVIODevice(saveDocument, newDocument, abTagIDDict, deviceCDC, deviceTypeFilterList);
                }
                else if (saveDocProperty != null && currentDataDocProp != null && 
                    string.Equals(saveDocProperty.WordBit, currentDataDocProp.WordBit))
                {
                    // The && operators bind before ||. The device is removed when a writable
                    // filter meets a read-only current device. It is also removed when BIT_RW is
                    // asked of a saved bit (or a word with a bit selected) whose current device is
                    // "BWord", unless a script compile is running.
                    if (((deviceTypeFilterList.Contains("BIT_RW")
                        || deviceTypeFilterList.Contains("WORD_RW")) && currentDataDocProp.IsReadOnly)
                        || deviceTypeFilterList.Contains("BIT_RW") && (string.Equals(saveDocProperty.WordBit, CONST.BIT) || string.Equals(saveDocProperty.WordBit, "Word") && (deviceCDC.Bit != 255)) && string.Equals(currentDataDocProp.BOrDWord, "BWord") && !TCEManager.Instance.IsCompileScript)
                    {
                        DeviceRemoved = true;
                    }
                    else
                    {
                        // No LK or LKR maxima are passed, so the defaults of 0 apply in the range
                        // check.
                        deviceAddress = GetCDCDeviceAddressByDeviceCDC(deviceCDC, ref isHostDevice);
                        // The rebuilt address must also pass TCE validation with the "ALL" filter,
                        // or it is dropped.
                        if (!ValidateDeviceAddressInTCE(deviceAddress, "ALL", out var _, true))
                        {
                            deviceAddress = string.Empty;
                            DeviceRemoved = true;
                        }
                        else
                        {
                            CheckAndAddNewSymbol(deviceAddress, deviceAddress, string.Empty, WNVSymbolTable, false);
                        }
                    }
                }
                else
                {
                    // Reached when either property is missing or the word/bit kinds differ between
                    // the saved and current device.
                    DeviceRemoved = true;
                }
            }
            else
            {
                // Non-host devices skip the compatibility checks and only go through address
                // rebuilding with the real LK and LKR maxima.
                deviceAddress = GetCDCDeviceAddressByDeviceCDC(deviceCDC, ref isHostDevice, maxLKRAddress, maxLKAddress);
                CheckAndAddNewSymbol(deviceAddress, deviceAddress, string.Empty, WNVSymbolTable, false);
            }

            return deviceAddress;
        }

        /// <summary>
        /// format ab tag
        /// </summary>
        /// <param name="stationNumber"></param>
        /// <param name="cdcDeviceAddress"></param>
        /// <param name="deviceTypeFilterList"></param>
        /// <param name="abTagIDDict"></param>
        /// <returns></returns>
        public static string ConvertReuseProjectABTagForScript(int stationNumber, string cdcDeviceAddress, List<string> deviceTypeFilterList, Dictionary<int, Dictionary<int, string>> abTagIDDict)
        {
            // If ElementAt throws before the reset on the next lines, the catch returns the input
            // text unchanged.
            var deviceAddress = cdcDeviceAddress;
            try
            {
                KeyValuePair<string, Document> kvp = ReuseProjectExternalCommunicationDocuments.ElementAt(stationNumber);
                // The current document list is read one position further than the reused list for
                // the same station number.
                KeyValuePair<string, Document> currentDocKvp = TCEManager.Instance.DocMgr.Documents.ElementAt(stationNumber + 1);
                deviceAddress = string.Empty;
                // Both the reused and the current document must be AB native, and the current one
                // must carry tag information.
                if (kvp.Value != null && currentDocKvp.Value != null && kvp.Value.PrgFile.IsABNativeTag() && currentDocKvp.Value.PrgFile.IsABNativeTag() && currentDocKvp.Value.ABTagInformation != null)
                {
                    string deviceFilter = GetFinalDeviceFilterForABTag(deviceTypeFilterList);
                    // On success the validated text from TCE replaces the input, so the returned
                    // address can differ from cdcDeviceAddress.
                    if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(currentDocKvp.Value, cdcDeviceAddress, out string validatedDeviceAddress, deviceFilter))
                    {
                        deviceAddress = validatedDeviceAddress;
                    }
                    else
                    {
                        DeviceRemoved = true;
                    }
                }
                else if (kvp.Value != null && currentDocKvp.Value != null
                    && kvp.Value.PrgFile.IsABMicro800ControllerTag() && currentDocKvp.Value.PrgFile.IsABMicro800ControllerTag() && currentDocKvp.Value.ABTagInformation != null)
                {
                    string deviceFilter = GetFinalDeviceFilterForABMicro800Tag(deviceTypeFilterList);
                    if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(currentDocKvp.Value, cdcDeviceAddress, out string validatedDeviceAddress, deviceFilter))
                    {
                        deviceAddress = validatedDeviceAddress;
                    }
                    else
                    {
                        DeviceRemoved = true;
                    }
                }
                else
                {
                    // Any mismatch between the reused and current document kinds drops the device
                    // and returns an empty string.
                    DeviceRemoved = true;
                }


            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return deviceAddress;
        }

        /// <summary>
        /// Check for ab native tag device
        /// </summary>
        /// <param name="oldDoc"></param>
        /// <param name="newDoc"></param>
        /// <param name="abTagIDDict"></param>
        /// <param name="deviceCDC"></param>
        /// <param name="deviceTypeFilterList"></param>
        /// <returns></returns>
        private static string CheckForABNativeTag(Document oldDoc, Document newDoc,
            Dictionary<int, Dictionary<int, string>> abTagIDDict, RegisteredDeviceCDC deviceCDC, List<string> deviceTypeFilterList)
        {
            string abTag = string.Empty;
            // A mixed pair, such as a saved native-tag document with a current Micro800 one,
            // matches neither branch and is removed.
            if (oldDoc != null && newDoc != null && oldDoc.PrgFile.IsABNativeTag() && newDoc.PrgFile.IsABNativeTag())
            {
                if (newDoc.ABTagInformation != null && abTagIDDict != null && abTagIDDict.ContainsKey(deviceCDC.PortNo))
                {
                    // Builds "port:name[.bit]" from the dictionary; this can add 16 to
                    // deviceCDC.Bit.
                    abTag = GetABTagByDeviceCDC(deviceCDC, abTagIDDict);
                    string deviceFilter = GetFinalDeviceFilterForABTag(deviceTypeFilterList);
                    // The filter is reduced from the script's filter list to a single value before
                    // validation against the current document.
                    if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(newDoc, abTag, out string validatedDeviceAddress, deviceFilter))
                    {
                        abTag = validatedDeviceAddress;
                    }
                    else
                    {
                        abTag = string.Empty;
                        DeviceRemoved = true;
                    }
                }
                else
                {
                    DeviceRemoved = true;
                }
            }
            else if (oldDoc != null && newDoc != null && oldDoc.PrgFile.IsABMicro800ControllerTag() && newDoc.PrgFile.IsABMicro800ControllerTag())
            {
                if (newDoc.ABTagInformation != null && abTagIDDict != null && abTagIDDict.ContainsKey(deviceCDC.PortNo))
                {
                    abTag = GetABTagByDeviceCDC(deviceCDC, abTagIDDict);
                    string deviceFilter = GetFinalDeviceFilterForABMicro800Tag(deviceTypeFilterList);
                    if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(newDoc, abTag, out string validatedDeviceAddress, deviceFilter))
                    {
                        abTag = validatedDeviceAddress;
                    }
                    else
                    {
                        abTag = string.Empty;
                        DeviceRemoved = true;
                    }
                }
                else
                {
                    DeviceRemoved = true;
                }
            }
            else
            {
                DeviceRemoved = true;
            }
            return abTag;
        }

        /// <summary>
        /// Check for reuse project DRAVEVIO device
        /// </summary>
        /// <param name="oldDoc"></param>
        /// <param name="newDoc"></param>
        /// <param name="abTagIDDict"></param>
        /// <param name="deviceCDC"></param>
        /// <param name="deviceTypeFilterList"></param>
        /// <returns></returns>
        private static string CheckForReuseDRAVEVIODevice(Document oldDoc, Document newDoc, Dictionary<int, Dictionary<int, string>> abTagIDDict, RegisteredDeviceCDC deviceCDC, List<string> deviceTypeFilterList)
        {
            string dravevioDevice = string.Empty;
            if (oldDoc != null && newDoc != null && oldDoc.PrgFile.IsDRAVEVIOProtocol() && newDoc.PrgFile.IsDRAVEVIOProtocol())
            {
                // The current document must carry DRAVEVIO information and the port must have a
                // dictionary entry; otherwise the device is removed.
                if (newDoc.DRAVEVIOInfo != null && abTagIDDict != null && abTagIDDict.ContainsKey(deviceCDC.PortNo))
                {
                    dravevioDevice = GetDRAVEVIODeviceCDC(deviceCDC, abTagIDDict);
                    // The DRAVEVIO path reuses the AB tag filter mapping.
                    string deviceFilter = GetFinalDeviceFilterForABTag(deviceTypeFilterList);
                    // Validation runs against the current document. A failure empties the address
                    // and flags the device as removed.
                    if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(newDoc, dravevioDevice, out string validatedDeviceAddress, deviceFilter))
                    {
                        dravevioDevice = validatedDeviceAddress;
                    }
                    else
                    {
                        dravevioDevice = string.Empty;
                        DeviceRemoved = true;
                    }
                }
                else
                {
                    DeviceRemoved = true;
                }
            }
            else
            {
                DeviceRemoved = true;
            }
            return dravevioDevice;
        }

        /// <summary>
        /// Get device filter
        /// </summary>
        /// <param name="deviceTypeFilterList"></param>
        /// <returns></returns>
        private static string GetFinalDeviceFilterForABTag(List<string> deviceTypeFilterList)
        {
            // Reduces the filter list to one filter. For example, ["BIT_R", "WORD_RW"] gives
            // "ALL", ["BIT_RW"] gives "BIT_R_RW" and ["LKR"] gives "WORD_R_RW". An empty list or
            // unknown entries give an empty string.
            bool bitFound = false;
            bool wordFound = false;
            var deviceFilter = string.Empty;
            foreach (string item in deviceTypeFilterList)
            {
                switch (item)
                {
                    case "ALL":
                        bitFound = wordFound = true;
                        break;
                    case "BIT_R":
                    case "BIT_R_RW":
                    case "BIT_RW":
                        bitFound = true;
                        break;
                    case "LKR":
                    case "WORD_R":
                    case "WORD_R_RW":
                    case "WORD_RW":
                        wordFound = true;
                        break;

                }
                // Stops as soon as both kinds have been seen, because nothing later can change the
                // result.
                if (bitFound && wordFound)
                {
                    deviceFilter = "ALL";
                    break;
                }
            }

            // Only one kind was seen. Read-write entries are folded into the combined
            // read/read-write filter.
            if (string.IsNullOrEmpty(deviceFilter))
            {
                if (bitFound)
                {
                    deviceFilter = "BIT_R_RW";
                }
                else if (wordFound)
                {
                    deviceFilter = "WORD_R_RW";
                }
            }
            return deviceFilter;
        }

        /// <summary>
        /// Get AB Micro800 tag device filter
        /// </summary>
        /// <param name="deviceTypeFilterList"></param>
        /// <returns></returns>
        private static string GetFinalDeviceFilterForABMicro800Tag(List<string> deviceTypeFilterList)
        {
            // Like the AB tag filter, but it keeps read-write apart. ["BIT_R", "WORD_RW"] gives
            // "BIT_WORD_RW". ["BIT_R", "WORD_R", "BIT_RW"] stops at "ALL" after the second item,
            // so order matters.
            bool bitFound = false;
            bool wordFound = false;
            bool isReadWrite = false;
            string deviceFilter = string.Empty;
            foreach (string item in deviceTypeFilterList)
            {
                switch (item)
                {
                    case "ALL":
                        bitFound = wordFound = true;
                        break;
                    case "BIT_R":
                    case "BIT_R_RW":
                        bitFound = true;
                        break;
                    case "BIT_RW":
                        bitFound = true;
                        isReadWrite = true;
                        break;
                    case "LKR":
                    case "WORD_R":
                    case "WORD_R_RW":
                        wordFound = true;
                        break;
                    case "WORD_RW":
                        wordFound = true;
                        isReadWrite = true;
                        break;
                }
                // Read-write is only honoured if it has been seen by the time both kinds are
                // present.
                if (bitFound && wordFound && isReadWrite)
                {
                    deviceFilter = "BIT_WORD_RW";
                    break;
                }
                else if (bitFound && wordFound)
                {
                    deviceFilter = "ALL";
                    break;
                }
            }

            if (string.IsNullOrEmpty(deviceFilter))
            {
                if (bitFound)
                {
                    // A single kind keeps its read-write flag: ["WORD_RW"] gives "WORD_RW" and
                    // ["WORD_R"] gives "WORD_R_RW".
                    deviceFilter = isReadWrite ? "BIT_RW" : "BIT_R_RW";
                }
                else if (wordFound)
                {
                    deviceFilter = isReadWrite ? "WORD_RW" : "WORD_R_RW";
                }
            }
            return deviceFilter;
        }

        /// <summary>
        /// This method is used to convert old project device to velledex device
        /// </summary>
        /// <param name="cdcDeviceAddress">string value with data address</param>
        /// <returns>return IDevice object</returns>
        public static IDevice GetVelledexDeviceFromDocument(string cdcDeviceAddress, Dictionary<string, Document> documents)
        {
            try
            {
                // The Device keeps the original address text, while its fields are overwritten
                // from the parsed RegisteredDeviceCDC.
                Device device = new Device(cdcDeviceAddress);
                RegisteredDeviceCDC deviceCDC = new RegisteredDeviceCDC();
                string velledexProtocolDataType = string.Empty;

                // Only port, address, bit and ID are copied; the Velledex data type output is not
                // used.
                FormRegisteredDeviceCDCForVelledex(cdcDeviceAddress, ref deviceCDC, out velledexProtocolDataType, documents);

                // The numeric fields are stored as text, which GetSavedDeviceCDCInUsedDeviceList
                // parses back with TryParse.
                device.PortNo = deviceCDC.PortNo.ToString();
                device.DeviceAddress = deviceCDC.Address.ToString();
                device.Bit = deviceCDC.Bit.ToString();
                device.DeviceID = deviceCDC.DeviceID.ToString();

                return device;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                // A failure is logged and returns null, which callers treat as no device found.
                return null;
            }            
        }

        /// <summary>
        /// This method is used to convert old project device to NV5 device
        /// </summary>
        /// <param name="cdcDeviceAddress">string value with data address</param>
        /// <returns>return IDevice object</returns> 
        public static IDevice GetNormalDeviceFromDocument(string cdcDeviceAddress, Dictionary<string, Document> documents)
        {
            try
            {
                IDevice device = null;
                // DRAVEVIO strings are not handled here and give null.
                if (!IsDRAVEVIOString(cdcDeviceAddress))
                {
                    // Expects "port:SYMBOL address[.bit]". For "2:D 100.3", the port text is "2".
                    string tempNumber = cdcDeviceAddress.Split(":".ToCharArray())[0].Trim();
                    foreach (KeyValuePair<string, Document> item in documents)
                    {
                        // AB native and Micro800 documents are skipped, since their addresses are
                        // tag names.
                        if (!item.Value.PrgFile.IsABNativeTag() && !item.Value.PrgFile.IsABMicro800ControllerTag())
                        {
                            Document document = item.Value;

                            string portNumber = string.Empty;
                            // The control-device document is taken as port 0. Other documents take
                            // the last space-separated word of the file name, up to any ":".
                            if (document.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                            {
                                portNumber = "0";
                            }
                            else
                            {
                                string[] nameString = document.PrgFileName.Split(new char[] { ' ' });
                                portNumber = nameString[nameString.Length - 1];
                                portNumber = portNumber.Split(":".ToCharArray())[0];
                            }

                            // Only the first document whose port matches is examined. The search
                            // ends there whether or not the symbol is found.
                            if (tempNumber == portNumber)
                            {
                                Device tempDevice = new Device(cdcDeviceAddress);
                                tempDevice.PortNo = tempNumber.ToString();

                                // For "2:D 100.3", the address token is "100.3" and the symbol is
                                // "D". Input without a space throws, and the catch returns null.
                                string tempAddress = cdcDeviceAddress.Split(new char[] { ' ' })[1].Trim().ToString();
                                string deviceSymbol = cdcDeviceAddress.Split(":".ToCharArray())[1].Split(new char[] { ' ' })[0];

                                IDeviceProperty tempDeviceProperty = null;
                                foreach (var deviceProperty in document.DeviceProperties)
                                {
                                    if (deviceProperty.Value.Symbol == deviceSymbol) // find device symbol
                                    {
                                        // Gradual16 symbols read the address as hex, so "100"
                                        // becomes 256. Others read it as decimal, so "100" stays
                                        // 100.
                                        if(deviceProperty.Value.GetGradual() == GradualStatus.Gradual16)
                                            tempDevice.DeviceAddress = uint.Parse(tempAddress.Split('.').ToArray()[0], NumberStyles.HexNumber).ToString();
                                        else
                                            tempDevice.DeviceAddress = uint.Parse(tempAddress.Split('.').ToArray()[0]).ToString();

                                        tempDeviceProperty = deviceProperty.Value;
                                        // The property ID is hex text and is stored as a decimal
                                        // string.
                                        tempDevice.DeviceID = byte.Parse(tempDeviceProperty.ID, NumberStyles.HexNumber).ToString();

                                        // For bit devices, the bit number is the address itself.
                                        // Word devices take the part after the first "." in the
                                        // whole string, or "255" for no bit.
                                        if (deviceProperty.Value.WordBit.ToUpperInvariant() == "BIT")
                                        {
                                            tempDevice.Bit = tempDevice.DeviceAddress;
                                        }
                                        else
                                        {
                                            var deviceTokens = cdcDeviceAddress.Split(new char[] { '.' });
                                            tempDevice.Bit = deviceTokens.Length > 1 ? deviceTokens[1] : "255";
                                        }
                                        break;
                                    }
                                }

                                // An unknown symbol in the matching document ends the search and
                                // returns null.
                                if (tempDeviceProperty == null) // cannot find device property
                                    break;

                                device = tempDevice;
                                break;
                            }
                        }
                    }
                }                                
                return device;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return null;
            }
        }

        /// <summary>
        /// This method is used to return RegisteredDeviceCDC stored in device list
        /// </summary>
        /// <param name="cdcDeviceAddress">document cdc address</param>
        /// <param name="deviceList">used device in old project</param>
        /// <returns>return register device CDC</returns>
        public static RegisteredDeviceCDC GetSavedDeviceCDCInUsedDeviceList(string cdcDeviceAddress, List<IDevice> deviceList, Dictionary<string, Document> documents, bool isReuse = false)
        {
            RegisteredDeviceCDC registeredDeviceCDC = null;
            IDevice device;
            // The static map caches results across calls, including null. A miss is not retried
            // later, even with isReuse set.
            if (WNVHelperFunction.GetSavedDeviceCDCInUsedDeviceListMap.ContainsKey(cdcDeviceAddress))
            {
                device = WNVHelperFunction.GetSavedDeviceCDCInUsedDeviceListMap[cdcDeviceAddress];
            }
            else
            {
                // The saved device is matched by its allocation text, which must equal the address
                // text exactly.
                device = deviceList.Where(item => string.Equals(item.AllocationNo, cdcDeviceAddress)).FirstOrDefault();

                if (device == null && isReuse)
                {
                    // find other preg file host device
                    IDevice tempDevice = GetNormalDeviceFromDocument(cdcDeviceAddress, documents);
                    if (tempDevice != null)
                    {
                        // A device rebuilt from the documents is appended to the caller's list, so
                        // the list grows as a side effect.
                        deviceList.Add(tempDevice);
                        device = tempDevice;
                    }
                }
                WNVHelperFunction.GetSavedDeviceCDCInUsedDeviceListMap.Add(cdcDeviceAddress, device);
            }
            if (device != null)
            {
                registeredDeviceCDC = new RegisteredDeviceCDC();
                // TryParse failures leave 0 in the field without raising an error.
                byte.TryParse(device.DeviceID, out byte id);
                byte.TryParse(device.PortNo, out byte port);
                ulong.TryParse(device.DeviceAddress, out ulong address);
                short.TryParse(device.Bit, out short bit);

                var tempDataDocProp = FindDevProperty(id, port, out bool isDataDoc, out string _, documents);
                // Gradual16 addresses are used as parsed. Other addresses have their decimal text
                // reparsed as hex, so "100" becomes 0x100. GetCDCDeviceAddressByDeviceCDC later
                // turns this back into 100.
                if (tempDataDocProp != null && tempDataDocProp.GetGradual() == GradualStatus.Gradual16)
                {
                    registeredDeviceCDC.Address = address;
                }
                else
                {
                    registeredDeviceCDC.Address = ulong.Parse(address.ToString(), NumberStyles.HexNumber);
                }
                registeredDeviceCDC.DeviceID = id;
                registeredDeviceCDC.PortNo = port;
                registeredDeviceCDC.Bit = bit;
            }
            return registeredDeviceCDC;
        }

        /// <summary>
        /// This method is used to check whether some expression has device address
        /// constant valued expression, e.g, (0 + 1) will not be treated as variable
        /// </summary>
        /// <param name="str">the expression</param>
        /// <param name="isCDCStoreDevice"></param>
        /// <param name="isOptionCondition">indicate whether it is from the condition of option module</param>
        /// <returns>indicates whether expression and device has no error</returns>
        public static bool VerifyDeviceInBracket(ref string str, ref bool isDeviceAddressInvalid, bool isCDCStoreDevice = false, bool isOptionCondition = false)
        {
            bool ret = false;
            List<int> arrayL = new List<int>();
            List<int> arrayR = new List<int>();
            // Records every '[' and ']' position. Only when both counts match and are non-zero
            // does the scan below run.
            int maxCount = str.Length;
            for (int i = 0; i < maxCount; i++)
            {
                if (str[i].Equals('['))
                {
                    arrayL.Add(i);
                }
                else if (str[i].Equals(']'))
                {
                    arrayR.Add(i);
                }
            }

            if (arrayL.Count != arrayR.Count || (arrayL.Count + arrayR.Count) == 0)
            {
                ret = true;
            }
            else
            {
                bool boolRet = true;
                int strIndex = 0;
                while (true)
                {
                    // Each pass looks for the next '[' from strIndex. strIndex is passed by ref to
                    // ValidateDeviceInCondition, so that call decides where the next search
                    // starts.
                    int leftIndex = str.IndexOf('[', strIndex);
                    // A ']' before the next '[' fails the check. If no ']' remains, IndexOf
                    // returns -1, which is below any found '['. For example, "]x[" fails at once.
                    if (str.IndexOf(']', strIndex) < leftIndex)
                    {
                        boolRet = false;
                        break;
                    }

                    if (leftIndex >= 0)
                    {
                        // The expression text is passed by ref, so the call can also rewrite str
                        // as it validates each bracketed device.
                        boolRet = ValidateDeviceInCondition(ref str, ref isDeviceAddressInvalid, ref strIndex, leftIndex, isCDCStoreDevice, isOptionCondition);
                    }
                    else
                    {
                        // No '[' remains, and a stray ']' after it fails the check.
                        if (str.IndexOf(']', strIndex) >= 0)
                        {
                            boolRet = false;
                        }
                        break;
                    }
                }
                ret = boolRet;
            }
            return ret;
        }
        #endregion
    }
}
