/*
 * Converts device addresses between the forms used in script text, in the editor's program-file
 * documents and in CDC storage, where an address may carry a station or external-device part
 * before a colon. Script conversion scans bracketed operands, passes each to a callback and
 * splices the replacement into a copy of the text. Name and ID lookups use two static maps,
 * mapDeviceTagNameStationNumber and mapStationNumberDeviceTagName, that
 * UpdateMapOfDeviceNameAndStationNumber rebuilds from the open documents. If the maps are not
 * rebuilt after the documents change, lookups return their input unchanged. Other helpers find the
 * program file for an address, expand a trigger address into a run of addresses from a device
 * table, save and restore editor state, and read and write one-column CSV files with optional hex
 * conversion.
 */
using DevComponents.DotNetBar.Controls;
using WindOINV3.Global;
using WindOINV3.DialogManager;
using WindLDR.CommonInterfaces.TagManager;
using System.Windows.Forms;
using TCE;
using WindOINV3.ProjectDB;

namespace WindOINV4.TagManager
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Common.Defines;
    using Common.Interfaces;
    using CrossReference;
    using Data;
    using Data.Core;
    using Data.Gradual;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using TCE.Core;
    using TCE.ICore.Interfaces;
    using TCE.ICore.Data;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// This class cotains the common function to be used by TCE, CDC, TM and IOE
    /// </summary>
    public partial class NV3HelperFunctions
    {
        /// <summary>
        /// Gets the device setting for the address
        /// </summary>
        /// <param name="scriptData">Script text</param>
        /// <param name="callBack">Call back method to assign program values</param>
        /// <param name="callMethod">Identify the calling methood</param>
        /// <param name="parameters">Parameters to refer project cross reference, etc.,</param>
        /// <returns>Returns the converted script</returns>
        private static string ProcessOperationForScript(string scriptData, CheckScriptAddressCallBack callBack, WindOINV3.CDC.CallMethod callMethod, object[] parameters)
        {
            // Only the cross-reference writer path strips array parts from tag names before the
            // scan; every other caller's script is scanned as given.
            if (callMethod == WindOINV3.CDC.CallMethod.CrossRefrenceWriter)
            {
                scriptData = FilterTagNameHasArray(scriptData);
            }

            // conversionData is the copy that gets edited, while convertedScript keeps the
            // original characters, so idx always refers to original positions and offset maps them
            // into the edited copy.
            string conversionData = scriptData;
            string deviceAddress = string.Empty;
            char[] convertedScript = scriptData.ToCharArray();

            // operantText collects the characters between '[' and ']', and isOperantStart records
            // whether the scan is currently inside brackets.
            string operantText = string.Empty;
            bool isOperantStart = false;
            // offset is the total length change from all replacements so far. For example,
            // replacing "D1" (2 chars) with "1:D1" (4 chars) adds 2, so later positions in
            // conversionData lie 2 beyond their original positions.
            int offset = 0;
            for (int idx = 0; idx < convertedScript.Length; idx++)
            {
                bool isProcessStart = false;
                // A "//" comment is skipped up to the next newline, and nothing inside it is
                // collected. The newline itself is then handled like any other character. If the
                // comment runs to the end of the script, isProcessStart stays false and the loop
                // ends without indexing past the array.
                if (convertedScript[idx] == '/' && idx < (convertedScript.Length - 1) && convertedScript[idx + 1] == '/')
                {
                    idx++;
                    while (idx < convertedScript.Length)
                    {
                        if (convertedScript[idx] == '\n')
                        {
                            isProcessStart = true;
                            break;
                        }

                        idx++;
                    }
                }
                else
                {
                    isProcessStart = true;
                }

                if (isProcessStart == true)
                {
                    // A '[' always starts a fresh operand and drops any partial text, so with
                    // unbalanced opening brackets only the text after the last '[' is kept.
                    if (convertedScript[idx] == '[')
                    {
                        isOperantStart = true;
                        operantText = string.Empty;
                        continue;
                    }
                    else if (convertedScript[idx] == ']')
                    {
                        // A ']' that has no open '[' before it is ignored, apart from clearing
                        // operantText.
                        if (isOperantStart == true)
                        {
                            isOperantStart = false;

                            // The callback is skipped for empty operands and for operands made
                            // only of comma-separated digits, such as "[3]" or "[1,2]". These are
                            // left as they are, as array indexes rather than addresses.
                            if (callBack != null && string.IsNullOrEmpty(operantText) == false && Regex.IsMatch(operantText, "^[0-9]+(,[0-9]+)*$", RegexOptions.CultureInvariant) == false)
                            {
                                // idx is the position of the closing ']' in the original script,
                                // and it is passed to the callback unchanged by offset.
                                deviceAddress = callBack(callMethod, operantText, idx, parameters);

                                if (operantText.Equals(deviceAddress) == false)
                                {
                                    // The operand ends just before ']', so it starts at idx +
                                    // offset - length in the edited copy. For example, in "A[D1]"
                                    // with offset 0, ']' is at idx 4 and "D1" has length 2, so the
                                    // splice starts at 2, the 'D'.
                                    conversionData = conversionData.Remove(idx + offset - operantText.Length, operantText.Length);
                                    conversionData = conversionData.Insert(idx + offset - operantText.Length, deviceAddress);
                                    // Only replacements that change the text move the offset; an
                                    // identical result leaves conversionData and offset untouched.
                                    offset += (deviceAddress.Length - operantText.Length);
                                }
                            }
                        }

                        operantText = string.Empty;
                        continue;
                    }
                    else if (convertedScript[idx] == ':')
                    {
                        // A colon outside brackets is skipped by the continue below. Inside
                        // brackets it is kept in the operand.
                        if (isOperantStart == true)
                        {
                            // When IsChangeToFTxJ is set and ChangedExtDeviceID is positive, an
                            // operand whose text before its first colon is exactly "0" gets that
                            // ID written into the copy. For example, "[0:D10]" with ID 12 becomes
                            // "[12:D10]" and offset grows by 1. Later colons never match, because
                            // operantText already contains ':'.
                            if (IsChangeToFTxJ == true && ChangedExtDeviceID > 0 && operantText == "0")
                            {
                                conversionData = conversionData.Remove(idx + offset - operantText.Length, operantText.Length);
                                conversionData = conversionData.Insert(idx + offset - operantText.Length, ChangedExtDeviceID.ToString());

                                offset += (ChangedExtDeviceID.ToString().Length - operantText.Length);
                                // operantText is set to the substituted text so the splice at ']'
                                // measures the span that now sits in the edited copy, not the
                                // original "0".
                                operantText = ChangedExtDeviceID.ToString();
                            }

                            operantText += convertedScript[idx].ToString();
                        }

                        continue;
                    }
                    else if (isOperantStart == true)
                    {
                        // Every other character inside brackets is appended, including spaces and
                        // newlines.
                        operantText += convertedScript[idx].ToString();
                    }
                }
            }

            // Text outside brackets and inside "//" comments is returned exactly as in the input.
            return conversionData;
        }

        /// <summary>
        /// This method validates the device address given from the CDC and checks whether it is with in the range
        /// </summary>
        /// <param name="compareDeviceAddress">Device address</param>
        /// <param name="maxLKRAddress">Max LKR address provided by WNV</param>
        /// <param name="maxLKAddress">Max LK address provided by WNV</param>
        /// <returns>Returns the device address is within or exceed the range</returns>
        public static string GetConvertedDeviceAddress(string compareDeviceAddress, short maxLKRAddress = 0, 
            short maxLKAddress = 0)
        {
            // The address is returned unchanged if the editing-context check fails, no device list
            // can be loaded, or no saved device matches.
            string deviceAddressResult = compareDeviceAddress;
            // Changes done to support converting old project to NV3 context
            if ((!GlobalFunctions.IsReuseScreen && !GlobalFunctions.IsConvertingOldProject) || (GlobalFunctions.IsConvertingOldProject && !GlobalFunctions.IsConvertingOldProjectFromNV2))
            {
                // DeviceList is read from TempFolderPath only while it is null. After the first
                // successful read it is reused by every later call, so it reflects the tag files
                // as they were at that read.
                if (!string.IsNullOrEmpty(TempFolderPath) && DeviceList == null)
                {
                    NV4TagFileSerializer nv4ProjectSerializer = new NV4TagFileSerializer();
                    DeviceList = nv4ProjectSerializer.ReadHostAndHGTagFiles(TempFolderPath,TCE.TCEManager.Instance.DocMgr.Documents);
                }

                if (DeviceList != null)
                {
                    // Looks up the saved CDC device entry for this address in DeviceList against
                    // the current documents; with no match the input address is returned.
                    RegisteredDeviceCDC registeredDevice = GetSavedDeviceCDCInUsedDeviceList(compareDeviceAddress, DeviceList, TCE.TCEManager.Instance.DocMgr.Documents, false);

                    if (registeredDevice != null)
                    {
                        bool isCustomStation = false;
                        // The LKR and LK maxima are passed through (both default to 0), and the
                        // isCustomStation result is not used here.
                        deviceAddressResult = GetCDCDeviceAddressByDeviceCDC(registeredDevice, ref isCustomStation, maxLKRAddress, maxLKAddress, null);
                        // The converted address is added to WNVSymbolTable with the same text as
                        // both symbol name and address.
                        CheckAndAddNewSymbol(deviceAddressResult, deviceAddressResult, string.Empty, WNVSymbolTable, false);
                    }
                }
            }

            return deviceAddressResult;
        }

        /// <summary>
        /// This method is used to get the device address collection to which the trigger has to set
        /// </summary>
        /// <param name="cdcDeviceAddress">Triggered device address</param>
        /// <param name="continuesDeviceCount">Device count to be triggered</param>
        /// <returns>Returns the list of devicee addresses that should be set as trigger</returns>
        public static List<string> GetTriggerDeviceAddress(string cdcDeviceAddress, int continuesDeviceCount, int intervalCount = 0)
        {
            // Each branch below adds at most continuesDeviceCount entries; it can add fewer, down
            // to none.
            var TriggerDeviceAddress = new List<string>();
            // For addresses that IsVelledexString accepts, the same address is repeated
            // continuesDeviceCount times with no stepping to following devices.
            if (IsVelledexString(cdcDeviceAddress))
            {
                // Velledex Device
                for (int deviceIndex = 0; deviceIndex < continuesDeviceCount; ++deviceIndex)
                {
                    TriggerDeviceAddress.Add(cdcDeviceAddress);
                }
            }
            else
            {
                bool isTriggerDeviceFound = false;
                Document doc = null;
                // Finds the program file that owns the address; the out document is not used
                // further here.
                string programFileName = GetProgramFileNameForDeviceAddress(cdcDeviceAddress, out doc, true);

                // Remove External Device ID
                cdcDeviceAddress = GetDeviceCommunicationSpecificDeviceAddress(cdcDeviceAddress);

                string externalDeviceId = string.Empty;
                // externalDeviceId comes from the program file name: the part before the colon for
                // host files, "0" for the control device, and empty otherwise.
                externalDeviceId = GetExternalDeviceIDFromProgramName(programFileName);
                // propDev is resolved once, from the first matching document, and then reused.
                IDeviceProperty propDev = null;
                foreach (Document document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                {
                    // Only the first document whose program-file name matches is handled, because
                    // every path inside this block ends with break. If no document matches, the
                    // list stays empty.
                    if (document.PrgFileName == programFileName)
                    {
                        // For this protocol kind, and the two checked next, the prefixed address
                        // is repeated continuesDeviceCount times without reading any device table.
                        if (document.PrgFile.IsABNativeTag())
                        {
                            for (int deviceIndex = 0; deviceIndex < continuesDeviceCount; ++deviceIndex)
                            {
                                TriggerDeviceAddress.Add(externalDeviceId + ":" + cdcDeviceAddress);
                            }

                            break;
                        }

                        if (document.PrgFile.IsABMicro800ControllerTag())
                        {
                            for (int deviceIndex = 0; deviceIndex < continuesDeviceCount; ++deviceIndex)
                            {
                                TriggerDeviceAddress.Add(externalDeviceId + ":" + cdcDeviceAddress);
                            }

                            break;
                        }

                        if (document.PrgFile.IsDRAVEVIOProtocol())
                        {
                            for (int deviceIndex = 0; deviceIndex < continuesDeviceCount; ++deviceIndex)
                            {
                                TriggerDeviceAddress.Add(externalDeviceId + ":" + cdcDeviceAddress);
                            }

                            break;
                        }


                        if (propDev == null)
                        {
                            propDev = TCE.TCEManager.Instance.DocMgr.GetDeviceProperty(document,
                                                                                       cdcDeviceAddress.ToUpperInvariant(),
                                                                                       Common.Defines.DeviceAddressFormatType.INPUT_FORMAT);
                        }

                        // If no device property can be resolved for the upper-cased address, the
                        // method returns an empty list.
                        if (propDev == null)
                        {
                            break;
                        }

                        DataTable tableDevice;
                        DataSet ds = new DataSet();
                        // Clone copies only the schema of DeviceTable; PopulateData then fills the
                        // rows for this device type, starting from section 0.
                        tableDevice = document.AssociatedDataTables("DeviceTable").Clone();

                        Dictionary<string, IDevice> deviceList = new Dictionary<string, IDevice>();
                        Grad gradual = GradualFactory.GetGradual(propDev);
                        gradual.CurrentSection = 0;
                        gradual.DevProp = propDev;
                        gradual.PopulateData(ds, tableDevice, deviceList);

                        // tempIntervalCount counts how many rows are still to be skipped before
                        // the next address is taken.
                        int tempIntervalCount = intervalCount;
                        foreach (DataRow row in tableDevice.Rows)
                        {
                            if (isTriggerDeviceFound == false)
                            {
                                // Column 2 holds the address text and is compared after trimming.
                                // Rows before the start address are ignored, and if the start
                                // address never appears the list stays empty.
                                if (row[2].ToString().Trim() != cdcDeviceAddress)
                                {
                                    continue;
                                }

                                isTriggerDeviceFound = true;

                                if (externalDeviceId != string.Empty)
                                {
                                    // Addresses in the control-device program file get no prefix;
                                    // the addresses of other files get "ID:".
                                    if (!document.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                                    {
                                        TriggerDeviceAddress.Add(externalDeviceId + ":" + cdcDeviceAddress);
                                    }
                                    else
                                    {
                                        TriggerDeviceAddress.Add(cdcDeviceAddress);
                                    }
                                }
                                else
                                {
                                    TriggerDeviceAddress.Add(cdcDeviceAddress);
                                }

                                // The start address counts as the first of the requested
                                // addresses.
                                continuesDeviceCount--;
                            }
                            else
                            {
                                // Tracing intervalCount 1 and count 3 from D0 over rows D0 to D5:
                                // D0 is taken, D1 is skipped, D2 is taken, D3 is skipped and D4 is
                                // taken, giving D0, D2 and D4.
                                if (tempIntervalCount > 0)
                                {
                                    tempIntervalCount--;
                                    continue;
                                }

                                tempIntervalCount = intervalCount;

                                // The count is checked only after the skip and reset, so the loop
                                // stops at the first row that would otherwise be taken. If the
                                // table runs out first, the list holds fewer than the requested
                                // number.
                                if (continuesDeviceCount <= 0)
                                {
                                    break;
                                }

                                if (externalDeviceId != string.Empty)
                                {
                                    if (!document.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                                    {
                                        TriggerDeviceAddress.Add(externalDeviceId + ":" + row[2].ToString().Trim());
                                    }
                                    else
                                    {
                                        TriggerDeviceAddress.Add(row[2].ToString().Trim());
                                    }
                                }
                                else
                                {
                                    TriggerDeviceAddress.Add(row[2].ToString().Trim());
                                }

                                cdcDeviceAddress = row[2].ToString().Trim();
                                continuesDeviceCount--;
                            }
                        }

                        // The document loop ends once the matching document's table has been
                        // walked.
                        break;
                    }
                }
            }

            return TriggerDeviceAddress;
        }

        /// <summary>
        /// Prefixes the address with the external device name read from hostName when hostName
        /// contains the host prefix or the control-device text. The control device gives "0", so
        /// "D100" becomes "0:D100"; any other name returns the address unchanged.
        /// </summary>
        public static string GetValidDeviceAddressFromHost(string deviceAddress, string hostName)
        {
            string hostNativeTagPrefix = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;
            string controlDeviceProgramFileDisplayName = TCEProgramFilesInfoForWNV.Instance.ControlDeviceText;

            if (hostName.Contains(hostNativeTagPrefix) || hostName.Contains(controlDeviceProgramFileDisplayName))
            {
                deviceAddress = GetExternalDeviceNameFromProgramName(hostName) + ":" + deviceAddress;
            }

            return deviceAddress;
        }

        /// <summary>
        /// To get the DeviceCommunication specific device address excluding the ExternalDeviceID
        /// </summary>
        /// <param name="allocationNumber">device address with @ExternalDeviceID#DeviceAddress</param>
        /// <returns>return the string</returns>
        public static string GetDeviceCommunicationSpecificDeviceAddress(string allocationNumber)
        {
            string[] t = null;

            // The address is split at every colon, but only the first part is treated as a
            // possible host.
            t = allocationNumber.Split(":".ToCharArray());

            // With a colon present, the host text plus one character is cut from the front only if
            // ValidateHostNumber accepts it. For example, "2:D100" becomes "D100", "2:A:B" becomes
            // "A:B", and an unaccepted host leaves the input unchanged.
            if (t.Length >= 2)
            {
                string sHost = t[0].ToString().Trim();

                if (TCE.TCEManager.Instance.ValidateHostNumber(sHost))
                {
                    allocationNumber = allocationNumber.Substring(sHost.Length + 1, allocationNumber.Length - (sHost.Length + 1));
                }
            }

            return allocationNumber;
        }

        /// <summary>
        /// To get the DeviceCommunication specific Host program name (without prefix)
        /// </summary>
        /// <param name="hostProgramFileName">host program file name with prefix</param>
        /// <returns>return the string</returns>
        public static string GetExternalDeviceNameFromProgramName(string hostProgramFileName)
        {
            string sExtDeviceName = string.Empty;
            string[] sValues = null;

            try
            {
                string sProgPrefix = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;
                // The control-device text is tested before the host prefix, so a name containing
                // both yields "0".
                if (hostProgramFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                {
                    sExtDeviceName = "0";
                }
                else if (hostProgramFileName.Contains(sProgPrefix))
                {
                    // The first sProgPrefix.Length characters are dropped and the rest is split at
                    // colons.
                    hostProgramFileName = hostProgramFileName.Substring(sProgPrefix.Length);
                    sValues = hostProgramFileName.Split(":".ToArray());
                    // With exactly two parts the name after the colon is returned untrimmed, so a
                    // remainder of "2:Line1" gives "Line1". Any other count returns the whole
                    // remainder.
                    if (sValues.Length == 2)
                    {
                        sExtDeviceName = sValues[1];
                    }
                    else
                    {
                        sExtDeviceName = hostProgramFileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a null name failing in Contains, are logged, and the empty
                // string is returned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }

            // A name that contains neither the control-device text nor the host prefix yields an
            // empty string.
            return sExtDeviceName;
        }

        /// <summary>
        /// To get the DeviceCommunication specific Host program name (without prefix)
        /// </summary>
        /// <param name="hostProgramFileName">host program file name with prefix</param>
        /// <returns>return the string</returns>
        public static string GetExternalDeviceIDFromProgramName(string hostProgramFileName)
        {
            string sExtDeviceName = string.Empty;
            string[] sValues = null;

            try
            {
                string sProgPrefix = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;

                // Unlike the name variant, the host prefix is tested first here, and the part
                // before the colon is returned trimmed, so "2:Line1" gives "2".
                if (hostProgramFileName.Contains(sProgPrefix))
                {
                    hostProgramFileName = hostProgramFileName.Substring(sProgPrefix.Length);
                    sValues = hostProgramFileName.Split(":".ToArray());
                    if (sValues.Length == 2)
                    {
                        sExtDeviceName = sValues[0].Trim();
                    }
                    else
                    {
                        sExtDeviceName = hostProgramFileName.Trim();
                    }
                }
                else if (hostProgramFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                {
                    sExtDeviceName = "0";
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty string is returned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

            return sExtDeviceName;
        }

        /// <summary>
        /// To get the ExternalDeviceName and Station number mapping
        /// </summary>
        /// <param name="hostProgramFileName">host program file name with prefix</param>
        /// <returns></returns>
        public static string GetDeviceTagNameStationNumber(string hostProgramFileName)
        {
            try
            {
                string sExtDeviceName = string.Empty;
                string[] sValues = null;

                string sProgPrefix = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;

                // Returns "ID/name" for host files (remainder "2:Line1" gives "2/Line1"), "0/0"
                // for the control device and empty otherwise.
                if (hostProgramFileName.Contains(sProgPrefix))
                {
                    hostProgramFileName = hostProgramFileName.Substring(sProgPrefix.Length);
                    sValues = hostProgramFileName.Split(":".ToArray());
                    if (sValues.Length == 2)
                    {
                        sExtDeviceName = sValues[0].Trim() + "/" + sValues[1];
                    }
                    else
                    {
                        sExtDeviceName = hostProgramFileName;
                    }
                }
                else if (hostProgramFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                {
                    sExtDeviceName = "0/0";
                }

                return sExtDeviceName;
            }
            catch (Exception)
            {
                // Any exception yields an empty string without being logged.
                return string.Empty;
            }            
        }

        /// <summary>
        /// To get the program file name from the device address
        /// </summary>
        /// <param name="deviceAddress">device address</param>
        /// <param name="refDoc">ref Document</param>
        /// <param name="isCDCStoreDevice">if is edit device address</param>
        /// <param name="documents"> Temporarily stored documents to open tag files</param>
        /// <returns>program file name</returns>
        public static string GetProgramFileNameForDeviceAddress(string deviceAddress, out Document refDoc, bool isCDCStoreDevice = false, Dictionary<string, Document> documents = null)
        {
            // For a null or empty address the result is empty and refDoc is null.
            string programFileName = string.Empty;
            refDoc = null;
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                // Bug fix: CDC: Cannot update address of new device/point/parameter
                // The below condition check ensures that if the Documents parameter is null(main editing context) it is using the actual Document dictionary, or
                // it is using the Temporarily stored documents dictionary. This avoids the Programfilename not being found because there are not yet committed to the Actual Document dictionary. 
                // This is specific to the New Device Address added scenario where we are not committing the changes to the Actual Document dictionary and is stored locally so that we can use it for saving the changes.
                documents = documents == null ? TCE.TCEManager.Instance.DocMgr.Documents : documents;
                string externalDeviceId = string.Empty;

                // Convert the input string to WNV specific device address
                string[] deviceParts = deviceAddress.Split(":".ToArray());
                // A colon marks an external-device prefix; the documents are scanned for the first
                // one whose program-file name yields the same external device name.
                if (deviceParts.Length > 1)
                {
                    externalDeviceId = deviceParts[0];
                    /// <bug-fix rev = "0.1" >
                    /// Failed to use the device "Host2:0#N2"
                    /// As already saved host number is "FTxJ" we are passing FTxJ to the below funciton instead of the  External device name(Trial_1)
                    /// So we need to pass the external device name to the below method
                    /// <bug-fix>
                    foreach (Document doc in documents.Values)
                    {
                        // With isCDCStoreDevice set, the prefix is treated as an ID and first
                        // mapped to a name through mapStationNumberDeviceTagName; unmapped IDs are
                        // compared as they are. Otherwise the prefix is compared directly as a
                        // name. With no match the result is empty and refDoc stays null.
                        if ((!isCDCStoreDevice && string.Equals(externalDeviceId, GetExternalDeviceNameFromProgramName(doc.PrgFileName))) || (isCDCStoreDevice && string.Equals(GetExternalDeviceNameForExternalDeviceID(externalDeviceId), GetExternalDeviceNameFromProgramName(doc.PrgFileName))))
                        {
                            refDoc = doc;

                            // Get the program file name
                            programFileName = doc.PrgFileName;
                            break;
                        }
                    }
                }
                else if (IsControlDevice(deviceAddress, ref refDoc))
                {
                    // Without a colon, the address belongs to the control-device file if
                    // IsControlDevice accepts it, and to the internal program file otherwise;
                    // refDoc is whatever IsControlDevice leaves in it.
                    programFileName = TCEProgramFilesInfoForWNV.Instance.ControlDeviceText;
                }
                else
                {
                    programFileName = TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText;
                }
            }

            return programFileName;
        }

        /// <summary>
        /// Returns the text before the first colon, so "2:D100" gives "2". Without a colon the
        /// result is empty, unless isNeedCheckInternalAndControlDevice is set and IsControlDevice
        /// accepts a non-empty address, which gives "0".
        /// </summary>
        public static string GetStationNumberFromDeviceAddress(string deviceAddress, bool isNeedCheckInternalAndControlDevice = false)
        {
            string hostStationNumber = string.Empty;

            string[] deviceAddressInformationArray = deviceAddress.Split(":".ToArray());
            if (deviceAddressInformationArray.Length > 1)
            {
                hostStationNumber = deviceAddressInformationArray[0];
            }
            else if (isNeedCheckInternalAndControlDevice && deviceAddress != string.Empty)
            {
                Document doc = null;

                if(IsControlDevice(deviceAddress, ref doc))
                {
                    hostStationNumber = "0";
                }    
            }

            return hostStationNumber;
        }

        /// <summary>
        /// Rebuilds both station maps from the current documents and must run after documents are
        /// added, removed or renamed. Keys must be unique: Dictionary.Add throws ArgumentException
        /// on a repeated key, for example when two program-file names contain the control-device
        /// text.
        /// </summary>
        private static void UpdateMapOfDeviceNameAndStationNumber()
        {
            // Both maps are cleared first, so entries for documents that are no longer open
            // disappear.
            mapDeviceTagNameStationNumber.Clear();
            mapStationNumberDeviceTagName.Clear();

            string sHostNativeTagPrefix = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;
            string controlDeviceProgramFileDisplayName = TCEProgramFilesInfoForWNV.Instance.ControlDeviceText;

            foreach (Document doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
            {
                if (doc.PrgFileName.Contains(controlDeviceProgramFileDisplayName))
                {
                    mapDeviceTagNameStationNumber.Add("0", "0");
                    mapStationNumberDeviceTagName.Add("0", "0");
                }
                else if (doc.PrgFileName.Contains(sHostNativeTagPrefix))
                {
                    string[] sValues = null;
                    // The remainder after the host prefix must split into at least two
                    // colon-separated parts, so "2:Line1" maps ID "2" to name "Line1". Parts
                    // beyond the second are ignored.
                    sValues = doc.PrgFileName.Substring(sHostNativeTagPrefix.Length).Split(":".ToArray());
                    if (sValues.Length >= 2)
                    {
                        // The name-to-ID entry is added only when HostPLCName is set and is not
                        // "Not Use", while the ID-to-name entry is always added. For unused hosts,
                        // ValidateStationNumberForNonCDCStorage rejects the name but
                        // ValidateStationNumberForCDCStorage still accepts the ID.
                        if (!"Not Use".Equals(doc.PrgFile.HostPLCName) && !string.IsNullOrEmpty(doc.PrgFile.HostPLCName))
                        {
                            // TrimStart with an empty character array removes leading white space
                            // from the ID.
                            mapDeviceTagNameStationNumber.Add(sValues[1], sValues[0].TrimStart(new char[] { }));
                        }
                       
                        mapStationNumberDeviceTagName.Add(sValues[0].TrimStart(new char[] { }), sValues[1]);
                    }
                }
            }
        }

        /// <summary>
        /// To get the Station Number from the external device name
        /// </summary>
        /// <param name="externalDeviceName"></param>
        /// <returns></returns>
        public static string GetExternalDeviceIDForExternalDeviceName(string externalDeviceName)
        {
            // An unmapped name is returned unchanged, so a caller cannot tell a miss from a name
            // that is its own ID. Results depend on the maps having been rebuilt.
            if (mapDeviceTagNameStationNumber.ContainsKey(externalDeviceName))
            {
                return mapDeviceTagNameStationNumber[externalDeviceName];
            }
            
            return externalDeviceName;
        }

        /// <summary>
        /// To know whether the station name is valid
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public static bool ValidateStationNumberForCDCStorage(string host)
        {
            // Checks the ID keys built from every host document.
            return mapStationNumberDeviceTagName.ContainsKey(host);
        }

        /// <summary>
        /// To know whether the station name is valid
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public static bool ValidateStationNumberForNonCDCStorage(string host)
        {
            // Checks the name keys, which exist only for hosts whose HostPLCName is in use.
            return mapDeviceTagNameStationNumber.ContainsKey(host);
        }

        /// <summary>
        /// To get the Station Number from the external device name
        /// </summary>
        /// <param name="externalDeviceID"></param>
        /// <returns></returns>
        public static string GetExternalDeviceNameForExternalDeviceID(string externalDeviceID)
        {
            string stationName = string.Empty;
            // Maps an ID to its external device name; unmapped IDs are returned as they are, and
            // the control device maps "0" to "0".
            if (mapStationNumberDeviceTagName.ContainsKey(externalDeviceID))
            {
                stationName = mapStationNumberDeviceTagName[externalDeviceID];
            }
            else
            {
                stationName = externalDeviceID;
            }

            return stationName;
        }

        /// <summary>
        /// To get the proper WFE Device address from the TALVINIA device address
        /// </summary>
        /// <param name="deviceAddress">TALVINIA device address</param>
        /// <returns>returns the WFE device address</returns>
        public static string GetDeviceAddressForCDCStorage(string deviceAddress)
        {
            // Only the text before the first colon is replaced and the rest, colon included, is
            // kept, so "Line1:D100" with Line1 mapped to 2 becomes "2:D100". Addresses without a
            // colon are returned unchanged.
            if (!string.IsNullOrEmpty(deviceAddress) && deviceAddress.Contains(":"))
            {
                string externalDevicename = deviceAddress.Substring(0, deviceAddress.IndexOf(":"));

                deviceAddress = GetExternalDeviceIDForExternalDeviceName(externalDevicename) + deviceAddress.Substring(deviceAddress.IndexOf(":"));
                int intResult = 0;

                // When the mapped ID is numeric, the document at position ID + 1 in the Documents
                // enumeration is used, so ID 2 selects the third document. ElementAt throws
                // ArgumentOutOfRangeException when that position is past the end, and
                // Convert.ToInt16 throws OverflowException above 32767.
                if (int.TryParse(GetExternalDeviceIDForExternalDeviceName(externalDevicename), out intResult))
                {
                    int programFileIndex = Convert.ToInt16(intResult) + 1;
                    Document doc = TCE.TCEManager.Instance.DocMgr.Documents.Values.ElementAt(programFileIndex);

                    /// <bug-fix rev = "0.1" >
                    /// Failed to use the device "Host2:0#F9A1#N100" 
                    /// </bug-fix>
                    if(doc != null && doc.PrgFile.IsDRAVEVIOProtocol() && DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(deviceAddress))
                    {
                        string[] splittedExternalIdAndDeviceName = DRAVEVIOTotalFlowHelper.GetExternalIDAndDeviceName(deviceAddress);
                        if(splittedExternalIdAndDeviceName != null &&  splittedExternalIdAndDeviceName.Length > 1)
                        {
                            DRAVEVIOFormatValues formattedValues = DRAVEVIOTotalFlowHelper.SplitDevcie(splittedExternalIdAndDeviceName[1]);
                           
                            int sequenceNumber = DRAVEVIOTotalFlowHelper.GetAppNumberByAppName(doc.DRAVEVIOInfo.ConfigureApplication, formattedValues.App);
                            
                            // GetAppNumberByAppName returns -1 when the application name is not
                            // found, and the name is then kept as given.
                            if (sequenceNumber != -1)
                            {
                                formattedValues.App = sequenceNumber.ToString();
                            }
                           
                            // The address is rebuilt from the ID prefix and the TrimZero form of
                            // the split values.
                            deviceAddress = GetExternalDeviceIDForExternalDeviceName(externalDevicename) + ":" + DRAVEVIOTotalFlowHelper.TrimZero(formattedValues);
                         }   
                    }
        
                }
            }

            return deviceAddress;
        }

        /// <summary>
        /// Rebuilds a total-flow address for CDC storage: the name prefix is mapped to its ID, the
        /// application name is replaced with its number when found, and the rest is formatted with
        /// FormatDeviceByDRAVEVIOFormat. Any other address is returned unchanged.
        /// </summary>
        public static string GetDRAVEVIODeviceAddressForCDCStorage(string deviceAddress, Document doc = null)
        {
            string proccessedDeviceAddress = deviceAddress;

            string[] splittedExternalIdAndDeviceName = DRAVEVIOTotalFlowHelper.GetExternalIDAndDeviceName(deviceAddress);

            if (splittedExternalIdAndDeviceName != null && splittedExternalIdAndDeviceName.Length > 1 && DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(deviceAddress))
            {
                string externalDevicename = splittedExternalIdAndDeviceName[0];
                string nonExternalDeviceAddress = splittedExternalIdAndDeviceName[1];            
                string externalDeviceId = GetExternalDeviceIDForExternalDeviceName(externalDevicename);

                DRAVEVIOFormatValues expandedInput = DRAVEVIOTotalFlowHelper.SplitDevcie(nonExternalDeviceAddress);
                int temporaryAppNumber = -1;
                // Without a document, the one at position ID + 1 is used. Because an unmapped name
                // comes back unchanged, a non-numeric prefix makes Convert.ToInt16 throw
                // FormatException.
                if (doc == null)
                {
                    int programFileIndex = Convert.ToInt16(externalDeviceId) + 1;
                    doc = TCE.TCEManager.Instance.DocMgr.Documents.Values.ElementAt(programFileIndex);
                }
              
                // A document without DRAVEVIOInfo keeps the application as given.
                if ((doc.DRAVEVIOInfo != null))
                {
                    temporaryAppNumber = DRAVEVIOTotalFlowHelper.GetAppNumberByAppName(doc.DRAVEVIOInfo.ConfigureApplication, expandedInput.App);
                }

                if (temporaryAppNumber != -1)
                {
                    expandedInput.App = temporaryAppNumber.ToString();
                }
                
                proccessedDeviceAddress = externalDeviceId + ":" + DRAVEVIOTotalFlowHelper.FormatDeviceByDRAVEVIOFormat(expandedInput);
            }

            return proccessedDeviceAddress;
        }

        /// <summary>
        /// To get the proper WFE Device address from the TALVINIA device address
        /// </summary>
        /// <param name="deviceAddress">TALVINIA device address</param>
        /// <returns>returns the WFE device address</returns>
        public static string GetDeviceAddressAsPerDeviceTagNameSettings(string deviceAddress)
        {
            // This is the reverse of the CDC storage mapping: the ID before the first colon is
            // replaced by its name, so "2:D100" becomes "Line1:D100". Unmapped IDs and addresses
            // without a colon stay as they are.
            if (!string.IsNullOrEmpty(deviceAddress) && deviceAddress.Contains(":"))
            {
                string externalStationNumber = deviceAddress.Substring(0, deviceAddress.IndexOf(":"));

                deviceAddress = GetExternalDeviceNameForExternalDeviceID(externalStationNumber) + deviceAddress.Substring(deviceAddress.IndexOf(":"));
            }

            return deviceAddress;
        }

        /// <summary>
        /// To remove the square brackets from the strings
        /// </summary>
        /// <param name="deviceAddress">Datalink device address</param>
        /// <param name="isCDCStoreDevice">if cdcStoreDevice</param>
        /// <returns>returns device address</returns> 
        public static string RemoveSquareBracketFromDeviceAddress(string deviceAddress, bool isCDCStoreDevice = false)
        {
            // Exactly one outer pair of brackets is removed, and only when the address both starts
            // with '[' and ends with ']' and the bracketed text itself does not validate as an
            // address under filter "ALL". For example, "[D100]" becomes "D100" when "[D100]" is
            // not itself valid.
            if (deviceAddress.StartsWith('['.ToString()))
            {
                if (deviceAddress.EndsWith(']'.ToString()) && !ValidateDeviceAddress(deviceAddress, "ALL", isCDCStoreDevice))
                {
                    deviceAddress = deviceAddress.Remove(0, 1);
                    deviceAddress = deviceAddress.Remove(deviceAddress.Length - 1, 1);
                }
            }

            return deviceAddress;
        }

        /// <summary>
        /// To return the manufacturer name by protocol
        /// </summary>
        /// <param name="protocol">protocol name</param>
        /// <returns>manufacturer</returns>
        public static string GetManufacturerFromProtocol(string protocol)
        {
            string manufacturer = string.Empty;

            // A null or empty protocol gives the default manufacturer; otherwise the protocol's
            // maker code is looked up and turned into a manufacturer name.
            if (!string.IsNullOrEmpty(protocol))
            {
                int manCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol);
                manufacturer = ConfigurationDataBase.Default.OItypeData.QueryMfrFromID(manCode);
            }
            else
            {
                manufacturer = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
            }

            return manufacturer;
        }

        /// <summary>
        /// While Switching from the TCE to the CDC we need to save the values in the instance as
        /// this get clear before TCE is closed. we also need to save the cursor postion and other informations,
        /// before re opening of the TCE
        /// </summary>
        public static void ClearTCEEditingInformation()
        {
            // The order matters: editor data is cleared, the scope and program-file indexes and
            // the cursor are recorded, both managers are activated, and the cursor is then read
            // back. Any exception is swallowed, so the steps after a failing one are skipped
            // silently.
            try
            {
                // Close the current database and generated cross reference list...
                TCE.TCEManager.Instance.ClearEditorData();

                TCE.TCEManager.Instance.DRAVEVIOInformation = null;

                TCE.TCEManager.Instance.TCEHdr.ComboTextChanged = false;
                TCE.TCEManager.Instance.EditorSelectedProgramFile = string.Empty;
                CrossRefManager.Instance.ClearEditorData();

                // Save the Latest Information for TCE Editor Window
                TCE.TCEManager.Instance.LatestScopeIndexForWindow = TCE.TCEManager.Instance.TCEHdr.ScopeCombo != null ? TCE.TCEManager.Instance.TCEHdr.ScopeCombo.SelectedIndex : 0;
                // A SelectedIndex of -1, meaning no selection, is stored as 0 so later restores
                // get a valid index.
                if (TCE.TCEManager.Instance.LatestScopeIndexForWindow == -1)
                {
                    TCE.TCEManager.Instance.LatestScopeIndexForWindow = 0;
                }

                TCE.TCEManager.Instance.LatestProgramFileIndexForWindow = TCE.TCEManager.Instance.TCEHdr.ProgramFileCombo.SelectedIndex;

                // The cursor is saved before Activate and read back after it, so it survives
                // reactivation of the editor.
                TCE.TCEManager.Instance.TCEMain.SetLatestCursorForProjectWindowTCE();

                TCE.TCEManager.Instance.Activate();
                CrossRefManager.Instance.Activate();

                TCE.TCEManager.Instance.TCEMain.GetLatestCursorForProjectWindowTCE();

                // The program-file index is reset to 0 after the cursor has been restored.
                TCE.TCEManager.Instance.LatestProgramFileIndexForWindow = 0;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// To Get the program file name from the Station Number
        /// </summary>
        /// <param name="stationNumber"></param>
        /// <returns></returns>
        public static string GetProgramFileNameFromStationNumber(string stationNumber)
        {
            // The station number is mapped to a name and compared with each document's external
            // device name, and the first match wins. "0" matches the control-device file, because
            // both sides give "0".
            foreach (Document doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
            {
                if (GetExternalDeviceNameForExternalDeviceID(stationNumber) == GetExternalDeviceNameFromProgramName(doc.PrgFileName))
                {
                    return doc.PrgFileName;
                }
            }

            // With no match the result is the empty string.
            return string.Empty;
        }

        /// <summary>
        /// To update the device accress and station number combination
        /// </summary>
        /// <param name="textBox">text box control</param>
        /// <param name="deviceAddress">device address</param>
        public static void UpdateTextBoxValues(TextBoxX textBox, string deviceAddress)
        {
            // The text box shows the display form of the CDC address, produced with the flag set
            // to true.
            textBox.Text = GetDisplayDeviceAddressByCDCValues(deviceAddress, true);
        }

        /// <summary>
        /// To get the device address for CDC values
        /// </summary>
        /// <param name="displayDeviceAddress"> display device address</param>
        /// <param name="doc">referance doc</param>
        /// <returns>string</returns>
        public static string GetDeviceAddressForCDCValues(string displayDeviceAddress, Document doc = null)
        {
            string cdcValueDeviceAddress = string.Empty;

            // The global bit separator is temporarily forced to "." while converting, then
            // restored. The lock keeps other converters that lock the same instance from seeing
            // the temporary value. The separator is restored even if an exception is thrown.
            lock (TCE.TCEManager.Instance)
            {
                string bitSeprator = StaticVariables.CURRENT_BIT_SEPERATOR;
                StaticVariables.CURRENT_BIT_SEPERATOR = ".";

                try
                {
                    // The document is passed on only when one is given; otherwise
                    // GetDeviceAddressForTagName runs with its own default lookup. Either result
                    // then goes through the CDC storage mapping.
                    if (doc != null)
                    {
                        cdcValueDeviceAddress = GetDeviceAddressForCDCStorage(GetDeviceAddressForTagName(displayDeviceAddress, doc));
                    }
                    else
                    {
                        cdcValueDeviceAddress = GetDeviceAddressForCDCStorage(GetDeviceAddressForTagName(displayDeviceAddress));
                    }
                }
                finally
                {
                    StaticVariables.CURRENT_BIT_SEPERATOR = bitSeprator;
                }
            }

            return cdcValueDeviceAddress;
        }

        /// <summary>
        /// To get the Cdc device address from the input device address 
        /// </summary>
        /// <param name="inputDeviceAddress">input device address</param>
        /// <param name="deviceTypeFilter">device type filter</param>
        /// <param name="isCDCStoreDevice">if edit data device address</param>
        /// <param name="isInternalOnly">if only internal devices</param>
        /// <returns>returns devce address</returns>
        public static string GetCDCDeviceAddressByInputDeviceAddress(string inputDeviceAddress, string deviceTypeFilter = "ALL", bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            // If nothing validates, the result falls back to the input address at the end.
            string validDeviceAddress = string.Empty;
            Document lookupDoc = null;
            bool isFoundValidAddress = false;

            if (!String.IsNullOrEmpty(inputDeviceAddress))
            {
                // First attempt: resolve the address in the document named by its prefix, when
                // that prefix passes the map check.
                string stationNo = GetStationNumberFromDeviceAddress(inputDeviceAddress);
                // In CDC storage mode the prefix must be a known ID and is then turned into a name
                // for the document lookup. In the other mode it must already be a name that has an
                // entry in the name map.
                if (isCDCStoreDevice ? ValidateStationNumberForCDCStorage(stationNo) : ValidateStationNumberForNonCDCStorage(stationNo))
                {
                    if (isCDCStoreDevice)
                    {
                        stationNo = GetExternalDeviceNameForExternalDeviceID(stationNo);
                    }

                    lookupDoc = TCE.TCEManager.Instance.DocMgr.Documents.Values.FirstOrDefault(d => GetExternalDeviceNameFromProgramName(d.PrgFileName).Equals(stationNo));
                    validDeviceAddress = GetTALVINIADeviceAddress(lookupDoc, ref stationNo, inputDeviceAddress, isCDCStoreDevice);
                    // validDeviceAddress is passed both as the text to validate and as the ref
                    // output, so it is replaced by the validated form.
                    isFoundValidAddress = ValidateDeviceAddressInDocument(validDeviceAddress, ref validDeviceAddress, lookupDoc, deviceTypeFilter, isCDCStoreDevice);
                }

                // Fallback: each document is tried in enumeration order until one validates the
                // address.
                if (isFoundValidAddress == false)
                {
                    foreach (Document doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                    {
                        /// <bug-fix rev = "0.1" >
                        /// Unable to use the device "System Value:0#date_mon" 
                        /// </bug-fix>
                        doc.PrgFile.IsKeepColonFormat = true;
                        // IsKeepColonFormat is enabled only around this conversion call and reset
                        // straight after it.
                        validDeviceAddress = GetTALVINIADeviceAddress(doc, ref stationNo, inputDeviceAddress, isCDCStoreDevice);
                        doc.PrgFile.IsKeepColonFormat = false;
                        // A converted address that still has a colon is skipped when the document
                        // is the internal program file, a host file for a different station, or
                        // the control device while the prefix is not "0". A prefixed address is
                        // therefore validated only in its own document.
                        if ((doc.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText) && validDeviceAddress.Contains(":")) || (doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) && validDeviceAddress.Contains(":") && !string.Equals(stationNo, GetExternalDeviceNameFromProgramName(doc.PrgFileName))) || (doc.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText) && validDeviceAddress.Contains(":") && stationNo != "0"))
                        {
                            continue;
                        }

                        // The converted text is kept because the next validation overwrites
                        // validDeviceAddress through its ref argument.
                        string refDeviceAddress = string.Copy(validDeviceAddress);

                        // The first check uses "ALL" to find the owning document; the second
                        // applies the real type filter.
                        isFoundValidAddress = ValidateDeviceAddressInDocument(validDeviceAddress, ref validDeviceAddress, doc, "ALL", isCDCStoreDevice);

                        if (isFoundValidAddress == true)
                        {
                            // Validate the Scope for the Device Address for the Operand(including the device type also)
                            isFoundValidAddress = ValidateDeviceAddressInDocument(refDeviceAddress, ref validDeviceAddress, doc, deviceTypeFilter, isCDCStoreDevice);
                            // When the owning document rejects the type filter, the search stops
                            // with an empty result, and the input address is returned at the end.
                            if (isFoundValidAddress == false)
                            {
                                validDeviceAddress = string.Empty;
                            }

                            break;
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(validDeviceAddress))
            {
                validDeviceAddress = inputDeviceAddress;
            }

            return validDeviceAddress;
        }

        /// <summary>
        /// To validate the device address in the document
        /// </summary>
        /// <param name="operantText">operant text</param>
        /// <param name="deviceAddress">device address</param>
        /// <param name="doc">document</param>
        /// <param name="deviceTypeFilter">device type filter</param>
        /// <param name="isCDCStoreDevice">if edit data device address</param>
        /// <returns>returns resut</returns>
        private static bool ValidateDeviceAddressInDocument(string operantText, ref string deviceAddress, Document doc, string deviceTypeFilter, bool isCDCStoreDevice)
        {
            bool result = false;
            // The validated address comes back through the out argument and is then converted for
            // storage according to the document's protocol. An empty operand fails without calling
            // the validator.
            if (!string.IsNullOrEmpty(operantText) && TCE.TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, operantText, out deviceAddress, deviceTypeFilter))
            {
                    // For these three protocol kinds only the external-device prefix is mapped to
                    // its ID.
                    if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag() || doc.PrgFile.IsVelledexProtocol())
                    {
                        deviceAddress = GetDeviceAddressForCDCStorage(deviceAddress);
                    }
                    else if (doc.PrgFile.IsDRAVEVIOProtocol())
                    {
                        deviceAddress = GetDRAVEVIODeviceAddressForCDCStorage(deviceAddress, doc);
                    }
                    else
                    {
                        /// <bug-fix rev = "0.1" >
                        /// [Invalid operand] error massage when edit the  "N9:1" device address in TALVINIA SmartAppBuilder3.2.2
                        /// </bug-fix>            
                        deviceAddress = isCDCStoreDevice ? operantText : GetDeviceAddressForCDCValues(deviceAddress, doc);
                    }

                    result = true;
            }

            return result;
        }

        /// <summary>
        /// To get the program file for save the tag file
        /// </summary>
        /// <param name="oldSymbolType"></param>
        /// <returns></returns>
        public static string GetProgramFileForTagFileSaving(string oldSymbolType)
        {            
            // Only text with exactly one colon is rewritten; anything else is returned unchanged.
            string[] sourceValue = oldSymbolType.Split(":".ToArray());            
            if (sourceValue.Length == 2)
            {
                // The ID is read from the whole text, so "<prefix>2:Line1" gives "2" and the
                // result becomes "<prefix>2:" followed by the name mapped from "2".
                string externalDeviceID = GetExternalDeviceIDFromProgramName(oldSymbolType);
                oldSymbolType = sourceValue[0] + ":" + GetExternalDeviceNameForExternalDeviceID(externalDeviceID);
            }

            return oldSymbolType;
        }

        /// <summary>
        /// Reads the first comma-separated field of each line and skips lines whose first field is
        /// empty. In hex mode each value is parsed as a decimal Int64 and written as uppercase hex,
        /// so "255" becomes "FF".
        /// </summary>
        public static List<string> ReadCSVFile(string filePath, WindOINV3.CDC.eDisplayType displayType)
        {
            var lstResult = new List<string>();
            try
            {
                using (var objReader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read), false))
                {
                    while (!objReader.EndOfStream)
                    {
                        // ReadLine cannot return null here, because EndOfStream is checked first.
                        var line = objReader.ReadLine().Split(",".ToCharArray());

                        if (!string.IsNullOrEmpty(line[0]))
                        {
                            if (displayType == WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY)
                            {
                                lstResult.Add(Convert.ToInt64(line[0]).ToString("X"));
                            }
                            else
                            {
                                lstResult.Add(line[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file or a non-numeric value in hex mode, is
                // logged, and the values read up to that point are returned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

            return lstResult;
        }

        /// <summary>
        /// To set the Max LKR and LK Address to all the doc
        /// </summary>
        /// <param name="maxLKRAddress">Max LKR address</param>
        /// <param name="maxLKAddress">Max LK address</param>
        public static void SetMaxLKAndLKRDeviceAddress(Int16 maxLKRAddress, Int16 maxLKAddress)
        {
            // Documents are visited in order, and the loop stops at the first one for which the
            // call returns true, so later documents are not updated.
            foreach (Document doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
            {
                // Casting a negative short to uint wraps in the default unchecked context, so -1
                // becomes 4294967295.
                if (TCE.TCEManager.Instance.SetLKAndLKRDeviceAddressMaxValues(doc, (uint)maxLKRAddress, (uint)maxLKAddress))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Overwrites the file. Each value is written followed by "," and a line break, so
        /// ReadCSVFile reads it back as the first field. In hex mode each value is parsed as base
        /// 16, so "FF" is written as "255".
        /// </summary>
        public static void WriteCSVFile(List<string> CSVStrText, string filePath, WindOINV3.CDC.eDisplayType displayType)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    var updatedContent = from x in CSVStrText
                                         select x;

                    string formattedData = string.Empty;
                    foreach (string line in updatedContent)
                    {
                        if (displayType == WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY)
                        {
                            formattedData = Convert.ToInt64(line, 16).ToString();
                        }
                        else
                        {
                            formattedData = line;
                        }

                        writer.Write(formattedData);
                        writer.WriteLine(",");
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse or I/O errors are logged rather than thrown, and processing stops at the
                // failing value.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
    }
}
