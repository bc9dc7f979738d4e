/*
 * Translates PLC device addresses to and from tag names for display, lookup and script text,
 * working against the shared TCEManager.Instance documents, where each document's Devices
 * dictionary is keyed by address. GetDeviceForDeviceAddress is the common resolver. It splits an
 * optional "host:" prefix, picks the first document whose external device name matches, and
 * rewrites the address in that document's bit-separator form. The display and tag-name methods
 * build on it and then choose between the address and the device's tag. In the reverse direction,
 * tag names are resolved through WNVSymbolTable or the document's devices. Script text is
 * processed line by line: only bracketed items before the first "//" are converted and swapped in
 * place. The remaining helpers keep TCEManager program-file entries (tag, XRF and CSV file names)
 * in step with the caller's program list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Data.Core;
using CrossReference;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindOINV3.Common;
using Common.Defines;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using GartaVan.Constants;
using TCE.ICore;
using TCE;
using TCE.Core;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindOINV3.CDC;
using System.Data;

namespace WindOINV4.TagManager
{
    public partial class NV3HelperFunctions
    {
        /// <summary>
        /// Resets the editor state in this order: manager data, the header's program-file list
        /// (only when it exists), cross-reference data, and finally the selected program file,
        /// which is blanked.
        /// </summary>
        private static void ClearTCEData2()
        {
            TCE.TCEManager.Instance.ClearData();
            if (TCE.TCEManager.Instance.TCEHdr.ProgramFiles != null)
            {
                TCE.TCEManager.Instance.TCEHdr.ProgramFiles.Clear();
            }
            CrossReference.CrossRefManager.Instance.ClearData();
            TCE.TCEManager.Instance.EditorSelectedProgramFile = string.Empty;
        }

        /// <summary>
        /// Pushes every given program file into TCEManager one at a time. An empty list changes
        /// nothing.
        /// </summary>
        public static void UpdateTagCommentEditorFiles(List<ProgramFile> programFilesForAll)
        {
            foreach (var program in programFilesForAll)
            {
                TCEManager.Instance.UpdateProgramFile(program);
            }
        }

        /// <summary>
        /// For each program, looks up the TCEManager entry with the same name and gives both
        /// objects identical tag and XRF file names. The two display-function programs, matched by
        /// either localized string, share "HG.tag" and "&lt;project&gt;.HG.XRF". Any other program
        /// uses its ValueText instead. For example, project "P1" with ValueText "X" gives "X.tag"
        /// and "P1.X.XRF". The label caption is changed once, after the loop, even when the list is
        /// empty.
        /// </summary>
        public static void UpdateTagCommentEditor(string projectName, List<ProgramFile> programFilesForAll)
        {
            foreach (var program in programFilesForAll)
            {
                ProgramFile programInTCE = TCEManager.Instance.PrgFiles.ProgramFile(program.Name);
                string tagfileName = string.Empty;
                string xrfFileName = string.Empty;
                if (program.Name == (XMLResourceManager.Default.GetMLString("WNV_DISPLAY_FUNCTION_50"))
                    || program.Name == (XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50")))
                {
                    tagfileName = "HG" + ".tag";
                    xrfFileName = string.Format("{0}.{1}{2}", projectName, "HG", ".XRF");
                }
                else
                {
                    tagfileName = program.ValueText + ".tag";
                    xrfFileName = string.Format("{0}.{1}{2}", projectName, program.ValueText, ".XRF");
                }
                // Both the TCEManager copy and the caller's copy are written, so later lookups
                // through either one see the same file names.
                programInTCE.TagFileName = tagfileName;
                programInTCE.XRefFileName = xrfFileName;
                program.TagFileName = tagfileName;
                program.XRefFileName = xrfFileName;
            }
            TCEManager.Instance.TCEHdr.ChangeProgramFileLabelCaption(XMLResourceManager.Default.GetMLString("WNV_TARGET_50"));
        }
        
        /// <summary>
        /// Builds a fresh ProgramFile from the arguments, adds the CSV path from TCEHelper, and
        /// hands it to UpdateProgramFile as a whole.
        /// </summary>
        private static void UpdateTarget(string Name, string TagFileName, string HostPLC, string Section, string XRFFileName, int Type)
        {
            var programFile = new ProgramFile();
            programFile.Name = Name;
            programFile.TagFileName = TagFileName;
            programFile.HostPLCName = HostPLC;
            programFile.Section = Section;
            programFile.XRefFileName = XRFFileName;
            programFile.Type = Type;
            programFile.CSVFileName = TCEHelper.GetCSVFilePath();
            TCEManager.Instance.UpdateProgramFile(programFile);

        }

        /// <summary>
        /// Bit devices are IDs 1 to 0x5F. Zero is excluded by the strict comparison.
        /// </summary>
        public static bool IsHostBitDevice(byte DeviceID)
        {
            return (DeviceID > 0 && DeviceID < 0x60);
        }

        /// <summary>
        /// Word devices are IDs 0x80 to 0xDF. IDs 0, 0x60 to 0x7F and 0xE0 and above are neither
        /// bit nor word devices.
        /// </summary>
        public static bool IsHostWordDevice(byte DeviceID)
        {
            return (DeviceID > 0x7F && DeviceID < 0xE0);
        }

        /// <summary>
        /// Resolves the address through GetDeviceForDeviceAddress, which may rewrite it and set the
        /// host number and document. It then applies the tag-name display settings. Without a
        /// tagged device the address itself is shown, converted to the ABNATIVETAG form when the
        /// host document uses that format. With a tag, the tag is shown: bare for local or
        /// station-0 control devices, otherwise prefixed by the external device name, as in
        /// "&lt;name&gt;:&lt;tag&gt;". Passing displayAsTagName false always yields the address.
        /// </summary>
        public static string GetDisplayDeviceAddressByCDCValues(string deviceAddress, bool displayAsTagName = true)
        {
            string displayAddress = string.Empty;
            string hostNumber = string.Empty;
            Document hostDocument = null;
            IDevice device = GetDeviceForDeviceAddress(ref deviceAddress, ref hostNumber, ref hostDocument);
            deviceAddress = GetDeviceAddressAsPerDeviceTagNameSettings(deviceAddress);

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled()
                && hostNumber == "0" && deviceAddress.Contains(":"))
            {
                // Drops everything up to and including the first colon, so "0:D0100" becomes
                // "D0100". This happens only for station 0 when control devices are enabled.
                deviceAddress = deviceAddress.Substring(deviceAddress.Split(":".ToCharArray())[0].Length + 1);
            }

            // The device can be null after a failed dictionary lookup. It can also be the untagged
            // placeholder created by the resolver.
            if (device == null || string.IsNullOrEmpty(device.Tag))
            {
                // An address containing "/" is left alone. Otherwise, a document using ABNATIVETAG
                // gets the address converted into that form for display.
                if (hostDocument != null && hostDocument.PrgFile.DeviceFormat == DeviceAddressFormat.ABNATIVETAG
                    && !deviceAddress.Contains("/"))
                {
                    deviceAddress = TCEManager.Instance.TCEMain.TALVINIAToAllenBradleyFormat(hostDocument, deviceAddress);
                }
                displayAddress = deviceAddress;
            }
            else
            {
                // && binds tighter than ||, so this reads: no host prefix at all, OR (control
                // devices enabled AND host "0").
                if (hostNumber == string.Empty || CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled()
                    && hostNumber == "0")
                {
                    if (string.IsNullOrEmpty(device.Tag) || displayAsTagName == false)
                    {
                        displayAddress = deviceAddress;
                    }
                    else
                    {
                        displayAddress = device.Tag;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(device.Tag) || displayAsTagName == false)
                    {
                        displayAddress = deviceAddress;
                    }
                    else
                    {
                        // A remote host shows the name of its external device in front of the tag.
                        // The name comes from the host number, not from the document.
                        displayAddress = GetExternalDeviceNameForExternalDeviceID(hostNumber) + ":" + device.Tag;
                    }
                }
            }

            return displayAddress;
        }

        /// <summary>
        /// Works like the display method, but also returns the device's comment through the ref
        /// parameter and leaves any matched document in doc. Unlike the display method, it does no
        /// station-0 stripping: any non-empty host number produces the "&lt;external
        /// name&gt;:&lt;tag&gt;" form. The comment is empty only when no device was found. An
        /// untagged device still supplies its comment.
        /// </summary>
        public static string GetTagNameAndCommentForDeviceAddress(string deviceAddress, ref string comment,
            ref Document doc)
        {
            string tagName = string.Empty;
            string hostNumber = string.Empty;
            IDevice device = GetDeviceForDeviceAddress(ref deviceAddress, ref hostNumber, ref doc);
            deviceAddress = GetDeviceAddressAsPerDeviceTagNameSettings(deviceAddress);

            if (device == null || string.IsNullOrEmpty(device.Tag))
            {
                comment = device == null ? string.Empty : device.Comment;
                if (doc != null && doc.PrgFile.DeviceFormat == DeviceAddressFormat.ABNATIVETAG
                    && !deviceAddress.Contains("/"))
                {
                    deviceAddress = TCEManager.Instance.TCEMain.TALVINIAToAllenBradleyFormat(doc, deviceAddress);
                }
                tagName = deviceAddress;
            }
            else
            {
                comment = device.Comment;
                if (hostNumber != string.Empty)
                {
                    tagName = string.IsNullOrEmpty(device.Tag) ? deviceAddress : GetExternalDeviceNameForExternalDeviceID(hostNumber) + ":" + device.Tag;
                }
                else
                {
                    tagName = string.IsNullOrEmpty(device.Tag) ? deviceAddress : device.Tag;
                }
            }


            return tagName;
        }

        /// <summary>
        /// Finds the device behind an address and rewrites deviceAddress, hostNumber and
        /// hostDocument through the refs. With a colon, the trimmed text before the first colon
        /// becomes the host number. If ValidateHostNumber accepts it, only the remainder is looked
        /// up; otherwise the whole string is. The first document whose external device name equals
        /// the host's is used. Without a colon, the first document that holds the address, or whose
        /// device symbol prefixes it, is used. Empty input returns null and touches nothing.
        /// hostDocument changes only when a document matches.
        /// </summary>
        public static IDevice GetDeviceForDeviceAddress(ref string deviceAddress, ref string hostNumber, ref Document hostDocument)
        {
            IDevice device = null;
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                string addressForParseHostNumber = deviceAddress;
                // Placeholder returned when no document lookup runs, for example when no document
                // matches the host. A TryGetValue miss replaces it.
                device = new TCE.ICore.Data.Device();
                string[] parts = deviceAddress.Split(":".ToCharArray());
                if (parts.Length >= 2)
                {
                    // The prefix is split from the untrimmed first part, so the Substring below
                    // uses the untrimmed length. For example, "1:D0100" gives host "1" and lookup
                    // text "D0100".
                    hostNumber = parts[0].ToString().Trim();
                    if (TCEManager.Instance.ValidateHostNumber(hostNumber))
                    {
                        addressForParseHostNumber = addressForParseHostNumber.Substring(parts[0].Length + 1);
                    }
                    foreach (var doc in TCEManager.Instance.DocMgr.Documents.Values)
                    {
                        if (GetExternalDeviceNameForExternalDeviceID(hostNumber)
                                == GetExternalDeviceNameFromProgramName(doc.PrgFileName))
                        {
                            hostDocument = doc;
                            if (doc.PrgFile.IsDRAVEVIOProtocol())
                            {
                                // For DRAVEVIO documents the loop stops at the first matching document
                                // whatever happens, so a failed conversion leaves deviceAddress
                                // unchanged and device as the placeholder.
                                if (doc.DRAVEVIOInfo == null
                                  || !DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(deviceAddress))
                                {
                                    break;
                                }

                                // At least two pieces are needed, because the second one is the
                                // device text that is split into its application and other parts.
                                var extAndDevice = DRAVEVIOTotalFlowHelper.GetExternalIDAndDeviceName(deviceAddress);
                                if (extAndDevice == null
                                  || extAndDevice.Length <= 1)
                                {
                                    break;
                                }
                                var values = DRAVEVIOTotalFlowHelper.SplitDevcie(extAndDevice[1]);

                                var appName = string.Empty;
                                int appVal = 0;
                                // The application part must parse as an integer and be configured
                                // in the document's DRAVEVIO info; only then is the numeric application
                                // replaced by its name in the rebuilt address.
                                if (!int.TryParse(values.App, out appVal)
                                  || !doc.DRAVEVIOInfo.ConfigureApplication.TryGetValue(appVal, out appName))
                                {
                                    break;
                                }

                                values.App = appName;
                                var tmpDevAddr = DRAVEVIOTotalFlowHelper.FormatDeviceByDRAVEVIOFormat(values);
                                // On success only the address text changes: the host prefix is
                                // kept and the device stays the placeholder, since no dictionary
                                // lookup is done here.
                                deviceAddress = hostNumber + ":" + tmpDevAddr;
                                break;
                            }

                            // Dictionary keys hold no spaces and use "." as the bit separator, so
                            // the lookup key is normalised. The returned address is rebuilt from
                            // the original text instead.
                            string tmpDev = addressForParseHostNumber.Replace(" ", string.Empty);
                            tmpDev = tmpDev.Replace(Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR, ".");
                            doc.Devices.TryGetValue(tmpDev, out device);
                            // The stored address keeps its host prefix. The part after it is
                            // corrected to the matched document's own device notation.
                            deviceAddress = hostNumber + ":" + GetCorrectDeviceAddressForBitSeperator(doc, addressForParseHostNumber);

                            break;
                        }
                    }
                }
                else
                {
                    foreach (var doc in TCEManager.Instance.DocMgr.Documents.Values)
                    {
                        string tmpDev = addressForParseHostNumber.Replace(" ", string.Empty);
                        tmpDev = tmpDev.Replace(Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR, ".");
                        // CheckDocument lets a document claim an address whose device symbol it
                        // knows even when no device entry exists yet. In that case the device is
                        // the result of the missed lookup.
                        if (doc.Devices.TryGetValue(tmpDev, out device)
                              || CheckDocument(doc, addressForParseHostNumber))
                        {
                            hostDocument = doc;
                            deviceAddress = GetCorrectDeviceAddressForBitSeperator(doc, addressForParseHostNumber);
                            break;
                        }
                    }
                }
            }
            return device;
        }

        /// <summary>
        /// Looks up a device without rewriting anything the caller holds. With a host document, a
        /// validated host prefix is dropped and spaces are removed. The bit separator is not
        /// normalised here, unlike in the ref overload. Without a host document, the work is
        /// delegated to the ref overload, and its changes to the address and host stay local. Empty
        /// input returns null.
        /// </summary>
        public static IDevice GetDeviceForDeviceAddress(string deviceAddress, Document hostDocument)
        {
            IDevice device = null;
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                string addressForParseHostNumber = deviceAddress;
                string hostNumber = string.Empty;
                device = new TCE.ICore.Data.Device();
                string[] parts = deviceAddress.Split(":".ToCharArray());
                if (parts.Length >= 2)
                {
                    hostNumber = parts[0].ToString().Trim();
                    if (TCEManager.Instance.ValidateHostNumber(hostNumber))
                    {
                        addressForParseHostNumber = addressForParseHostNumber.Substring(parts[0].Length + 1);
                    }
                }

                if(hostDocument != null)
                {
                    string tmpDev = addressForParseHostNumber.Replace(" ", string.Empty);
                    hostDocument.Devices.TryGetValue(tmpDev, out device);
                }
                else
                {
                    string tmpHost = string.Empty;
                    device = GetDeviceForDeviceAddress(ref deviceAddress, ref tmpHost, ref hostDocument);
                }
            }
            return device;
        }

        /// <summary>
        /// Converts a tag name to a device address for one document. Velledex and DRAVEVIO strings
        /// come back unchanged. IsDeviceExisted returning 0, or the IsForciblyReadDocDevice flag,
        /// sends the name through FormatDeviceAddress. A positive result takes the symbol's
        /// allocation number instead. A negative result leaves the answer empty. Any exception,
        /// including one from the NV3Symbol cast, is logged, and whatever was assigned so far is
        /// returned.
        /// </summary>
        public static string GetDeviceAddressForTagName(string tagName, Document doc)
        {
            string deviceAddress = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(tagName))
                {
                    if (NV3HelperFunctions.IsVelledexString(tagName))
                    {
                        // Velledex and DRAVEVIO strings pass through untouched because they are not
                        // resolved through the symbol table.
                        return tagName;
                    }
                    else if (IsDRAVEVIOString(tagName))
                    {
                        return tagName;
                    }

                    ISymbol symbol = null;
                    int isDeviceExisted = WNVSymbolTable.IsDeviceExisted(tagName, doc, ref symbol);
                    //matched in device
                    if (isDeviceExisted == 0 || IsForciblyReadDocDevice)
                    {
                        deviceAddress = FormatDeviceAddress(tagName, doc);
                    }
                    else if (isDeviceExisted > 0)
                    {
                        deviceAddress = symbol.GetAllocationNumber();
                        if (deviceAddress.Contains(":"))
                        {
                            // When the allocation number carries a station that differs from the
                            // second colon-separated field of the symbol's SymbolType, that field
                            // replaces it. For example, allocation "1:D0100" with SymbolType "X:2"
                            // becomes "2:D0100".
                            string[] tmpStationAndAddress = deviceAddress.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                            string[] tmpSymbolType = ((global::TagManager.NV3Symbol)symbol).SymbolType.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                            if (tmpSymbolType.Count() > 1 && tmpStationAndAddress[0] != tmpSymbolType[1])
                            {
                                deviceAddress = tmpSymbolType[1] + ":"+ tmpStationAndAddress[1];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }

            return deviceAddress;
        }

        /// <summary>
        /// Builds a device address from a tag name within one document. For PLCDEVICE documents
        /// that don't keep the colon format, a leading station prefix may be removed first.
        /// Programs flagged by the two AB checks then use the name as it is. Other programs
        /// normalise the bit separator and search the document's devices by tag or allocation
        /// number. If that fails, they fall back to the ABNATIVETAG conversion or to the name
        /// unchanged. Every path ends in GetValidDeviceAddressFromHost.
        /// </summary>
        private static string FormatDeviceAddress(string tagName, Document doc)
        {
            string deviceAddress = string.Empty;
            if (doc.PrgFile.Section == "PLCDEVICE" && !doc.PrgFile.IsKeepColonFormat)
            {
                string[] parts = null;
                parts = tagName.Split(":".ToCharArray());
                string HgHost = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;
                if (parts.Length >= 2)
                {
                    string hostNuumber = parts[0].ToString().Trim();
                    string externalDeviceName = GetExternalDeviceNameFromProgramName(doc.PrgFileName);

                    if (TCEManager.Instance.ValidateHostNumber(hostNuumber))
                    {
                        if (doc.PrgFileName.Contains(HgHost) ||
                            doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                        {
                            #region Bug fix for Bug - 3394 [WindO/I-NV3]NV3_Station_Number_Issue on 7 Apr 2015
                            // The prefix is dropped only in the HG host or control-device program.
                            // It must either equal the document's external device name, for
                            // example "2:Motor" becoming "Motor" in the program for device "2", or
                            // map to that name through the station-number table.
                            if (string.Equals(hostNuumber, externalDeviceName))
                            {
                                tagName = tagName.Substring(parts[0].Length + 1);
                            }
                            else if(!mapDeviceTagNameStationNumber.ContainsKey(hostNuumber) &&
                                mapStationNumberDeviceTagName.ContainsKey(hostNuumber))
                            {
                                // This branch is reached only when the prefix is not itself a
                                // device tag name, so a tag name that looks like a station number
                                // is left intact.
                                if(string.Equals(mapStationNumberDeviceTagName[hostNuumber], externalDeviceName))
                                {
                                    tagName = tagName.Substring(parts[0].Length + 1);
                                }
                            }
                            #endregion
                        }
                    }
                }

            }
            if (doc.PrgFile.IsABNativeTag() ||
                doc.PrgFile.IsABMicro800ControllerTag()) //ABNativeTag, Micro800 controller means it is AB official type
            {
                deviceAddress = tagName;
            }
            else
            {
                // The bit separator is normalised before the search, because the device list
                // stores addresses in the document's own notation.
                tagName = GetCorrectDeviceAddressForBitSeperator(doc, tagName, DeviceAddressFormatType.INPUT_FORMAT);
                deviceAddress = GetTALVINIADeviceAddressInDocument(tagName, doc);
                if (string.IsNullOrEmpty(deviceAddress))
                {
                    if (doc.PrgFile.DeviceFormat == DeviceAddressFormat.ABNATIVETAG)
                    {
                        deviceAddress = TCEManager.Instance.TCEMain.AllenBradleyToTALVINIAFormat(doc, tagName);
                    }
                    else
                    {
                        deviceAddress = tagName;
                    }
                }
            }
            deviceAddress = GetValidDeviceAddressFromHost(deviceAddress, doc.PrgFileName);
            return deviceAddress;
        }

        /// <summary>
        /// Rewrites an address into the document's own notation, but only when GetDeviceProperty
        /// finds a property whose symbol starts the upper-cased address. Otherwise, and for a null
        /// document or empty address, the input is returned unchanged, original case included.
        /// </summary>
        private static string GetCorrectDeviceAddressForBitSeperator(Document doc, string deviceAddress,
            DeviceAddressFormatType deviceFormatTypeForGetDeviceProperty = DeviceAddressFormatType.INPUT_FORMAT)
        {
            string correctDeviceAddress = deviceAddress;
            if ((doc != null) && !string.IsNullOrEmpty(deviceAddress))
            {
                IDeviceProperty property = TCEManager.Instance.DocMgr.GetDeviceProperty(doc, deviceAddress.ToUpperInvariant(), deviceFormatTypeForGetDeviceProperty);
                if ((property != null) && deviceAddress.ToUpperInvariant().StartsWith(property.Symbol))
                {
                    correctDeviceAddress = TCEManager.Instance.DocMgr.GetCorrectDeviceAddress(deviceAddress, property, false);
                }
            }
            return correctDeviceAddress;
        }

        /// <summary>
        /// Applies the same symbol-prefix test as the bit-separator correction, using
        /// GetDeviceProperty's default format argument. It only reports whether the document
        /// recognises the address's device type.
        /// </summary>
        private static bool CheckDocument(Document doc, string deviceAddress)
        {
            bool result = false;
            if ((doc != null) && !string.IsNullOrEmpty(deviceAddress))
            {
                IDeviceProperty property = TCEManager.Instance.DocMgr.GetDeviceProperty(doc, deviceAddress.ToUpperInvariant());
                if ((property != null) && deviceAddress.ToUpperInvariant().StartsWith(property.Symbol))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the corrected address of the first device, in dictionary iteration order, that
        /// matches one of three cases: an untagged device whose allocation number equals the text,
        /// a tagged device whose tag equals it and which has an allocation number, or any device
        /// whose allocation number equals it. No match gives an empty string. An exception is
        /// logged, and the address assigned so far is returned.
        /// </summary>
        private static string GetTALVINIADeviceAddressInDocument(string tagNameWithoutStationNumber, Document doc)
        {
            string deviceAddress = string.Empty;
            IDeviceProperty prop = null;
            try
            {
                foreach (KeyValuePair<string, IDevice> kvPair in doc.Devices)
                {
                    IDevice device = (IDevice)kvPair.Value;
                    if (string.IsNullOrEmpty(device.Tag)
                        && device.AllocationNo.Equals(tagNameWithoutStationNumber))
                    {
                        prop = TCEManager.Instance.DocMgr.GetDeviceProperty(doc, device.AllocationNo);
                        deviceAddress = TCEManager.Instance.DocMgr.GetCorrectDeviceAddress(device.AllocationNo, prop);
                        break;
                    }
                    else if (device.Tag.Equals(tagNameWithoutStationNumber)
                             &&
                             !string.IsNullOrEmpty(device.AllocationNo))
                    {
                        prop = TCEManager.Instance.DocMgr.GetDeviceProperty(doc, device.AllocationNo);
                        deviceAddress = TCEManager.Instance.DocMgr.GetCorrectDeviceAddress(device.AllocationNo, prop);
                        break;
                    }
                    else if (device.AllocationNo.Equals(tagNameWithoutStationNumber))
                    {
                        prop = TCEManager.Instance.DocMgr.GetDeviceProperty(doc, device.AllocationNo);
                        deviceAddress = TCEManager.Instance.DocMgr.GetCorrectDeviceAddress(device.AllocationNo, prop);
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            return deviceAddress;
        }


        /// <summary>
        /// Tries each loaded document until one yields a non-empty address, which then replaces
        /// tagName. If no document does, the original tagName is returned. A document found by
        /// GetProgramFileNameForDeviceAddress takes priority over the loop's current document.
        /// Empty input returns an empty string, and Velledex strings pass through unchanged.
        /// </summary>
        public static string GetDeviceAddressForTagName(string tagName)
        {
            if (string.IsNullOrEmpty(tagName))
            {
                return string.Empty;
            }
            if (NV3HelperFunctions.IsVelledexString(tagName))
            {
                return tagName;
            }
            foreach (var doc in TCEManager.Instance.DocMgr.Documents.Values)
            {
                Document prg = null;
                string deviceAddressWithOutStaion = string.Empty;
                GetProgramFileNameForDeviceAddress(tagName, out prg, false);
                if (prg != null)
                {
                    deviceAddressWithOutStaion = GetDeviceAddressForTagName(tagName, prg);
                }
                else
                {
                    deviceAddressWithOutStaion = GetDeviceAddressForTagName(tagName, doc);
                }

                if (deviceAddressWithOutStaion != string.Empty)
                {
                    tagName = deviceAddressWithOutStaion;
                    break;
                }
            }

            return tagName;
        }

        /// <summary>
        /// Converts every valid bracketed address in the script to its CDC form. Script-monitor
        /// mode is off, so only the rewritten text is used and the device and index results are
        /// discarded.
        /// </summary>
        public static string ConvertDeviceAddressFromDisplayToCDC(string scriptData)
        {
            string replaceScriptData = scriptData;
            string device = string.Empty;
            int charIndex = 0;
            JudgeDeviceCharIndex(ref replaceScriptData, out device, ref charIndex, false);
            return replaceScriptData;
        }

        /// <summary>
        /// Returns the contents of each bracket pair on the line that lies before any "//" comment,
        /// and records each pair's '[' and ']' positions in the two lists, in matching order. For
        /// "[D100] = [M5] // [X]" it returns "D100" and "M5", with starts 0 and 9 and ends 5 and
        /// 12. For nested brackets only the innermost pair is taken, so "[A[1]]" yields "1".
        /// </summary>
        private static string[] DisassemblyDeviceAddress(string addressline,
            ref List<int> startIndexList, ref List<int> endIndexList)
        {
            ArrayList allAds = new ArrayList();
            int startIndex = addressline.IndexOf('[');
            if (startIndex == -1)
            {
                // A line with no '[' yields an empty array and leaves the lists untouched.
                return allAds.ToArray(typeof(string)) as string[];
            }
            int addLineComment = addressline.IndexOf("//");
            int endIndex;
            if (addLineComment < 0)
            {
                endIndex = addressline.LastIndexOf(']');
            }
            else if (addLineComment < startIndex)
            {
                // If the comment starts before the first '[', every bracket on the line is
                // commented out and nothing is returned.
                return allAds.ToArray(typeof(string)) as string[];
            }
            else
            {
                endIndex = addLineComment - 1;
            }

            while (startIndex + 1 < endIndex)
            {
                int aftIndex = -1;
                aftIndex = addressline.IndexOf(']', startIndex);
                if (aftIndex == -1)
                {
                    break;
                }
                // Searching backwards from the ']' finds the nearest '[', which is why nested
                // pairs resolve to the innermost one.
                startIndex = addressline.LastIndexOf('[', aftIndex);
                startIndexList.Add(startIndex);
                endIndexList.Add(aftIndex);
                if (aftIndex == -1)
                {
                    break;
                }
                string strAdd = addressline.Substring(startIndex + 1, aftIndex - startIndex - 1);
                allAds.Add(strAdd);

                startIndex = addressline.IndexOf('[', aftIndex);
                if (startIndex == -1)
                {
                    break;
                }
            }

            return allAds.ToArray(typeof(string)) as string[];
        }


        /// <summary>
        /// Rewrites bracketed addresses line by line into CDC form, keeping comments and line
        /// count. In script-monitor mode it also reports the first valid device whose bracket span
        /// contains charIndex. device then gets its CDC address, charIndex moves to that span's
        /// ']', and the method returns true. charIndex is compared with positions inside each line,
        /// not with offsets in the whole script.
        /// </summary>
        public static bool JudgeDeviceCharIndex(ref string scriptData, out string device, ref int charIndex, bool isFromScriptMoniotr = false)
        {
            bool getDevice = false;
            device = string.Empty;
            string cdcDeviceAddress = string.Empty;
            bool isValidate = false;
            string tmpCdcDeviceAddress = string.Empty;

            // These lists are cleared for each line, so their positions line up with i, which
            // restarts at 0 per line.
            List<int> startIndexesDevices = new List<int>();
            List<int> endIndexesDevices = new List<int>();

            foreach (string addressline in scriptData.Split('\n'))
            {
                string bitAddress = addressline;

                int addressBegin = addressline.IndexOf('[');
                if (addressBegin < 0)
                {
                    // A line without '[' is copied as it is. Every line gets a "\n" that is
                    // removed once at the end.
                    tmpCdcDeviceAddress += bitAddress + "\n";
                    continue;
                }

                startIndexesDevices.Clear();
                endIndexesDevices.Clear();
                string[] strline = DisassemblyDeviceAddress(addressline, ref startIndexesDevices, ref endIndexesDevices);
                for (int i = 0; i < strline.Length; i++)
                {
                    cdcDeviceAddress = ValidateAndGetCDCDeviceAddress(strline[i], ref isValidate);

                    if (isFromScriptMoniotr && isValidate && !getDevice)
                    {
                        // Once a device has been found, later brackets no longer change device or
                        // charIndex, because the !getDevice test fails.
                        getDevice = charIndex >= startIndexesDevices[i] && charIndex <= endIndexesDevices[i];
                        device = getDevice ? cdcDeviceAddress : device;
                        charIndex = getDevice ? endIndexesDevices[i] : charIndex;
                    }

                    if (!strline[i].Equals(cdcDeviceAddress))
                    {
                        string firstPart = string.Empty;
                        string secondPart = string.Empty;
                        // Only text before the first "//" is rewritten so addresses in comments
                        // are kept; everything after that "//", including any later "//", is
                        // kept in secondPart.
                        if (bitAddress.Contains("//"))
                        {
                            string[] oneOfBitAddress = bitAddress.Split(new string[] { "//" }, 2, StringSplitOptions.None);
                            firstPart = oneOfBitAddress[0];
                            secondPart = "//" + (oneOfBitAddress.Count() > 1 ? oneOfBitAddress[1] : string.Empty);
                        }
                        else
                        {
                            firstPart = bitAddress;
                        }

                        // Replace changes every identical bracketed item in the text before the
                        // comment, so an address that repeats on a line is converted in one pass.
                        bitAddress = firstPart.Replace("[" + strline[i] + "]", "[" + cdcDeviceAddress + "]") + secondPart;
                    }
                }


                tmpCdcDeviceAddress += bitAddress + "\n";
            }
            // Removes the final "\n" added by the loop. A script ending in "\n" keeps that ending,
            // and an empty script stays empty.
            scriptData = tmpCdcDeviceAddress.Remove(tmpCdcDeviceAddress.Length - 1);
            return getDevice;
        }

        /// <summary>
        /// Validates the address against all device types ("ALL") and, on success, converts it to
        /// CDC form using the program file that matched. Invalid input returns unchanged with
        /// validated false.
        /// </summary>
        private static string ValidateAndGetCDCDeviceAddress(string deviceAddress, ref bool validated)
        {
            validated = false;
            string processedDeviceAddress = string.Empty;
            Document prgFileName = null;

            if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceAddress, "ALL", out processedDeviceAddress, out prgFileName, false, false))
            {
                validated = true;
                processedDeviceAddress = GetDeviceAddressForCDCValues(deviceAddress, prgFileName);
            }
            else
            {
                processedDeviceAddress = deviceAddress;
            }
            return processedDeviceAddress;
        }

        /// <summary>
        /// The options are packed into an object array in a fixed order. The ToDisplayText case of
        /// ConvertScriptDeviceAddress reads them back by position, so the two must change together.
        /// </summary>
        public static string ConvertDeviceAddressFromCDCToDisplay(string scriptData, bool isReuseScreen = false,
                                                                  short maxLKRAddress = 0, short maxLKAddress = 0,
                                                                  Dictionary<int, Dictionary<int, string>>
                                                                      abTagIDDict = null)
        {
            return ProcessOperationForScript(scriptData, ConvertScriptDeviceAddress, CallMethod.ToDisplayText, new object[] { isReuseScreen, maxLKRAddress, maxLKAddress, abTagIDDict });
        }

        /// <summary>
        /// Per-address callback for ProcessOperationForScript. The mode selects how the positional
        /// parameters are cast and used. The result starts as the input address. If a cast or call
        /// throws, the error is logged and the value held at that point is returned.
        /// </summary>
        private static string ConvertScriptDeviceAddress(CallMethod callMethod, string deviceAddress, int deviceIndex, object[] parameters)
        {
            string processedDeviceAddress = deviceAddress;
            try
            {
                switch (callMethod)
                {
                    case CallMethod.ToDisplayText:
                        bool isReuseScreen = (bool)parameters[0];
                        short maxLKRAddress = (short)parameters[1];
                        short maxLKAddress = (short)parameters[2];
                        Dictionary<int, Dictionary<int, string>> abTagIDDict = (Dictionary<int, Dictionary<int, string>>)parameters[3];
                        if (isReuseScreen)
                        {
                            // Reuse-screen conversion gets the device's index in the script as
                            // well as the LKR and LK limits and the tag-ID dictionary.
                            processedDeviceAddress = ConvertReuseProjectScriptAddress(deviceAddress, deviceIndex, maxLKRAddress, maxLKAddress, abTagIDDict, isReuseScreen);
                        }
                        else
                        {
                            string allocationNumber = string.Empty;
                            if (WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV2)
                            {
                                Document prgFileName = null;
                                if (ValidateDeviceAddressInTCE(deviceAddress, "ALL", out allocationNumber, out prgFileName, false, false))
                                {
                                    allocationNumber = GetDeviceAddressForCDCValues(allocationNumber, prgFileName);
                                }
                            }
                            else
                            {
                                // The address is first converted using the LKR and LK limits, then
                                // turned into its display text, which is a tag name where one
                                // exists.
                                allocationNumber = GetConvertedDeviceAddress(deviceAddress, maxLKRAddress, maxLKAddress);
                                processedDeviceAddress = GetDisplayDeviceAddressByCDCValues(allocationNumber);
                            }
                            // An empty display result falls back to the converted allocation
                            // number.
                            processedDeviceAddress = string.IsNullOrEmpty(processedDeviceAddress) ? allocationNumber : processedDeviceAddress;
                        }
                        break;
                    // The CDC-to-display lookup table in parameters[0] replaces known addresses.
                    // Unknown addresses stay as they are.
                    case CallMethod.GetDeviceAddress:
                        Dictionary<string, string> cdcDisplayDeviceLookupTable = (Dictionary<string, string>)parameters[0];
                        if (cdcDisplayDeviceLookupTable.ContainsKey(deviceAddress))
                        {
                            processedDeviceAddress = cdcDisplayDeviceLookupTable[deviceAddress];
                        }
                        break;
                    case CallMethod.ValidateDeviceAddress:
                        ValidateDeviceInformation validateDeviceInforamtion = (ValidateDeviceInformation)parameters[0];
                        // Sentence mode validates against all device types. If validation changed
                        // the text, the new text is returned and the static DeviceRemoved flag is
                        // set. Other modes validate against the filters for this device's index,
                        // and a failed check returns an empty string.
                        if (validateDeviceInforamtion.ValidateMode == ValidateDeviceMode.SENTENCE)
                        {
                            ValidateAndRemoveDeviceAddress(ref deviceAddress, "ALL", validateDeviceInforamtion, false);
                            if (!string.Equals(processedDeviceAddress, deviceAddress))
                            {
                                processedDeviceAddress = deviceAddress;
                                DeviceRemoved = true;
                            }
                        }
                        else
                        {
                            List<string> deviceFilters = GetDeviceTypeFilterList(deviceIndex);
                            if (!ValidateAndRemoveDeviceAddress(ref deviceAddress, deviceFilters, validateDeviceInforamtion, false))
                            {
                                processedDeviceAddress = string.Empty;
                            }
                            else
                            {
                                processedDeviceAddress = deviceAddress;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return processedDeviceAddress;
        }

        /// <summary>
        /// Picks the filter list whose key is the smallest key at or above deviceIndex. With keys 2
        /// and 5, index 3 gives a difference of 2 and so uses key 5. If every key is below the
        /// index, Min throws InvalidOperationException on the empty sequence. With no dictionary,
        /// or an empty one, the single filter "ALL" is used.
        /// </summary>
        private static List<string> GetDeviceTypeFilterList(int deviceIndex)
        {
            List<string> deviceFilters = new List<string>();
            if (ReuseScriptDeviceIndexAndDeviceFiltersDict != null && ReuseScriptDeviceIndexAndDeviceFiltersDict.Count > 0)
            {
                int deviceIndexDiff = ReuseScriptDeviceIndexAndDeviceFiltersDict.Where(dict => dict.Key >= deviceIndex).Min(dict => dict.Key - deviceIndex);
                int newDeviceIndex = deviceIndex + deviceIndexDiff;
                deviceFilters.AddRange(ReuseScriptDeviceIndexAndDeviceFiltersDict[newDeviceIndex]);
            }
            else
            {
                deviceFilters.Add("ALL");
            }
            return deviceFilters;
        }

        /// <summary>
        /// For names containing the HG host display text, takes the text that follows at the host
        /// text's length. If that text has exactly one colon, the trimmed part after it is
        /// returned; otherwise the whole remainder is returned trimmed. Names without the host text
        /// give an empty string, as does any exception, which is logged.
        /// </summary>
        public static string GetExternalDeviceTagOrIDFromProgramName(string hostProgramFileName)
        {
            string retString = string.Empty;
            try
            {
                string[] hostParts = null;
                string HgHost = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText;
                if (hostProgramFileName.Contains(HgHost))
                {
                    string temp = hostProgramFileName.Substring(HgHost.Length);
                    hostParts = temp.Split(":".ToArray());
                    if (hostParts.Length == 2)
                    {
                        retString = hostParts[1].Trim();
                    }
                    else
                    {
                        retString = temp.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return retString;
        }

        /// <summary>
        /// For every registered tag name that contains '[' or ']', replaces "[tag]", or
        /// "[device:tag]" when the tag's program belongs to an external device, with "[allocation]"
        /// in the part of each line before "//". For example, tag "Arr[1]" with allocation "D0100"
        /// turns "[Arr[1]] = 1" into "[D0100] = 1". Bracket parsing in DisassemblyDeviceAddress
        /// would take only the innermost "1" from such a tag.
        /// </summary>
        private static string FilterTagNameHasArray(string scriptData)
        {
            // The registry's tag names are reached through a cast of WNVSymbolTable to
            // SymbolTable. An empty registry returns the script untouched.
            var tagNames = ((SymbolTable)WNVSymbolTable).Registry.TagNames;
            if (tagNames.Count > 0)
            {
                ISymbol symbol = new Symbol();
                //get each symbol from registry
                string outSideDevice = string.Empty;
                string innerDevice = string.Empty;
                string innDevice = string.Empty;
                StringBuilder stringBuilder = new StringBuilder();
                foreach (var sym in tagNames)
                {
                    symbol = sym.Value;
                    outSideDevice = "[" + symbol.GetAllocationNumber() + "]";
                    innerDevice = symbol.GetTagName();
                    innDevice = string.Empty;

                    // The script is re-split and rebuilt once per symbol, so each symbol's
                    // replacements apply to the output of the previous symbol.
                    string[] dataSingleLine = scriptData.Split('\n');
                    stringBuilder = new StringBuilder();
                    foreach (string rline in dataSingleLine)
                    {
                        string tempRline = rline;
                        int annotionIndex = rline.IndexOf("//");
                        if (innerDevice.Contains('[') ||
                            innerDevice.Contains(']'))
                        {
                            if (tempRline.Contains(innerDevice))
                            {
                                string extDevice = GetExternalDeviceTagOrIDFromProgramName(symbol.ProgramFileName);
                                if (!string.IsNullOrEmpty(extDevice))
                                {
                                    innDevice = "[" + extDevice + ":" + innerDevice + "]";
                                }
                                else
                                {
                                    innDevice = "[" + innerDevice + "]";
                                }

                                if (annotionIndex >= 0)
                                {
                                    tempRline = rline.Substring(0, annotionIndex).Replace(innDevice, outSideDevice) + rline.Substring(annotionIndex);
                                }
                                else
                                {
                                    tempRline = tempRline.Replace(innDevice, outSideDevice);
                                }
                            }
                        }
                        stringBuilder.Append(tempRline + "\n");
                    }
                    // Drops the trailing "\n" added to the last line, so the number of lines stays
                    // the same.
                    scriptData = stringBuilder.ToString().Remove(stringBuilder.Length - 1, 1);
                }
            }
            return scriptData;
        }
    }
}
