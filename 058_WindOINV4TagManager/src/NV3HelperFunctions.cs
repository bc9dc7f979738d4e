/*
 * Static helpers that tie device addresses from the screen editor to symbols and
 * RegisteredDeviceCDC records kept by the tag comment editor's document manager, and that set up
 * that editor. CheckAndAddNewSymbol normalises an address and converts it to its storage form with
 * an optional host port. It then finds or creates the matching symbol, fills a new symbol's record
 * through the FormRegisteredDeviceCDC family, and raises DeviceChanged when a tag name or comment
 * was set. GetRegisteredCDC goes the other way: it resolves a storage address to a record, using a
 * protocol-specific path for AB and DRAVEVIO documents picked by port, and a symbol-table search
 * otherwise. The FindDevProperty overloads and the Format methods translate between hex device
 * IDs, device properties and address text. The static fields are shared by all callers, and
 * InitializeTagCommentEditor re-invokes itself on the main form's thread before touching editor
 * state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using System.Windows.Forms;
using System.Security.Principal;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

using Common.Defines;
using Data.Core;
using TCE;
using TCE.Core;
using TCE.ICore;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindOINV3.Global;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.DialogManager;
using WindOINV3.Common.MultiOIType;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using TagManager;

namespace WindOINV4.TagManager
{
    public partial class NV3HelperFunctions
    {
        private static ISymbolTable symbolTable = null;

        /// <summary>
        /// Reuse project external communication documents
        /// </summary>
        public static Dictionary<string, Document> ReuseProjectExternalCommunicationDocuments = null;

        /// <summary>
        /// Reuse project device list
        /// </summary>
        public static List<IDevice> ReuseProjectDeviceList = null;

        /// <summary>
        /// Reuse script device index and device filters
        /// </summary>
        public static Dictionary<int, List<string>> ReuseScriptDeviceIndexAndDeviceFiltersDict = null;


        /// <summary>
        /// Device list
        /// </summary>
        public static List<IDevice> DeviceList = null;

        public static string TempFolderPath = string.Empty;

       	/// <summary>
       	/// Takes the reference GlobalObjects.SymbolTable holds when this type is initialised; a
       	/// later reassignment of GlobalObjects.SymbolTable is not reflected here.
       	/// </summary>
       	public static ISymbolTable WNVSymbolTable = GlobalObjects.SymbolTable;

       /// <summary>
        /// Event for refreshing device
        /// </summary>
        public static event RefreshDevice DeviceChanged;

        /// <summary>
        /// Check And Add New Symbol
        /// </summary>
        /// <param name="tagName">tag name</param>
        /// <param name="displayAddress">devide address in screen</param>
        /// <param name="comment">comment</param>
        /// <param name="NV3SymbolTable">ISymbolTable interface</param>
        /// <param name="isDisplayDevice">is Displayed device</param>
        /// <returns>ISymbol instance</returns>
        public static ISymbol CheckAndAddNewSymbol(string tagName, string displayAddress, string comment, ISymbolTable nV3SymbolTable, bool isDisplayDevice = true)
        {
            // Display-device shortcut with empty program and tag file names and
            // isChangingTagNameOrComment false; because isDisplayDevice defaults to true here, the
            // tag name survives unless it equals the address.
            return NV3HelperFunctions.CheckAndAddNewSymbol(tagName, displayAddress, comment, string.Empty, string.Empty, nV3SymbolTable, isDisplayDevice, false);
        }


        /// <summary>
        /// Check and add new symbol
        /// </summary>
        /// <param name="tagName">tag name</param>
        /// <param name="allocationNumber">allocation number</param>
        /// <param name="comment">comment</param>
        /// <param name="NV3SymbolTable">ISymbolTable instance</param>
        /// <param name="isDisplayDevice">is Displayed device</param>
        /// <param name="isChangingTagNameOrComment"></param>
        /// <returns>ISymbol instance</returns>
        public static ISymbol CheckAndAddNewSymbol(string tagName, string allocationNumber, string comment,
                                                   string programFileName, string tagFileName,
                                                   ISymbolTable NV3SymbolTable, bool isDisplayDevice = false, bool isChangingTagNameOrComment = false)
        {
            // Collects the port from a host prefix and, for new symbols, the address, bit and
            // device ID; it is only attached to a symbol that is created in this call.
            RegisteredDeviceCDC deviceCDC = new RegisteredDeviceCDC();

            // Nothing to look up when both identifiers are missing, so null is returned and no
            // event fires.
            if (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(allocationNumber))
            {
                return null;
            }

            // Velledex and DRAVEVIO addresses keep their brackets because their formats depend on them.
            // All other addresses are normalised before the lookup.
            if (!IsVelledexString(allocationNumber) && !IsDRAVEVIOString(allocationNumber))
            {
                // The second argument is the opposite of isDisplayDevice, while
                // FormRegisteredDeviceCDC always passes true for the already-converted storage
                // form.
                allocationNumber = RemoveSquareBracketFromDeviceAddress(allocationNumber, !isDisplayDevice);
            }

            // The display form is converted to the CDC storage form, and a valid "host:" prefix
            // sets the port. DRAVEVIO addresses then override this with their own storage form.
            string allocateNumforDic = GetCorrectAddressIn1NCommunication(allocationNumber, isDisplayDevice, ref deviceCDC);
            // Checked against the normalised input rather than the converted form, so a DRAVEVIO
            // address always uses its own storage conversion and discards the one just computed.
            if (IsDRAVEVIOString(allocationNumber))
            {
                allocateNumforDic = GetDRAVEVIODeviceAddressForCDCStorage(allocationNumber, null);
            }

            // A tag name equal to the address carries no information, and a non-display call that
            // is not an explicit rename must not overwrite names, so both cases pass an empty tag
            // name on.
            if (string.Equals(tagName, allocationNumber) || (!isDisplayDevice && !isChangingTagNameOrComment))
            {
                tagName = string.Empty;
            }

            // The lookup key is the storage form, such as "1:D0100" with a host prefix, so the
            // same device entered as display text or storage text finds the same symbol.
            ISymbol symbol = NV3SymbolTable.GetSymbolFromAllocationNumber(allocateNumforDic);

            bool isSymbolModified = false;

            // A new symbol is only created when a target document is found by name and it is not
            // an AB native or Micro800 document; otherwise symbol stays null and null is returned.
            if (symbol == null)
            {
                string target = string.Empty;
                if (IsVelledexString(allocateNumforDic))
                {
                    // Each Form method sets target to the program file name of the document that
                    // accepted the address, and the record's address, bit and ID when it matches.
                    FormRegisteredDeviceCDCForVelledex(allocateNumforDic, ref deviceCDC, out target);
                }
                else if (IsDRAVEVIOString(allocateNumforDic))
                {
                    FormRegisteredDeviceCDCForDRAVEVIO(allocateNumforDic, ref deviceCDC, out target);
                }
                else
                {
                    FormRegisteredDeviceCDC(allocateNumforDic, ref deviceCDC, out target);
                }
                if (TCEManager.Instance.DocMgr.Documents.ContainsKey(target) &&
                    !TCEManager.Instance.DocMgr.Documents[target].PrgFile.IsABNativeTag() &&
                    !TCEManager.Instance.DocMgr.Documents[target].PrgFile.IsABMicro800ControllerTag())
                {
                    symbol = new NV3Symbol(tagName, comment, allocateNumforDic, true, deviceCDC, target);
                    symbol.SetSymbolType(
                                         WindLDR.Globals.Enums.EnumOperandFieldType.OtherCommunicationDevice);
                    symbol.ProgramFileName = deviceCDC.ProgramFileName;
                    symbol.TagFileName = deviceCDC.TagFileName;
                    ((SymbolTable)NV3SymbolTable).Add((NV3Symbol)symbol);
                    // A freshly added symbol counts as modified only when it carries a tag name or
                    // comment, so plain address registration raises no event.
                    isSymbolModified = !string.IsNullOrEmpty(tagName) || !string.IsNullOrEmpty(comment);
                }
            }
            else
            {
                // An empty comment is ignored unless the caller is explicitly renaming, in which
                // case it clears the existing comment.
                if (isChangingTagNameOrComment || (!string.IsNullOrEmpty(comment)))
                {
                    if (!string.Equals(symbol.GetComment(), comment))
                    {
                        symbol.SetComment(comment);
                        isSymbolModified = true;
                    }
                }
                // Same rule for the tag name: empty keeps the old name unless
                // isChangingTagNameOrComment is set.
                if (isChangingTagNameOrComment || (!string.IsNullOrEmpty(tagName)))
                {
                    if (!string.Equals(symbol.GetTagName(), tagName))
                    {
                        symbol.SetTagName(tagName);
                        isSymbolModified = true;
                    }
                }
            }

            // Subscribers are only told about real changes and receive the storage-form address,
            // the same key used for the lookup above.
            if (isSymbolModified && (!(DeviceChanged is null)))
            {
                DeviceChanged(allocateNumforDic);
            }

            return symbol;
        }


        /// <summary>
        /// Returns the storage form with any host prefix still attached, unlike GetDevName, which
        /// strips it; deviceCDC.PortNo is only set when the text before the first colon passes
        /// ValidateHostNumber.
        /// </summary>
        private static string GetCorrectAddressIn1NCommunication(string deviceAddress, bool isDisplayDevice, ref RegisteredDeviceCDC deviceCDC)
        {
            string allocateNumforDic = string.Empty;
            string[] tagarray = null;

            if (isDisplayDevice)
            {
                // Display text is converted with the "ALL" filter; non-display input is taken as
                // already being in storage form.
                allocateNumforDic = GetCDCDeviceAddressByInputDeviceAddress(deviceAddress, "ALL", false, false);
            }
            else
            {
                allocateNumforDic = deviceAddress;
            }

            tagarray = allocateNumforDic.Split(":".ToCharArray());
            if (tagarray.Length>=2)
            {
                var hostNumber = tagarray[0].ToString().Trim();
                if (TCEManager.Instance.ValidateHostNumber(hostNumber))
                {
                    // For "2:D0100", with "2" accepted by ValidateHostNumber, PortNo becomes 2 and
                    // the returned string stays "2:D0100".
                    byte host = byte.Parse(hostNumber);
                    deviceCDC.PortNo = host;
                }
            }

            return allocateNumforDic;
        }
        /// <summary>
        /// Form register device CDC
        /// </summary>
        /// <param name="cdcStoreDeviceAddress">CDC store device address</param>
        /// <param name="regDevCDC">RegisteredDeviceCDC instance</param>
        /// <param name="target">target program file name of HG</param>
        public static void FormRegisteredDeviceCDC(string cdcStoreDeviceAddress, ref RegisteredDeviceCDC regDevCDC, out string target, Dictionary<string, Document> documents = null)
        {
            // target stays empty if no document accepts the address or an exception is thrown;
            // callers see this as a failed match.
            target = string.Empty;
            try
            {
                cdcStoreDeviceAddress = RemoveSquareBracketFromDeviceAddress(cdcStoreDeviceAddress, true);
                string hostNumber = string.Empty;
                // Splits off a validated host prefix, so for "1:D0100" hostNumber becomes "1" and
                // the address passed on becomes "D0100".
                GetDevName(null, ref cdcStoreDeviceAddress, ref hostNumber);
                if (!string.IsNullOrEmpty(hostNumber))
                {
                    regDevCDC.PortNo = byte.Parse(hostNumber);
                }
                short bit = 255;
                ulong address = 0;
                DeviceProperty devprop = new DeviceProperty();
                bool Isupport = false;
                // Callers may pass their own document set, for example a project being reused,
                // instead of the live document manager's.
                documents = documents == null ? TCEManager.Instance.DocMgr.Documents : documents;
                foreach (var doc in documents.Values)
                {
                    // With no host prefix every document is tried in turn; with a prefix,
                    // documents whose external device ID differs from it are skipped, so only that
                    // host's program file can match.
                    if (string.IsNullOrEmpty(hostNumber)
                            && string.Equals(hostNumber,
                                GetExternalDeviceIDForExternalDeviceName(
                                    GetExternalDeviceNameFromProgramName(doc.PrgFileName))))
                    {
                        Isupport = FormRegisteredDeviceCDCBase(devprop, bit, address, doc, cdcStoreDeviceAddress, ref regDevCDC, out target);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(hostNumber) &&
                            !string.Equals(hostNumber,
                                GetExternalDeviceIDForExternalDeviceName(
                                        GetExternalDeviceNameFromProgramName(doc.PrgFileName))))
                        {
                            continue;
                        }
                        Isupport = FormRegisteredDeviceCDCBase(devprop, bit, address, doc, cdcStoreDeviceAddress, ref regDevCDC, out target);
                    }

                    // Stops at the first accepting document in enumeration order; a rejecting
                    // document's name is cleared from target so it does not leak out as a match.
                    if (Isupport)
                    {
                        break;
                    }
                    else
                    {
                        target = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures, such as a non-numeric bit or a hex ID that does not fit a byte,
                // end the search here and are logged rather than thrown, leaving regDevCDC partly
                // filled.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), ex);
            }
        }

        /// <summary>
        /// Form registered device CDC
        /// </summary>
        /// <param name="doc">doc</param>
        /// <param name="devName">device name</param>
        /// <param name="regDevCDC">RegisteredDeviceCDC instance</param>
        /// <param name="target">target</param>
        public static void FormRegisteredDeviceCDC(Document doc, string devName, ref RegisteredDeviceCDC regDevCDC, out string target)
        {
            // Unlike the overload above, this one tries a single given document with no exception
            // handling, so parse errors propagate to the caller.
            string hostNumber = string.Empty;
            GetDevName(null, ref devName, ref hostNumber);
            if (!string.IsNullOrEmpty(hostNumber))
            {
                regDevCDC.PortNo = byte.Parse(hostNumber);
            }
            short bit = 255;
            ulong address = 0;
            target = string.Empty;
            FormRegisteredDeviceCDCBase(new DeviceProperty(), bit, address, doc, devName, ref regDevCDC, out target);
        }

        /// <summary>
        /// The strArr argument is overwritten, so callers pass null; the prefix is removed using
        /// the untrimmed first part's length plus the colon.
        /// </summary>
        private static void GetDevName(string[] strArr, ref string devName, ref string hostNumber)
        {
            strArr = devName.Split(":".ToCharArray());
            if (strArr.Length >= 2)
            {
                var tempnum = strArr[0].ToString().Trim();
                if (TCEManager.Instance.ValidateHostNumber(tempnum))
                {
                    hostNumber = tempnum;
                    devName = devName.Substring(strArr[0].Length+1);
                }
            }
        }

        /// <summary>
        /// devprop, bit and address are value parameters used as locals; only regDevCDC and target
        /// reach the caller. target is set to the document name even when the result is false.
        /// </summary>
        private static bool FormRegisteredDeviceCDCBase(DeviceProperty devprop, short bit, ulong address, Document doc, string devName, ref RegisteredDeviceCDC regDevCDC, out string target)
        {
            bool isRight = true;
            target = doc.PrgFileName;
            if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag())
            {
                isRight = false;
            }
            else
            {
                devprop = (DeviceProperty)doc.GetDeviceProperty(devName);
                if (devprop == null)
                {
                    isRight = false;
                }
                if (isRight)
                {
                    // Word devices get bit 0, while bit devices keep 255 unless a ".n" suffix
                    // supplies a bit; FormatDeviceAddress treats 255 as "no bit".
                    if (!devprop.IsBit)
                        bit = 0;
                    // A gradual of 16 means the address after the space is hex: "D 1A.3" gives
                    // address 0x1A = 26 and bit 3, and "D 1A" gives 26 with the bit unchanged.
                    if (devprop.GetGradual() == 16)
                    {
                        string temp = string.Empty;

                        if (devName.Contains("."))
                        {
                            string[] strarrayTemp = devName.Split(" ".ToCharArray());
                            if (strarrayTemp.Length > 1)
                            {
                                temp = strarrayTemp[1].Split(".".ToCharArray()).GetValue(0).ToString();
                                address = ulong.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                                string[] strarray = strarrayTemp[1].Split(".".ToCharArray());
                                if (strarray.Length > 1)
                                {
                                    bit = Convert.ToInt16(strarray.GetValue(1));
                                }
                                else
                                {
                                    bit = 0;
                                }
                            }
                        }
                        else
                        {
                            string[] strarray = devName.Split(" ".ToCharArray());
                            if (strarray.Length > 1)
                            {
                                temp = strarray.GetValue(1).ToString();
                            }
                            // If the name has no space, temp is empty and ulong.Parse throws,
                            // which the calling overload may catch.
                            address = ulong.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                        }
                        // Round-trips the value through its decimal text, so the address is
                        // unchanged.
                        address = ulong.Parse(address.ToString());

                    }
                    else
                    {
                        if (devName.Contains("."))
                        {
                            // Decimal form: the device symbol is removed and non-digits stripped
                            // from the part before the dot, so "D0100.05" with symbol "D" gives
                            // address 100, and bit 5 from the text after the first dot.
                            address = Convert.ToUInt32(System.Text.RegularExpressions.Regex.Replace(devName.Replace(devprop.Symbol, string.Empty).Split(".".ToCharArray()).GetValue(0).ToString(), "[^0-9]", string.Empty));

                            string[] strarray = devName.Split(".".ToCharArray());
                            if (strarray.Count() > 1)
                            {
                                bit = Convert.ToInt16(strarray.GetValue(1));
                            }
                            else
                            {
                                bit = 0;
                            }
                        }
                        else
                        {
                            // Without a dot only the address is taken, for example "D0100" gives
                            // 100, and the bit keeps its earlier value.
                            address = Convert.ToUInt32(System.Text.RegularExpressions.Regex.Replace(devName.Replace(devprop.Symbol, string.Empty).ToString(), "[^0-9]", string.Empty));
                        }
                        address = ulong.Parse(address.ToString());
                    }
                    // Device property IDs are stored as hex text; a value above FF makes
                    // byte.Parse throw.
                    byte id = byte.Parse(devprop.ID, System.Globalization.NumberStyles.HexNumber);

                    regDevCDC.Address = address;
                    regDevCDC.Bit = bit;
                    regDevCDC.DeviceID = id;
                    regDevCDC.ProgramFileName = target;
                    regDevCDC.TagFileName = doc.TagFileName;

                }
            }
            return isRight;
        }

        /// <summary>
        /// Get Registered CDC
        /// </summary>
        /// <param name="cdcStoreDeviceAddress">cdc store device address</param>
        /// <param name="NV3SymbolTable">ISymbolTable instance</param>
        /// <returns>RegisteredDeviceCDC instance</returns>
        private static RegisteredDeviceCDC GetRegisteredCDC(string cdcStoreDeviceAddress, ISymbolTable NV3SymbolTable, Dictionary<int, Dictionary<int, UserTagName>> abUserTagNameDict = null)
        {
            // Returns null when neither the protocol-specific path nor any symbol lookup finds a
            // record.
            RegisteredDeviceCDC registeredDeviceCDC = null;
            string[] devInfo = cdcStoreDeviceAddress.Split(":".ToArray());
            int portNo;
            bool isFindComplete = false;
            // The port picks a document by position: port N uses the (N+2)-th dictionary entry, so
            // port 2 needs at least four documents and uses the fourth, in enumeration order.
            if (devInfo.Length >= 2 && int.TryParse(devInfo[0], out portNo) && TCEManager.Instance.DocMgr.Documents.Count > (portNo + 1))
            {
                // Only AB native, AB Micro800 and DRAVEVIO documents take the protocol-specific path.
                // Every other case falls through to a symbol-table lookup.
                Document doc = TCEManager.Instance.DocMgr.Documents.ElementAt(portNo + 1).Value;
                if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag())
                {
                    registeredDeviceCDC = GetRegisteredCDCForABTag(cdcStoreDeviceAddress, portNo, doc, abUserTagNameDict);
                    isFindComplete = true;
                }
                else if (doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    registeredDeviceCDC = GetRegisteredCDCForDRAVEVIOTotalFlow(cdcStoreDeviceAddress, portNo, doc, NV3SymbolTable);
                    isFindComplete = true;
                }
            }
            if (!isFindComplete)
            {
                // Velledex addresses are searched with their brackets kept, matching how
                // CheckAndAddNewSymbol stores them.
                if (!IsVelledexString(cdcStoreDeviceAddress))
                {
                    cdcStoreDeviceAddress = RemoveSquareBracketFromDeviceAddress(cdcStoreDeviceAddress, true);
                }
                NV3Symbol s = (NV3Symbol)NV3SymbolTable.Find(cdcStoreDeviceAddress);

                if (s != null)
                {
                    registeredDeviceCDC = s.DeviceCDC;
                }
                else
                {
                    // Second try after converting the address according to the tag name settings,
                    // looked up by allocation number.
                    cdcStoreDeviceAddress = GetDeviceAddressAsPerDeviceTagNameSettings(cdcStoreDeviceAddress);

                    s = (NV3Symbol)NV3SymbolTable.GetSymbolFromAllocationNumber(cdcStoreDeviceAddress);

                    if (s != null)
                    {
                        registeredDeviceCDC = s.DeviceCDC;
                    }
                    else if (devInfo.Length == 2)
                    {
                        s = (NV3Symbol)NV3SymbolTable.GetSymbolFromTagName(devInfo[1]);
                    }

                    if (s != null)
                    {
                        registeredDeviceCDC = s.DeviceCDC;
                    }
                }
            }

            return registeredDeviceCDC;
        }

        /// <summary>
        /// [For AB protocol]Get register device for AB tag
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="portNo"></param>
        /// <returns></returns>
        private static RegisteredDeviceCDC GetRegisteredCDCForABTag(string tagName, int portNo, Document doc, Dictionary<int, Dictionary<int, UserTagName>> abUserTagNameDict = null)
        {
            // Returns null when the tag is not found, its ID is outside 1 to 0xFFFF, or an
            // exception is logged.
            RegisteredDeviceCDC registeredDeviceCDC = null;
            try
            {
                int bitNumber;
                string scope;
                string actuallyTagName = GetActuallyTag(portNo, tagName, out bitNumber, out scope); //分析出TagName
                UserTagName utn;
                // A prebuilt per-port dictionary spares a validation call per tag; when the port
                // is present but no entry matches name and scope, utn ends up null.
                if (abUserTagNameDict != null && abUserTagNameDict.ContainsKey(portNo))
                {
                    utn = abUserTagNameDict[portNo].FirstOrDefault(tag => string.Equals(tag.Value.TagName, actuallyTagName) && string.Equals(tag.Value.Scope, scope)).Value;
                }
                else
                {
                    string tn;
                    if (doc.PrgFile.IsABMicro800ControllerTag())
                    {
                        // Without the dictionary, the full port-prefixed name is validated against
                        // the document, and the matching user tag comes back through utn.
                        ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(doc, tagName, out tn, out utn, "ALL");
                    }
                    else
                    {
                        ABTagValidateHelper.ValidateABNativeTag(doc, tagName, out tn, out utn, "ALL");
                    }
                }
                if (utn != null && utn.ID > 0 && utn.ID <= 0xFFFF)
                {
                    IDeviceProperty devPropery = null;
                    // Micro800 string types carry a length, as in "STRING(20)", so they all map to
                    // the single "STRING" device property; other types must match a property
                    // symbol exactly.
                    if (doc.PrgFile.IsABMicro800ControllerTag() && utn.DataType.StartsWith("STRING("))
                    {
                        devPropery = doc.DeviceProperties.FirstOrDefault(devProp => string.Equals(devProp.Value.Symbol, "STRING")).Value;
                    }
                    else
                    {
                        devPropery = doc.DeviceProperties.FirstOrDefault(devProp => string.Equals(devProp.Value.Symbol, utn.DataType)).Value;
                    }
                    // If no property matches, devPropery is null and SetHighBitStation throws; the
                    // catch below logs it and null is returned.
                    registeredDeviceCDC = SetHighBitStation(devPropery, utn.ID, bitNumber, portNo, 16);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            return registeredDeviceCDC;
        }

        /// <summary>
        /// [For DRAVEVIO protocol]Get registered cdc for dravevio total flow
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="portNo"></param>
        /// <param name="doc"></param>
        /// <param name="symboletable"></param>
        /// <returns></returns>
        private static RegisteredDeviceCDC GetRegisteredCDCForDRAVEVIOTotalFlow(string tagName, int portNo, Document doc, ISymbolTable symboletable)
        {
            // Returns null unless the document has DRAVEVIO used-information and an entry matches
            // application, array, register and data type.
            RegisteredDeviceCDC registeredDeviceCDC = null;
            try
            {
                int bitNumber;
                string scope;
                string devTxt = GetActuallyTag(portNo, tagName, out bitNumber, out scope); //分析出TagName
                Dictionary<int, UsedInformation> usedInformationDict = new Dictionary<int, UsedInformation>();
                if (doc.DRAVEVIOInfo != null && doc.DRAVEVIOInfo.UsedInfo != null)
                {
                    usedInformationDict = doc.DRAVEVIOInfo.UsedInfo;
                    string address = tagName;
                    string head = portNo.ToString() + ":";
                    if (address.StartsWith(head))
                    {
                        address = address.Substring(head.Length);
                    }
                    string dataType = string.Empty;
                    // For "1:3.15/2:INT" the parts are "3", "15", "2" with data type "INT"; fewer
                    // than three colon-separated parts give null and no match.
                    String[] informations = DRAVEVIODeviceTextList(tagName, ref dataType);
                    UsedInformation usedInfo = new UsedInformation();
                    if (usedInformationDict != null && informations != null && informations.Length > 2)
                    {
                        usedInfo = usedInformationDict.FirstOrDefault(tag => string.Equals(tag.Value.AppNumber.ToString(), informations[0]) &&
                                                                   string.Equals(tag.Value.ArrayNumber.ToString(), informations[1]) &&
                                                                   string.Equals(tag.Value.RegisterNumber.ToString(), informations[2]) &&
                                                                   string.Equals(tag.Value.DataType, dataType)).Value;
                    }
                    if (informations != null && informations.Length > 3)
                    {
                        // A fourth part overrides the bit from GetActuallyTag; non-numeric text
                        // throws and is logged below.
                        bitNumber = Convert.ToUInt16(informations[3]);
                    }

                    if (usedInfo != null && usedInfo.ID > 0 && usedInfo.ID <= 0xFFFF)
                    {
                        int index = tagName.LastIndexOf(":");
                        // The text after the last colon, upper-cased, builds the property key:
                        // "int" becomes "INT (INT)". A missing key throws KeyNotFoundException,
                        // which is logged, and null is returned.
                        string propertystr = tagName.Substring(index + 1, tagName.Length - index - 1);
                        propertystr = string.Format("{0} ({0})", propertystr.ToUpperInvariant());
                        registeredDeviceCDC = SetHighBitStation(doc.DeviceProperties[propertystr], usedInfo.ID, bitNumber, portNo, 16);
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
            return registeredDeviceCDC;
        }
        /// <summary>
        /// [For AB protocol]Set HG high station and bit
        /// </summary>
        /// <param name="devPropery"></param>
        /// <param name="usedDevice"></param>
        /// <param name="bit"></param>
        /// <param name="portNo"></param>
        /// <returns></returns>
        private static RegisteredDeviceCDC SetHighBitStation(IDeviceProperty devPropery, int usedDevicID, int bit, int portNo, int offset)
        {
            // Builds the record for AB and DRAVEVIO user tags: device ID from the property's hex
            // ID, tag ID in the upper word, and the port.
            RegisteredDeviceCDC HGDevice = new RegisteredDeviceCDC();
            HGDevice.DeviceID = byte.Parse(devPropery.ID, System.Globalization.NumberStyles.HexNumber);
            // Shifting the 16-bit user-tag ID into the upper half leaves the low 16 bits as a word
            // offset. For example, ID 3 with offset 16 gives 0x30000. The shift is done in ulong, so
            // IDs with bit 15 set keep their value without sign extension.
            HGDevice.Address = ((ulong)usedDevicID << offset);
            // Bits 16 to 31 are in the second word, so bit 20 on ID 3 gives address 0x30001 and
            // bit 4; callers keep IDs at or below 0xFFFF, so the mask leaves the ID intact.
            if (bit > 15)
            {
                bit -= 16;
                HGDevice.Address = (HGDevice.Address & 0xFFFF0000) | 1; //设置HG低地址0001
            }
            // The bit is kept only for bit properties with a non-negative bit; -1 from
            // GetActuallyTag and any word property give 0xFF.
            HGDevice.Bit = (short)(devPropery.IsBit ? (bit >= 0 ? bit : 0xFF) : 0xFF);
            HGDevice.PortNo = (byte)portNo;
            return HGDevice;
        }

        /// <summary>
        /// [For DRAVEVIO protocol]Get DRAVEVIO device string list,include App,Array,Register and data type(int,bit,float,etc)
        /// </summary>
        /// <param name="txtDeviceCDC">device name,such as 1:App.15/1.INT</param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private static String[] DRAVEVIODeviceTextList(string txtDeviceCDC, ref string dataType)
        {
            // Needs at least three colon-separated parts, otherwise null is returned and dataType
            // is left untouched.
            String[] arrDeviceCDC = txtDeviceCDC.Split(":".ToArray());
            string[] informations = null;
            if (arrDeviceCDC.Length > 2)
            {
                informations = arrDeviceCDC[1].Split(new string[] { ".", "/" } , StringSplitOptions.None);
                dataType = arrDeviceCDC[2];
            }
            return informations;
        }

        /// <summary>
        /// [For AB PCCC]Get actually tag and related bits for AB tag
        /// </summary>
        /// <param name="portNo"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        private static string GetActuallyTag(int portNo, string tagName, out int bitNumber, out string scope)
        {
            // Example: port 2 and "2:Program:Main.Motor.3" gives bit 3, scope "Main" and tag
            // "Motor"; "2:Speed" gives bit -1, scope "Controller" and tag "Speed".
            string tag = tagName;
            string head = portNo.ToString() + ":";
            if (tag.StartsWith(head))
            {
                tag = tag.Substring(head.Length);
            }
            string[] devInfors = tag.Split(".".ToCharArray());
            // Only a numeric last dot segment counts as a bit number, and it is cut off before the
            // scope is parsed.
            if (int.TryParse(devInfors[devInfors.Length - 1], out bitNumber))
            {
                tag = tag.Substring(0, tag.LastIndexOf("."));
            }
            else
            {
                bitNumber = -1;
            }
            scope = "Controller";//default scope is Controller
            //PORT_HOST_DST_ADDR:Program:PROGRAM_NAME.TAG_NAME[.F]
            if (tag.StartsWith("Program:"))
            {
                int indexOfDot = tag.IndexOf(".");
                scope = tag.Substring(0, indexOfDot).Replace("Program:", string.Empty);
                tag = tag.Substring(indexOfDot + 1);
            }
            return tag;
        }
        /// <summary>
        /// Format HG device address string
        /// </summary>
        /// <param name="Symbol">Symbol string</param>
        /// <param name="iIndex">iIndex number</param>
        /// <param name="digit">digit position</param>
        /// <param name="devProp">IDeviceProperty instance</param>
        /// <param name="bit">bit</param>
        /// <returns>formatted string</returns>
        public static string FormatDeviceAddress(string Symbol, ulong iIndex, uint digit, IDeviceProperty devProp, short bit)
        {
            string Index = string.Empty;

            // Hex indexes for gradual 16, so 26 prints as "1A"; other devices use decimal.
            if (devProp.GetGradual().ToString() == "16")
            {
                Index = string.Format("{0:X}", iIndex);
            }
            else
            {
                Index = iIndex.ToString();
            }

            // digit is the total index width; only the shortfall is padded, so an index longer
            // than digit gets no zeros.
            if (digit > Index.Length)
            {
                digit = digit - (uint)Index.Length;
            }
            else
            {
                digit = 0;
            }

            // Builds a run of zeros of length digit: "D", index 100, digit 4 and an empty
            // separator give "D0100".
            var nzeroapped = string.Format("{0," + digit.ToString() + "}", "").Replace(" ", "0");
            var ndevicetype = Symbol + devProp.Seprator;

            string deviceAddress = string.Empty;
            if (devProp.IsBit && bit != 255)
            {
                // Bit 5 is printed as two digits, giving "D0100.05"; 255 means no bit, so no
                // suffix is added.
                deviceAddress = $"{ndevicetype}{nzeroapped}{Index}.{bit:00}";
            }
            else
            {
                deviceAddress = $"{ndevicetype}{nzeroapped}{Index}";
            }
            return deviceAddress;
        }


        /// <summary>
        /// [For AB PCCC]Format device address for AB communication
        /// </summary>
        /// <param name="address">Device address</param>
        /// <param name="bit"></param>
        /// <returns></returns>
        public static string FormatAllenBradleyDeviceAddress(string Symbol, string address, IDeviceProperty devProp, short bit)
        {
            // Unlike FormatDeviceAddress there is no padding, and the bit is appended without
            // zero-filling after the configured separator.
            var nDeviceType = Symbol + devProp.Seprator;
            string deviceAddress = string.Empty;

            if (devProp.IsBit && bit != 255)
            {
                deviceAddress = $"{nDeviceType}{address}{StaticVariables.CURRENT_BIT_SEPERATOR}{bit}";
            }
            else
            {
                deviceAddress = $"{nDeviceType}{address}";
            }
            return deviceAddress;
        }
        /// <summary>
        ///  find device property from file.
        /// </summary>
        /// <param name="_deviceId">device ID</param>
        /// <returns>find device property </returns>
        public static DeviceProperty FindDevProperty(byte _deviceId)
        {
            // Searches every document except the one whose key is the localised control-function
            // text and returns the first property whose hex ID equals the given byte, in
            // enumeration order.
            foreach (KeyValuePair<string, Document> kvp in TCEManager.Instance.DocMgr.Documents)
            {
                if (kvp.Key != XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_50"))
                {
                    Document doc = kvp.Value;
                    if ((doc.DeviceProperties != null) &&
                        (doc.DeviceProperties.Values != null) &&
                        doc.DeviceProperties.Values.Count != 0)
                    {
                        foreach (DeviceProperty deviceProperty in doc.DeviceProperties.Values)
                        {
                            // byte.Parse throws on an ID that is not hex or is above FF, ending
                            // the whole search.
                            if ((byte.Parse(deviceProperty.ID, System.Globalization.NumberStyles.HexNumber) == _deviceId))
                            {
                                return deviceProperty;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Find dev property
        /// </summary>
        /// <param name="deviceId">device id</param>
        /// <param name="stationNumber">station number</param>
        /// <param name="isHostDevice">is Host device</param>
        /// <param name="hostPlcName">Host Plc name</param>
        /// <returns>device property</returns>
        public static DeviceProperty FindDevProperty(byte deviceId, byte stationNumber, out bool isHostDevice, out string hostPlcName, Dictionary<string, Document> documents = null)
        {
            isHostDevice = false;
            hostPlcName = string.Empty;

            Document doc = null;
            DeviceProperty property = FindDevProperty(deviceId, stationNumber, out doc, documents);
            if (doc != null)
            {
                // isHostDevice and hostPlcName come from whichever document supplied the property;
                // both stay at their defaults when none matched.
                isHostDevice = doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText);
                hostPlcName = doc.PrgFile.HostPLCName;
            }

            return property;
        }

        /// <summary>
        /// Find dev property
        /// </summary>
        /// <param name="deviceId">device id</param>
        /// <param name="stationNumber">station number</param>
        /// <param name="document">Document instance</param>
        /// <returns>device property</returns>
        public static DeviceProperty FindDevProperty(byte deviceId, byte stationNumber, out Document document, Dictionary<string, Document> documents = null)
        {
            DeviceProperty deviceProperty = null;
            document = null;
            // The caller's document set is used when given, otherwise the live manager's.
            documents = documents == null ? TCEManager.Instance.DocMgr.Documents : documents;
            foreach (KeyValuePair<string, Document> kvp in documents)
            {
                Document doc = kvp.Value;
                var targetProgramFileName = doc.PrgFileName.Split(':');
                // Documents are matched on the program file name part before the first colon,
                // compared with that derived from the station number.
                var targetProgramFileNameFromStationNumber = GetProgramFileNameFromStationNumber(stationNumber.ToString()).Split(':');
                // Display-function documents, under either localised key, never take this branch;
                // for matching documents TryParse skips IDs that are not hex bytes instead of
                // throwing.
                if ((kvp.Key != XMLResourceManager.Default.GetMLString("WNV_DISPLAY_FUNCTION_50")) && (kvp.Key != XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50"))
                    && targetProgramFileName != null && targetProgramFileNameFromStationNumber != null
                    && targetProgramFileName[0] == targetProgramFileNameFromStationNumber[0] && doc.DeviceProperties != null)
                {
                    byte value;
                    foreach (DeviceProperty devProperty in doc.DeviceProperties.Values)
                    {
                        if (byte.TryParse(devProperty.ID, System.Globalization.NumberStyles.HexNumber, null, out value) && value == deviceId)
                        {
                            document = kvp.Value;
                            deviceProperty = devProperty;
                            break;
                        }
                    }

                    if (deviceProperty != null)
                    {
                        break;
                    }

                    // A matching document without the ID ends its own turn; only non-matching
                    // documents reach the station-0 search below.
                    continue;
                }

            //for pulsex, the "station 0" will treat as TALVINIA_PLC device
            if (stationNumber != 0 || doc.DeviceProperties == null)
                {
                    continue;
                }

                // For station 0, every document that failed the name test, including
                // display-function ones, is searched by ID alone, and the first hit in enumeration
                // order wins.
                foreach (DeviceProperty devProperty in doc.DeviceProperties.Values)
                {
                    byte value;
                    if (byte.TryParse(devProperty.ID, System.Globalization.NumberStyles.HexNumber, null, out value) && value == deviceId)
                    {
                        document = kvp.Value;
                        deviceProperty = devProperty;
                        break;
                    }
                }
                if (deviceProperty != null)
                {
                  break;
                }
            }
            
            return deviceProperty;
        }

        /// <summary>
        /// Find dev property
        /// </summary>
        /// <param name="doc">Document instance</param>
        /// <param name="deviceId">device ID</param>
        /// <returns>device property</returns>
        public static DeviceProperty FindDevProperty(Document doc, byte deviceId)
        {
            // Throws if the document has no property collection or a property ID is not a hex
            // byte; null means no ID matched.
            foreach (DeviceProperty deviceProperty in doc.DeviceProperties.Values)
            {
                if (byte.Parse(deviceProperty.ID, System.Globalization.NumberStyles.HexNumber) == deviceId)
                {
                    return deviceProperty;
                }
            }
            return null;
        }

        /// <summary>
        /// Re-initialize tag comment editor
        /// </summary>
        /// <param name="workingPath">working path</param>
        /// <param name="programFilesForAll">progarm files information for all</param>
        /// <param name="maxLKRDeviceAddress">max LKR device address</param>
        /// <param name="maxLKDeviceAddress">max LK device address</param>
        public static void ReInitializeTagCommentEditor(string workingPath, List<ProgramFile> programFilesForAll, short maxLKRDeviceAddress, short maxLKDeviceAddress)
        {
            // Reinitialising clears the manager's data, so the AB and DRAVEVIO tag information is
            // backed up first and restored afterwards. Otherwise it would be lost.
            Dictionary<int, ABTagInformation> abTagInformation = BackUpABTagInformation();
            // Both backups are taken before initialisation and restored after it, in that order,
            // because InitializeTagCommentEditor clears the manager's data first.
            Dictionary<int, DRAVEVIOInformation> dravevioInformationDict = BackUpDRAVEVIOInformation();
            InitializeTagCommentEditor(workingPath, programFilesForAll, maxLKRDeviceAddress, maxLKDeviceAddress);
            RestoreABTagInformation(abTagInformation);
            RestoreDRAVEVIOInformation(dravevioInformationDict);
        }

        /// <summary>
        /// Initialize tag comment editor
        /// </summary>
        /// <param name="workingPath">working path</param>
        /// <param name="programFilesForAll">progarm files information for all</param>
        /// <param name="maxLKRDeviceAddress">max LKR device address</param>
        /// <param name="maxLKDeviceAddress">max LK device address</param>
        public static void InitializeTagCommentEditor(string workingPath, List<ProgramFile> programFilesForAll, short maxLKRDeviceAddress, short maxLKDeviceAddress)
        {
            //文件夹改名需要TCE同步读取文件夹路径
            TCEManager.Instance.DocMgr.IsTCEForWNV4 = true;

            // The flag above is set on the calling thread before any re-invocation; the
            // synchronous Invoke then repeats the whole method on the main form's thread and this
            // call returns without running the rest.
            var mainForm = WNVHelperFunction.GetMainForm();

            if (!(mainForm is null) && mainForm.InvokeRequired)
            {
                InitializeTCE d = new InitializeTCE(InitializeTagCommentEditor);
                mainForm.Invoke(d, new object[] {workingPath, programFilesForAll, maxLKRDeviceAddress,maxLKDeviceAddress });
                return;
            }

            // Clearing comes first so program files from a previous project do not mix with the
            // new list.
            ClearTCEData();
            TCEManager.Instance.ConfigMgr.Clear();

            // The working path is set before program files are added, and the station-number map
            // is rebuilt only after all of them are present.
            TCEManager.Instance.SetWorkingPath(workingPath);
            foreach (ProgramFile programFile in programFilesForAll)
            {
                TCEManager.Instance.AddProgramFile(programFile);
            }

            UpdateMapOfDeviceNameAndStationNumber();

            // The combos are cleared again here because ClearTCEData only clears them when the
            // header has a program file list.
            TCEManager.Instance.TCEHdr.ProgramFileCombo.Items.Clear();
            TCEManager.Instance.TCEHdr.OperandTypeCombo.Items.Clear();
            TCEManager.Instance.SetProgramFileAndOperandTypeSelection(string.Empty, string.Empty);
            TCEManager.Instance.TCEHdr.ChangeProgramFileLabelCaption(XMLResourceManager.Default.GetMLString("WNV_TARGET_50"));
            TCEManager.Instance.DocMgr.activeEditorDocument = null;

            // With no current OI type both control-device and WindLDR tag checking are turned off.
            TCEManager.Instance.DocMgr.IsControlFunctionDevice = CurrentOITypeHelper.Instance.CurrentOIType != null ? CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() : false;
            TCEManager.Instance.DocMgr.ControlDeviceText = XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");
            TCEManager.Instance.DocMgr.HMIDeviceText = XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50");
            TCEManager.Instance.IsCheckTagNameForWindLDR = CurrentOITypeHelper.Instance.CurrentOIType != null ? CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR() : false;
            // The LK and LKR limits are applied last, after the program files that use them are
            // loaded.
            SetMaxLKAndLKRDeviceAddress(maxLKRDeviceAddress, maxLKDeviceAddress);
        }

        /// <summary>
        /// Clear TCE data
        /// </summary>
        private static void ClearTCEData()
        {
            // Clears manager data, the header's program file list and combos, cross-reference data
            // and the selected program file, so no editor state survives from an earlier project.
            TCEManager.Instance.ClearData();

            if (TCEManager.Instance.TCEHdr.ProgramFiles != null)
            {
                TCEManager.Instance.TCEHdr.ProgramFiles.Clear();
                TCEManager.Instance.TCEHdr.ProgramFileCombo.Items.Clear();
                TCEManager.Instance.TCEHdr.OperandTypeCombo.Items.Clear();
            }

            CrossReference.CrossRefManager.Instance.ClearData();

            TCEManager.Instance.EditorSelectedProgramFile = string.Empty;
        }
    }
}
