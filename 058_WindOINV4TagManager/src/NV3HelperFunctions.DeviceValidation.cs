/*
 * Converts Velledex and DRAVEVIO address strings into RegisteredDeviceCDC records and checks
 * device addresses against the documents held in TCEManager.Instance.DocMgr. Most lookups take the
 * station part of an address, map each document's program file name to an external device name,
 * and use the first document that matches, so dictionary order settles ties. The Velledex methods
 * read TCEManager.Instance.TceEditorForVelledexDlgHandler, which InitVelledexSettings creates when
 * it is null or when the node ID built from the current OI type differs. InitDRAVEVIOSettings
 * resets each DRAVEVIO document's info and creates the DRAVEVIO handler.
 * ValidateDeviceAddressInTCE is the core check. The other overloads, the TextBox wrappers that
 * show or return error text, and the internal/control filter all call it and differ only in
 * defaults and in how they use the display address and document it returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Linq;
using TCE;
using TCE.Handlers;
using Common.Defines;
using TCE.ICore.Interfaces;
using System.Globalization;
using TCE.ICore.Data;
using TCE.Core;
using WindOINV3.ProjectDB;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager;

namespace WindOINV4.TagManager
{
    public partial class NV3HelperFunctions
    {
        /// <summary>
        /// Builds the registered-device record for an Velledex address. Any exception is logged and
        /// swallowed, so on failure the record keeps whatever fields were set before the throw and
        /// target may stay empty.
        /// </summary>
        public static void FormRegisteredDeviceCDCForVelledex(string devName, ref RegisteredDeviceCDC regDevCDC, out string target, Dictionary<string, Document> documents = null)
        {
            // Assigned before the try so the out parameter has a value even when the body throws
            // and ends in the catch block.
            target = string.Empty;
            try
            {
                // 255 means "no bit" and stays in place unless a six-part editable name or a
                // five-part fixed name supplies a bit number.
                short nBitNo = 255;
                string hgProgramFilesTarget = XMLResourceManager.Default.GetMLString("WNV_HOST_50");

                ulong nAddress = (ulong)0;
                string deviceId = string.Empty;

                // The lookup runs on devName before GetDevName can rewrite it;
                // GetDevPropertyByVelledexAddr strips everything up to the first colon itself.
                // When no device is found, deviceId stays empty.
                IDeviceProperty device = GetDevPropertyByVelledexAddr(devName);
                if (device != null)
                {
                    deviceId = device.ID;
                }

                string nPort = string.Empty;
                // Both arguments are passed by ref, so the splitting below works on devName as
                // GetDevName leaves it, and nPort holds the port text used for the record and for
                // document matching.
                GetDevName(null, ref devName, ref nPort);
                if (!string.IsNullOrEmpty(nPort))
                {
                    // byte.Parse throws on text that is not a number from 0 to 255, which sends
                    // control to the catch block with only the earlier fields set.
                    regDevCDC.PortNo = byte.Parse(nPort);
                }

                // Program files are matched by their display text followed by a space, the port
                // number and a colon. The first document whose name contains that text wins.
                string hgHostProgramFileDisplayText = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText + " " + nPort + ":";
                // Callers may pass their own document set; otherwise the manager's live documents
                // are searched.
                if (documents == null)
                {
                    documents = TCE.TCEManager.Instance.DocMgr.Documents;
                }
                foreach (var d in documents.Values)
                {
                    if (d.PrgFileName.Contains(hgHostProgramFileDisplayText))
                    {
                        target = d.PrgFileName;
                        break;
                    }
                }

                string Temp = string.Empty;
                if (TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsEditableDeviceName(devName))
                {
                    // An editable name splits into 5 parts without a bit field, or 6 parts with
                    // one. The last part is the tag that GetDevPropertyByVelledexAddr reads.
                    string[] devSplitInfo = devName.Split(new char[] { '[', ']', '.', ':' });
                    // Each numeric part becomes at least two lowercase hex digits. The layout is
                    // type, then the part at index 2, then the index at position 1, then a
                    // two-digit flag. Example: type "1", index "20", part "3" give "01" + "03" +
                    // "14" + "00" = "01031400", which parses to 16978944.
                    if (devSplitInfo.Count() == 5)
                    {
                        //D[1024].1 
                        string dType = devSplitInfo[0];
                        string dIndex = devSplitInfo[1];
                        string dBitIndex = devSplitInfo[2];
                        Temp = String.Format("{0}{1}{2}{3}", ChangeDecimalToHexadecimal(dType), ChangeDecimalToHexadecimal(dBitIndex), ChangeDecimalToHexadecimal(dIndex), "00");
                    }
                    else if (devSplitInfo.Count() == 6)
                    {
                        string dType = devSplitInfo[0];
                        string dIndex = devSplitInfo[1];
                        int dDeviceBit = int.Parse(devSplitInfo[2]);
                        string dBitIndex = devSplitInfo[3];
                        // The part at index 2 is a bit number, and values of 16 or more select the
                        // upper word. Example: 18 gives Bit 2 and flag "01", while 5 gives Bit 5
                        // and flag "00". The part at index 3 fills the second hex field.
                        if (dDeviceBit >= 16)
                        {
                            nBitNo = (short)(dDeviceBit - 16);
                            Temp = String.Format("{0}{1}{2}{3}", ChangeDecimalToHexadecimal(dType), ChangeDecimalToHexadecimal(dBitIndex), ChangeDecimalToHexadecimal(dIndex), "01");
                        }
                        else
                        {
                            nBitNo = (short)dDeviceBit;
                            Temp = String.Format("{0}{1}{2}{3}", ChangeDecimalToHexadecimal(dType), ChangeDecimalToHexadecimal(dBitIndex), ChangeDecimalToHexadecimal(dIndex), "00");
                        }
                    }
                }
                else if (TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsNotEditableDeviceName(devName))
                {
                    // Fixed names are split without the colon separator. Parts 0 and 1 are cut at
                    // their first space, so each must contain a space or Substring throws and the
                    // catch block takes over.
                    string[] dDeviceInfo = devName.Split(new char[] { '[', ']', '.' });
                    if (dDeviceInfo.Count() == 4)
                    {
                        string dStaticTableName = dDeviceInfo[0].Substring(0, dDeviceInfo[0].IndexOf(' '));
                        string dTagName = dDeviceInfo[1].Substring(0, dDeviceInfo[1].IndexOf(' '));
                        string dTableIndex = dDeviceInfo[2].Trim();
                        // Unlike the editable layout, the table index goes in the second field and
                        // the tag name in the third.
                        Temp = String.Format("{0}{1}{2}{3}", ChangeDecimalToHexadecimal(dStaticTableName), ChangeDecimalToHexadecimal(dTableIndex), ChangeDecimalToHexadecimal(dTagName), "00");
                    }
                    else if (dDeviceInfo.Count() == 5)
                    {
                        string dStaticTableName = dDeviceInfo[0].Substring(0, dDeviceInfo[0].IndexOf(' '));
                        string dTagName = dDeviceInfo[1].Substring(0, dDeviceInfo[1].IndexOf(' '));
                        // In the five-part form, the third part acts as the bit number with the
                        // same 16 split as the editable branch, and part 3 fills the second field.
                        int dTableIndex = int.Parse(dDeviceInfo[2].Trim());
                        string dBitIndex = dDeviceInfo[3];

                        if (dTableIndex >= 16)
                        {
                            nBitNo = (short)(dTableIndex - 16);
                            Temp = String.Format("{0}{1}{2}{3}", ChangeDecimalToHexadecimal(dStaticTableName), ChangeDecimalToHexadecimal(dBitIndex), ChangeDecimalToHexadecimal(dTagName), "01");
                        }
                        else
                        {
                            nBitNo = (short)dTableIndex;
                            Temp = String.Format("{0}{1}{2}{3}", ChangeDecimalToHexadecimal(dStaticTableName), ChangeDecimalToHexadecimal(dBitIndex), ChangeDecimalToHexadecimal(dTagName), "00");
                        }
                    }
                }
                // Temp stays empty when the name matches neither format or has an unexpected part
                // count. The record then keeps only the PortNo set above.
                if (!string.IsNullOrEmpty(Temp))
                {
                    // HexNumber parsing accepts the lowercase digits that
                    // ChangeDecimalToHexadecimal produces.
                    nAddress = UInt64.Parse(Temp, System.Globalization.NumberStyles.HexNumber);
                    regDevCDC.Address = nAddress;
                    regDevCDC.Bit = nBitNo;
                    // Address and Bit are written before this parse. If deviceId is not valid hex,
                    // those two fields stay set when the catch block runs. Example: ID "1F" gives
                    // 31.
                    regDevCDC.DeviceID = byte.Parse(deviceId, System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }
        }

        /// <summary>
        /// Builds the registered-device record for an DRAVEVIO address. Only the first matching DRAVEVIO
        /// program file on the port is used, and the record's Address is always 0.
        /// </summary>
        public static void FormRegisteredDeviceCDCForDRAVEVIO(string devName, ref RegisteredDeviceCDC regDevCDC, out string target) 
        {
            string hgProgramFilesTarget = XMLResourceManager.Default.GetMLString("WNV_HOST_50");
            string nPort = string.Empty;
            // This call sits outside the try, so an exception from GetDevName reaches the caller
            // instead of being logged.
            GetDevName(null, ref devName, ref nPort);
            target = string.Empty;
            try
            {
                foreach (var d in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                {
                    // A document must both carry the host display text for this port and use the
                    // DRAVEVIO protocol. Matching documents of other protocols are skipped and the
                    // search goes on.
                    if (d.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText + " " + nPort + ":"))
                    {
                        if (d.PrgFile != null && d.PrgFile.IsDRAVEVIOProtocol())
                        {
                            short nBitNo = 255;
                            target = d.PrgFileName;
                            IDeviceProperty device = null;                            
                            UsedInformation usedInfo = new UsedInformation();
                            // Parts are read by position: 0 is the app number, 1 is the array, 2
                            // is the register, and the last part is the data type. Example: parts
                            // "1", "2", "30", "FLOAT" give App 1, Array 2, Register 30 and type
                            // FLOAT. Convert.ToInt16 on non-numeric text throws into the catch
                            // block.
                            string[] stringSplitted = devName.Split(':', '.', '/');
                            usedInfo.AppNumber = Convert.ToInt16(stringSplitted[0]);
                            usedInfo.ArrayNumber = Convert.ToInt16(stringSplitted[1]);
                            usedInfo.RegisterNumber = Convert.ToInt32(stringSplitted[2]);
                            usedInfo.DataType = stringSplitted[stringSplitted.Length - 1];
                            usedInfo.DeviceName = DRAVEVIOTotalFlowHelper.GetDRAVEVIODeviceNameWithoutBit(usedInfo);

                            foreach (KeyValuePair<int, UsedInformation> pair in d.DRAVEVIOInfo.UsedInfo)
                            {
                                if (pair.Value.DeviceName == usedInfo.DeviceName)
                                {
                                    usedInfo.ID = pair.Key;
                                    break;
                                }
                            }                     

                            string dType = stringSplitted[stringSplitted.Length - 1];
                            // The property key repeats the upper-cased type in the form "TYPE
                            // (TYPE)". Example: "float" becomes "FLOAT (FLOAT)".
                            dType = string.Format("{0} ({0})", dType.ToUpperInvariant());
                            if (d.DeviceProperties.ContainsKey(dType))
                            {
                                // When the key is absent, device stays null and the ID step below
                                // ends in the catch block, after PortNo, Address and Bit are
                                // already written.
                                device = d.DeviceProperties[dType];
                            }

                            // More than four parts means a bit part sits at index 3. Example: "1",
                            // "2", "30", "4", "FLOAT" gives Bit 4. With four parts, Bit stays 255.
                            if (stringSplitted.Count() > 4)
                            {
                                nBitNo = Convert.ToInt16(stringSplitted[3]);
                            }
                            ulong dAddress = (ulong)0;
                            if (!string.IsNullOrEmpty(nPort))
                            {
                                regDevCDC.PortNo = byte.Parse(nPort);
                            }
                            // DRAVEVIO records carry no packed address; the register and app
                            // numbers are not stored in the record.
                            regDevCDC.Address = dAddress;
                            regDevCDC.Bit = nBitNo;
                            regDevCDC.DeviceID = byte.Parse(device.ID, System.Globalization.NumberStyles.HexNumber);
                            
                            // Stops at the first DRAVEVIO document, so target names that document
                            // alone.
                            break;
                        }            
                    }
                }

            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Resolves the device property from an Velledex address, using the data-type tag from the
        /// address or from the protocol's parameter table. Returns null when no tag is found.
        /// </summary>
        public static IDeviceProperty GetDevPropertyByVelledexAddr(string devName)
        {
            IDeviceProperty device = null;
            string tag = string.Empty;

            // 先把Host的部分移掉
            devName = devName.Substring(devName.IndexOf(":".ToCharArray()[0]) + 1);
            if (TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsEditableDeviceName(devName))
            {
                // Uses the same separators as FormRegisteredDeviceCDCForVelledex. The data-type
                // tag is always the last part, at index 4 or 5.
                string[] devSplitInfo = devName.Split(new char[] { Convert.ToChar("["), Convert.ToChar("]"), Convert.ToChar("."), Convert.ToChar(":") });
                if (devSplitInfo.Count() == 5)
                {
                    tag = devSplitInfo[4];
                }
                else if (devSplitInfo.Count() == 6)
                {
                    tag = devSplitInfo[5];
                }
            }
            else if (TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsNotEditableDeviceName(devName))
            {
                // The static table name is the text before the first '.', and the tag name is the
                // text between it and the next '['. Without those characters Substring throws, and
                // this method has no catch block of its own.
                string staticTable = devName.Substring(0, devName.IndexOf(Convert.ToChar(".")));
                string tagName = devName.Substring(devName.IndexOf(Convert.ToChar(".")) + 1);
                tagName = tagName.Substring(0, tagName.IndexOf(Convert.ToChar("[")));
                var dictionary = TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.RocProtocolFile;
                foreach (var protocal in dictionary.Keys)
                {
                    // The table comparison ignores case through ToUpperInvariant. The parameter
                    // and child-cell tag comparisons below are case-sensitive.
                    if (!string.IsNullOrEmpty(protocal.tag) && !string.IsNullOrEmpty(staticTable)
                        && string.Equals(protocal.tag.ToUpperInvariant(), staticTable.ToUpperInvariant()))
                    {
                        foreach (var para in dictionary[protocal])
                        {
                            // The inner break only leaves the child-cell loop, so this check ends
                            // the parameter loop on the next pass once a child cell has set the
                            // tag.
                            if (!string.IsNullOrEmpty(tag))
                            {
                                break;
                            }
                            if (string.Equals(para.tag, tagName))
                            {
                                // The data type is cut at its first '['. Example: "INT[2]" gives
                                // "INT".
                                tag = para.dataType.Split(Convert.ToChar("["))[0];
                                break;
                            }
                            else
                            {
                                if (para.childParameter != null)
                                {
                                    foreach (var cell in para.childParameter)
                                    {
                                        if (string.Equals(cell.tag, tagName))
                                        {
                                            tag = cell.dataType.Split(Convert.ToChar("["))[0];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(tag))
            {
                var deviceDict = TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.PlcDevice;
                // The device key uses the "TAG (TAG)" form seen in the DRAVEVIO method, but here
                // the tag's case is kept as found.
                tag = string.Format("{0} ({0})", tag);
                device = deviceDict[tag];
            }

            
            return device;
        }

        /// <summary>
        /// Parses decimal text and returns lowercase hex padded to at least two digits. Example:
        /// "10" gives "0a". Values above 255 give three or more digits, such as "300" giving "12c",
        /// which widens the packed address. Non-numeric text throws FormatException.
        /// </summary>
        private static string ChangeDecimalToHexadecimal(string decimalStr)
        {
            return Convert.ToString(int.Parse(decimalStr), 16).PadLeft(2, '0');
        }

        public static bool IsVelledexString(string str)
        {
            return TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsVelledexString(str);
        }

        /// <summary>
        /// 判断AB Native标签地址
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsABNativeTagName(string str)
        {
            // Both sides are reduced to external device IDs: the station taken from the address,
            // and each document's external device name taken from its program file name. The first
            // document with an equal ID is used.
            string stationNo = GetExternalDeviceIDForExternalDeviceName(GetStationNumberFromDeviceAddress(str, false));//获取站号
            Document doc = TCE.TCEManager.Instance.DocMgr.Documents.Values.FirstOrDefault(d => GetExternalDeviceIDForExternalDeviceName(GetExternalDeviceNameFromProgramName(d.PrgFileName)).Equals(stationNo));

            // Returns false when no document matches the station, because FirstOrDefault then
            // returns null.
            return doc != null && doc.PrgFile.IsABNativeTag();
        }

        public static bool IsABMicro800TagName(string str)
        {
            string stationNo = GetExternalDeviceIDForExternalDeviceName(GetStationNumberFromDeviceAddress(str, false));//获取站号
            Document doc = TCE.TCEManager.Instance.DocMgr.Documents.Values.FirstOrDefault(d => GetExternalDeviceIDForExternalDeviceName(GetExternalDeviceNameFromProgramName(d.PrgFileName)).Equals(stationNo));

            // A missing document gives false here as well, before the PrgFile check runs.
            return doc != null && doc.PrgFile.IsABMicro800ControllerTag();
        }

        public static bool JudgeABMicro800ByteType(string str)
        {
            // A trailing bit suffix is removed only when the last separator comes after the first
            // colon, so a separator inside the station part is kept. With no colon, IndexOf is -1
            // and any separator counts.
            if(str.LastIndexOf(StaticVariables.CURRENT_BIT_SEPERATOR) > str.IndexOf(":"))
            {
                str = str.Substring(0, str.LastIndexOf(StaticVariables.CURRENT_BIT_SEPERATOR));
            }

            string stationNo = GetExternalDeviceIDForExternalDeviceName(GetStationNumberFromDeviceAddress(str, false));//获取站号
            Document doc = TCE.TCEManager.Instance.DocMgr.Documents.Values.FirstOrDefault(d => GetExternalDeviceIDForExternalDeviceName(GetExternalDeviceNameFromProgramName(d.PrgFileName)).Equals(stationNo));
            UserTagName tag = null;
            string displayTag = string.Empty;
            // doc may be null when no document matches the station, and it is still passed to the
            // validator. The "ALL" filter lets any tag type through so that the data type can be
            // tested below.
            ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(doc, str, out displayTag, out tag, "ALL");
            // Returns false when validation found no tag.
            return tag != null && (tag.DataType.Equals("BYTE") || tag.DataType.Equals("SINT") || tag.DataType.Equals("USINT"));
        }

        public static bool IsDRAVEVIOString(string str)
        {
            return DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(str);
        }

        public static void InitVelledexSettings()
        {
            string oiType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.QueryOITypeStringForConfig(WindOINV3.ProjectDB.ConfigurationDataBase.Default.m_eCurrentOIType);
            // The node ID has the form "NV4-<OI type>-64". The handler is rebuilt only when that
            // ID changes or no handler exists, so repeated calls for the same OI type keep the
            // existing handler.
            if(!string.Equals(string.Format("NV4-{0}-{1}", oiType, 64), TCEEditorForVelledexDlgHandler.ROC_PROTOCOL_NODE_ID) || TCEManager.Instance.TceEditorForVelledexDlgHandler == null)
            {
                // The ID is stored before the new handler is constructed.
                TCEEditorForVelledexDlgHandler.ROC_PROTOCOL_NODE_ID = string.Format("NV4-{0}-{1}", oiType, 64);
                TCEManager.Instance.TceEditorForVelledexDlgHandler = new TCE.Handlers.TCEEditorForVelledexDlgHandler();
            }
        }

        public static void InitDRAVEVIOSettings()
        {
            // Program files are linked to documents by Name; a DRAVEVIO file with no open document
            // of that name is skipped.
            foreach (ProgramFile prgFile in NV3ProgramFiles.Default.programFilesForAll)
            {
                if (prgFile.IsDRAVEVIOProtocol())
                {
                    Document doc;
                    string curDocName = prgFile.Name;
                    if (TCEManager.Instance.DocMgr.Documents.ContainsKey(curDocName))
                    {
                        doc = TCEManager.Instance.DocMgr.Documents[curDocName];
                        Dictionary<int, string> temp = new Dictionary<int, string>();
                        // Every DRAVEVIO document gets its info reset, but the dialog handler is built
                        // only from the first DRAVEVIO document. The loop goes on to the next
                        // document after creating it.
                        doc.DRAVEVIOInfo = new TCE.ICore.Data.DRAVEVIOInformation(temp);
                        if (TCEManager.Instance.TceEditorForDRAVEVIODlgHandler == null)
                        {
                            TCEManager.Instance.TceEditorForDRAVEVIODlgHandler = new TCE.Handlers.TCEEditorForDRAVEVIODlgHandler(doc);
                            continue;
                        }
                    }
                }
            }
        }

        public static List<string> GetListofDeviceAddresses(string displayDeviceAddress, string deviceTypeFilter, int numberOfDevices, int intervalCount)
        {
            //numberOfDevices 是几笔
            List<string> deviceAddressLists = new List<string>();
            string displayAddr = string.Empty;
            // The station is read with the flag set to true and compared with each document's
            // external device name directly, without the ID mapping used elsewhere.
            string stationNo = GetStationNumberFromDeviceAddress(displayDeviceAddress,true);
            string deviceAddress = GetDeviceAddressForCDCValues(displayDeviceAddress, null);            

            foreach(var doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
            {
                if(stationNo == GetExternalDeviceNameFromProgramName(doc.PrgFileName))
                {
                    if (TCE.TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, deviceAddress, out displayAddr, deviceTypeFilter))
                    {                    
                        // Only the first document that matches the station and passes the type
                        // filter produces the list. Otherwise the empty list is returned.
                        deviceAddressLists = GetTriggerDeviceAddress(deviceAddress, numberOfDevices, intervalCount);
                        break;
                    }
                }
            }          
            return deviceAddressLists;
        }

        public static bool CheckForHostDevice(string deviceAddress)
        {
            bool allowDynamicDownload = true;
            //HG is not allow to dynamic download at device registeration tag, so here use new function to check if it is genuinely HG programfile by checking the station number
            string stationNo = GetStationNumberFromDeviceAddress(deviceAddress, true);
            // Returns true only when GetStationNumberFromDeviceAddress gives null or an empty
            // string, that is, when the address carries no station part.
            if (!string.IsNullOrEmpty(stationNo))
            {
                allowDynamicDownload = false;
            }
            return allowDynamicDownload;
        }

        public static bool ValidateDeviceForInternalAndControlDevice(string deviceAddress ,string filter)
        {
            // Uses isCDCFormat false, so the address is read in display form.
            return ValidateDeviceForInternalAndControlDevice(deviceAddress, filter, false);
        }

        public static bool IsNeedtoConfirmOutOfRangeAfterValidate(string deviceAddress)
        {
            Document targetDoc = null;
            // The address is first converted to CDC form with the "ALL" filter. IsControlDevice
            // runs only when the host check is false, and the document it finds is discarded.
            deviceAddress = GetCDCDeviceAddressByInputDeviceAddress(deviceAddress, "ALL", false, false);
            return CheckForHostDevice(deviceAddress) || IsControlDevice(deviceAddress, ref targetDoc);
        }

        public static bool ConfrimOutOfRangeForInternalAndControlDevice(string deviceAddress, int range)
        {
            bool isResetToDeviceReal = false;
            if (IsNeedtoConfirmOutOfRangeAfterValidate(deviceAddress))
            {
                // isResetToDeviceReal is filled by ref and stays false when no confirmation is
                // needed.
                TCEManager.Instance.IncrementDeviceAddress(deviceAddress, range, ref isResetToDeviceReal, 0, false);//检查设备范围是否超出范围
            }
            return isResetToDeviceReal;
        }

        public static int GetCharacterInputDeviceRangeLength(int inputDigits, WindOINV3.CDC.eCheckState WriteNULLAsEndWhenDigitsMax)
        {            
            int maxLength = 1;

            // Odd digit counts give floor(n / 2) in both modes. Even counts give n / 2 when
            // checked and n / 2 - 1 when not. Examples: 8 gives 4 checked and 3 unchecked, and 7
            // gives 3 in either mode. Zero unchecked gives -1.
            if (WriteNULLAsEndWhenDigitsMax == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                if (inputDigits % 2 == 0)
                {
                    maxLength = inputDigits / 2;
                }
                else
                {
                    maxLength = (int)Math.Floor(((decimal)inputDigits / (decimal)2));
                }
            }
            else
            {
                if (inputDigits % 2 == 0)
                {
                    maxLength = inputDigits / 2 - 1;
                }
                else
                {
                    maxLength = (int)Math.Floor(((decimal)inputDigits / (decimal)2));
                }
            }

            return maxLength;
        }

        public static bool ValidateSelectedDeviceNameForInvalidCase(TextBox txtBox, string deviceTypefilter, string errorMessageForEmpty, string errorMessageNotEmpty, string errorMessageTitle, bool isInternalOnly = false)
        {
            bool result = false;
            string errorMsg = string.Empty;
            string displayDeviceAddress = string.Empty;
            // With empty text, displayDeviceAddress stays empty, so the text box is not rewritten
            // before the error is shown.
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                errorMsg = errorMessageForEmpty;
            }
            else
            {
                result = ValidateDeviceAddressInTCE(txtBox.Text, deviceTypefilter, out displayDeviceAddress, false, isInternalOnly);
                if (result)
                {
                    // On success the box shows the normalized display form returned by validation.
                    txtBox.Text = displayDeviceAddress;
                }
                else
                {
                    errorMsg = errorMessageNotEmpty;
                }
            }

            if (!result)
            {
                // On failure the validator may return the input as the display address, which is
                // written back unless only internal devices are allowed. Focus is set before the
                // modal message box opens.
                if (!string.IsNullOrEmpty(displayDeviceAddress) && !isInternalOnly)
                {
                    txtBox.Text = displayDeviceAddress;
                }
                txtBox.Focus();
                MessageBox.Show(errorMsg, errorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result; 
        }

        /// <summary>
        /// Unlike the other wrappers, this overload defaults isCDCStoreDevice to true. errorString
        /// is left untouched on success.
        /// </summary>
        public static bool ValidateSelectedDeviceNameForInvalidCase(string deviceName, string deviceTypefilter, ref string errorString, bool isCDCStoreDevice= true , bool isInternalOnly = false)
        {
            bool result = false;            
            if (string.IsNullOrEmpty(deviceName))
            {
                errorString = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
            }
            else
            {
                string displayDeviceAddress = string.Empty;
                result = ValidateDeviceAddressInTCE(deviceName, deviceTypefilter, out displayDeviceAddress, isCDCStoreDevice, isInternalOnly);
                if (!result)
                {                    
                    errorString = XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50");
                }
            }           
            return result;
        }

        public static bool ValidateSelectedDeviceNameForInvalidCase(TextBox txtBox, string deviceTypefilter, ref string errorMessage, bool isInternalOnly = false)
        {
            bool result = false;
            string displayDeviceAddress = string.Empty;
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                txtBox.Focus();
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
            }
            else
            {
                result = ValidateDeviceAddressInTCE(txtBox.Text, deviceTypefilter, out displayDeviceAddress, false, isInternalOnly);
                if (!result)
                {
                    if (!string.IsNullOrEmpty(displayDeviceAddress) && !isInternalOnly)
                    {
                        txtBox.Text = displayDeviceAddress;
                    }
                    txtBox.Focus();

                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50");
                    // Specific text box names replace the generic invalid-device message. Other
                    // names keep "WNV_DEVICE_INVALID_50".
                    switch (txtBox.Name)
                    {
                        case "txtBatchMonitorDevice":
                        case "txtStatusDevice":
                            errorMessage = XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_DEVICE_INVALID");
                            break;
                        case "txtAllStationNo":
                        case "txtEachStationNo":
                            errorMessage = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    txtBox.Text = displayDeviceAddress;
                }
            }
            return result;
        }

        public static bool ValidateDeviceAddress(string displayDeviceAddress, string deviceTypeFilter)
        {
            string deviceAddress = string.Empty;
            // The display address is discarded, and isInternalOnly keeps its default of false.
            return ValidateDeviceAddressInTCE(displayDeviceAddress, deviceTypeFilter, out deviceAddress, false);
        }

        public static bool ValidateDeviceAddress(string displayDeviceAddress, string deviceTypeFilter, out string deviceAddress, bool isCDCStoreDevice = false)
        {
            return ValidateDeviceAddressInTCE(displayDeviceAddress, deviceTypeFilter, out deviceAddress, isCDCStoreDevice);
        }

        public static bool ValidateDeviceAddress(string deviceAddress,string deviceTypeFilter, bool isCDCStoreDevice)
        {
            string displayDeviceAddress = string.Empty;

            return ValidateDeviceAddressInTCE(deviceAddress, deviceTypeFilter, out displayDeviceAddress, isCDCStoreDevice, false);
        }

        public static bool ValidateDeviceAddress(string displayDeviceAddress, string deviceTypeFilter, out Document doc, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            // The value-parameter displayDeviceAddress is reused as the out target, so the caller
            // sees only the returned document.
            return ValidateDeviceAddressInTCE(displayDeviceAddress, deviceTypeFilter, out displayDeviceAddress, out doc, isCDCStoreDevice, isInternalOnly);
        }


        public static bool ValidateDeviceAddressInTCE(string inputDeviceAddress, string deviceTypeFilter, out string displayDeviceAddress, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            Document doc = null;
            return ValidateDeviceAddressInTCE(inputDeviceAddress, deviceTypeFilter, out displayDeviceAddress, out doc, isCDCStoreDevice, isInternalOnly);
        }

        /// <summary>
        /// Validation runs in two stages. The first uses the station part of the address to find
        /// the document. If that fails, every project document is tried in order.
        /// displayDeviceAddress and deviceDocument are cleared first, so they stay empty for null
        /// or empty input.
        /// </summary>
        public static bool ValidateDeviceAddressInTCE(string inputDeviceAddress, string deviceTypeFilter, out string displayDeviceAddress, out Document deviceDocument, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            bool result = false;
            string outputDeviceAddress = string.Empty;
            displayDeviceAddress = string.Empty;
            deviceDocument = null;
            if (!string.IsNullOrEmpty(inputDeviceAddress))
            {
                Document internalDoc = null;
                //Try to find it in its program file device table

                string stationNo = GetStationNumberFromDeviceAddress(inputDeviceAddress, false);
                // In CDC mode the station part is an external device ID, which is turned into a
                // device name before documents are matched by name.
                if (isCDCStoreDevice ? ValidateStationNumberForCDCStorage(stationNo) : ValidateStationNumberForNonCDCStorage(stationNo))
                {
                    if (isCDCStoreDevice)
                    {
                        stationNo = GetExternalDeviceNameForExternalDeviceID(stationNo);
                    }

                    // internalDoc is null when no document name matches. It is still passed on,
                    // and the conversion may change stationNo by ref.
                    internalDoc = TCE.TCEManager.Instance.DocMgr.Documents.Values.FirstOrDefault(d => GetExternalDeviceNameFromProgramName(d.PrgFileName).Equals(stationNo));
                    outputDeviceAddress = GetTALVINIADeviceAddress(internalDoc, ref stationNo, inputDeviceAddress, isCDCStoreDevice);
                    //将设备地址onverter为IDEC设备地址
                    result = ValidateDeviceAddressInDocument(outputDeviceAddress, internalDoc, deviceTypeFilter, isCDCStoreDevice, isInternalOnly, out displayDeviceAddress, out deviceDocument);
                                      
                }

                // stationNo enters this loop with the value from the first stage, possibly
                // converted, and each conversion call may update it.
                if (!result)
                {
                    //First, try all documents existed in current project
                    foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                    {
                        // IsKeepColonFormat is true only during the conversion and is reset right
                        // after, so other users of the program file see it false.
                        document.PrgFile.IsKeepColonFormat = true;
                        outputDeviceAddress = GetTALVINIADeviceAddress(document, ref stationNo, inputDeviceAddress, isCDCStoreDevice);
                        document.PrgFile.IsKeepColonFormat = false;

                        // An address that still has a colon is skipped for the internal program
                        // file, for host documents of a different station, and for the control
                        // device document unless the station is "0".
                        if (document.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText) && outputDeviceAddress.Contains(":"))
                        {
                            continue;
                        }

                        if (document.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) && outputDeviceAddress.Contains(":") 
                            && !string.Equals(stationNo, GetExternalDeviceNameFromProgramName(document.PrgFileName)))
                        {
                            continue;
                        }

                        if (document.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText) && outputDeviceAddress.Contains(":") && stationNo != "0")
                        {
                            continue;
                        }

                        // Each document is first checked with "ALL". The first one that passes
                        // ends the search, even when the type filter check below then fails, so
                        // the result can be false without later documents being tried.
                        result = ValidateDeviceAddressInDocument(outputDeviceAddress, document, "ALL", isCDCStoreDevice, isInternalOnly, out displayDeviceAddress, out deviceDocument);
                        if (result)
                        {
                            result = TCE.TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, outputDeviceAddress, out outputDeviceAddress, deviceTypeFilter);
                            break;
                        }
                    }

                    if (!result)
                    {
                        // On failure the caller gets the input back as the display text, which the
                        // TextBox wrappers write into the box.
                        displayDeviceAddress = inputDeviceAddress;
                    }
                }
            }
            return result;
        }

        public static bool ValidateDeviceForInternalAndControlDevice(string device, string filter, bool isCDCFormat, out Document doc, out string displayDevice)
        {
            displayDevice = string.Empty;
            doc = null;
            bool isValidate = false;
            if (ValidateDeviceAddressInTCE(device, filter, out displayDevice, out doc, isCDCFormat))
            {
                // Only the internal program file and the control device document count. For any
                // other document, displayDevice is cleared and false is returned, but doc still
                // refers to that document.
                if (doc.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText)
                    || doc.PrgFileName.Equals(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                {
                    isValidate = true;
                }
                else
                {
                    displayDevice = string.Empty;
                }
            }

            return isValidate;
        }

        public static bool ValidateDeviceForInternalAndControlDevice(string device, string filter, bool isCDCFormat)
        {
            string displayDevice = string.Empty;
            Document doc = null;
            // The out values are discarded, and only the yes or no answer is returned.
            return ValidateDeviceForInternalAndControlDevice(device, filter, isCDCFormat, out doc, out displayDevice);
        }
    }
}
