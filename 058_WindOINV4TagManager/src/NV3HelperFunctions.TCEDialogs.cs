using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TCE.ICore.Interfaces;
using WindOINV3.CDC;
using TCE;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindLDR.Globals.Enums;
using Data.Core;
using CrossReference;
using TCE.ICore.Data;
using WindOINV3.Common;
using System.Text.RegularExpressions;
using GartaVan.Constants;
using ScriptManager;
using Common.Defines;

namespace WindOINV4.TagManager
{
    public partial class NV3HelperFunctions
    {
        /// <summary>
        /// Records where a device starts in a condition, together with its text as written and its
        /// validated text.
        /// </summary>
        public struct VerifiedDeviceInfoStruct
        {
            public int StartIndex;
            public string OriginalDevice;
            public string VerifiedDevice;
        }

        private delegate string CheckScriptAddressCallBack(CallMethod callMethod, string deviceAddress, int index, object[] objects);

        private delegate void InitializeTCE(string workingPath, List<ProgramFile> programFiles, short maxLKRDeviceAddress, short maxLKDeviceAddress);

        public delegate void RefreshDevice(string cdcStoreDeviceAddress);

        /// <summary>
        /// Static maps, so their contents are shared across every caller of these helpers.
        /// </summary>
        private static Dictionary<string, string> mapDeviceTagNameStationNumber = new Dictionary<string, string>();
        private static Dictionary<string, string> mapStationNumberDeviceTagName = new Dictionary<string, string>();

        // Flag for recovery processing.
        public static bool isRecoveryExcuting = false;

        // True if device info update below when delete file.
        // Device tag name and port number when create a communication device in NV3.
        // Station number when create a communication device in TCE.
        public static bool DeviceRemoved = false;


        // Use to store the device list that check through CheckDeviceNotBeingUsed function.
        // Called by BCC and OIE for device operation.
        public static List<string> InvalidDeviceAddress = new List<string>();
        // Use to store the device start index, original address and verified address.
        // Called by BCC only when option condition address number is not equal the device exact value but it's validate.
        public static List<VerifiedDeviceInfoStruct> VerifiedDeviceInfo = new List<VerifiedDeviceInfoStruct>();

        // Is need to convert device name With F/Fx Protocol.
        public static bool IsNeedToConvertDeviceName = false;
        // Flag variable to indicate change to FT/xJ Protocol
        public static bool IsChangeToFTxJ = false;
        // Flag variable to indicate change from F/Fx Protocol
        public static bool IsChangeFromFTxJ = false;
        // Store the external communication device ID
        public static int ChangedExtDeviceID = -1;

        public static bool IsForciblyReadDocDevice = false;

        // Device range for I.
        public static List<Tuple<int, int, int>> DeviceRangeForI = new List<Tuple<int, int, int>>()
        {
            new Tuple<int, int, int>(6, 7, 6), new Tuple<int, int, int>(10, 17, 10)
        };

        // Device range for Q.
        public static List<Tuple<int, int, int>> DeviceRangeForQ = new List<Tuple<int, int, int>>()
        {
            new Tuple<int, int, int>(4, 7, 6), new Tuple<int, int, int>(10, 13, 4)
        };


        #region Validate Device

        /// <summary>
        /// Walks the text after the '[' at leftBracketIndex, counting nested brackets until the
        /// matching ']' is found, then checks the enclosed device. Returns false only when that
        /// device fails validation; startValidateIndex is left where the caller should resume
        /// scanning.
        /// </summary>
        public static bool ValidateDeviceInCondition(ref string condition,
            ref bool isDeviceAddressInvalid,
            ref int startValidateIndex,
            int leftBracketIndex,
            bool isCDCStoreDevice,
            bool isOptionCondition = false)
        {
            bool ret = true;
            string tempCondition = condition;
            bool finished = false;
            // Starts at 1 because the opening bracket at leftBracketIndex is already counted; the
            // match is found when the count returns to 0.
            int count = 1;
            int loopIndex = leftBracketIndex + 1;
            while (!finished)
            {
                // Stops once the scan runs past the end of the text, leaving ret true and
                // startValidateIndex unchanged.
                if (loopIndex > condition.Length)
                {
                    break;
                }
                int tempStartIndex = condition.IndexOf('[', loopIndex);
                int tempEndIndex = condition.IndexOf(']', loopIndex);

                // No closing bracket remains, so the bracket is never closed; scanning resumes
                // after the opening bracket and nothing is validated. A ']' at position 0 is also
                // treated as absent because of the <= 0 test.
                if (tempEndIndex <= 0)
                {
                    startValidateIndex = loopIndex;
                    break;
                }

                // With no further '[', the next ']' closes one level.
                if (tempStartIndex <= 0)
                {
                    count--;
                    loopIndex = tempEndIndex + 1;
                }
                else
                {
                    // Whichever bracket comes first decides the step. For "[A[B]]" opened at 0:
                    // '[' at 2 raises the count to 2, ']' at 4 lowers it to 1, and ']' at 5 lowers
                    // it to 0, giving the device "A[B]".
                    count = (tempStartIndex < tempEndIndex) ? (count + 1) : (count - 1);
                    loopIndex = (tempStartIndex < tempEndIndex) ? (tempStartIndex + 1) : (tempEndIndex + 1);
                }

                if (count == 0)
                {
                    string verifiedAddress = string.Empty;
                    // The device text is everything strictly between the opening bracket and the
                    // matching closing bracket.
                    string cdcDevice = condition.Substring(leftBracketIndex + 1,
                                    tempEndIndex - leftBracketIndex - 1);
                    if (!ValidateDeviceAddressInTCE(cdcDevice, "ALL", out verifiedAddress, isCDCStoreDevice))
                    {
                        ret = false;
                        InvalidDeviceAddress.Add(cdcDevice);
                        // When validation returns a corrected spelling, it replaces the invalid
                        // text in place so the caller gets back the corrected condition. The
                        // length of the original text is removed before the insert, so a longer or
                        // shorter replacement does not leave leftover characters.
                        if (!String.IsNullOrEmpty(verifiedAddress) && !verifiedAddress.Equals(cdcDevice))
                        {
                            tempCondition = tempCondition.Remove(leftBracketIndex+1,cdcDevice.Length);
                            tempCondition = tempCondition.Insert(leftBracketIndex + 1, verifiedAddress);
                        }
                        // The condition is written back even when no replacement was made; it then
                        // equals the input.
                        condition = tempCondition;
                        isDeviceAddressInvalid = true;
                    }
                    else if (isOptionCondition && !String.IsNullOrEmpty(verifiedAddress) && !verifiedAddress.Equals(cdcDevice))
                    {
                        VerifiedDeviceInfoStruct verifiedDeviceInfoStruct = new VerifiedDeviceInfoStruct();
                        verifiedDeviceInfoStruct.StartIndex = leftBracketIndex + 1;
                        verifiedDeviceInfoStruct.OriginalDevice = cdcDevice;
                        verifiedDeviceInfoStruct.VerifiedDevice = verifiedAddress;

                        VerifiedDeviceInfo.Add(verifiedDeviceInfoStruct);
                    }
                    // Resumes after the matching ']' so the caller moves on to the next device.
                    startValidateIndex = loopIndex;
                    finished = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// This function for check the format of data selected in TCE whether is bit type or device type
        /// For eg. for internal device "WX[000.00]" selection will be bit whereas for the type "WX[000]" selection will be device
        /// When call this function the data must be correct.
        /// </summary>
        /// <param name="cdcStoreDevice">Device of data</param>
        /// <returns>If Devce value in parenthesis is bit or nor</returns>
        public static bool CheckDeviceWordOfBit(string cdcStoreDevice)
        {
            Document refDoc = null;
            IDeviceProperty deviceProperty;
            string deviceAddress = string.Empty;
            string comment = string.Empty;
            string cdcDevice = cdcStoreDevice;
            string[] splitArray = null;
            bool IsBit = false;
            bool isDeviceType = false;
            try
            {
                // Devices in Velledex format take their property from the Velledex address. Every
                // other address is resolved through its program-file document.
                if (IsVelledexString(cdcDevice))
                {
                    deviceAddress = GetDeviceAddressAsPerDeviceTagNameSettings(cdcDevice);
                    deviceProperty = GetDevPropertyByVelledexAddr(cdcDevice);
                    deviceProperty.IsVelledexDevice = true;
                }
                else
                {
                    deviceAddress = GetTagNameAndCommentForDeviceAddress(cdcStoreDevice, ref comment, ref refDoc);
                    // For host and control-device program files, the 1:N station number is removed
                    // before the property lookup.
                    if (refDoc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) ||
                        refDoc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                    {
                        TCEManager.Instance.Remove1NCommunicationStationNo(ref cdcDevice, ref splitArray);
                    }
                    
                    if (refDoc.PrgFile.IsABNativeTag())
                    {
                        UserTagName userTagName;
                        TCE.Core.ABTagValidateHelper.ValidateABNativeTag(refDoc, deviceAddress, out cdcDevice, out userTagName, "ALL");
                        // Takes the first property whose key contains the tag's data type, so with
                        // more than one match the choice depends on dictionary order. First throws
                        // when nothing matches; the throw is caught below and the method returns
                        // false.
                        deviceProperty = refDoc.DeviceProperties.First(key => key.Key.Contains(userTagName.DataType)).Value;

                    }
                    else if (refDoc.PrgFile.IsABMicro800ControllerTag())
                    {
                        UserTagName userTagName;
                        TCE.Core.ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(refDoc, deviceAddress, out cdcDevice, out userTagName, "ALL");
                        // Sized string types such as "STRING(n)" are shortened to "STRING" so they
                        // match the property key.
                        userTagName.DataType = userTagName.DataType.StartsWith("STRING(") ? "STRING" : userTagName.DataType;                        
                        deviceProperty = refDoc.DeviceProperties.First(key => key.Key.Contains(userTagName.DataType)).Value;
                    }
                    else if (refDoc.PrgFile.IsDRAVEVIOProtocol())
                    {
                        // An DRAVEVIO address may carry ":type". That type picks the property key "TYPE
                        // (TYPE)", and a bare address uses "Byte (Byte)".
                        string[] addrNDtype = cdcDevice.Split(":".ToCharArray());
                        if (addrNDtype.Length > 1)
                        {
                            string deviceTypeTransfer = string.Format("{0} ({0})", addrNDtype[1].ToUpperInvariant());
                            deviceProperty = refDoc.DeviceProperties[deviceTypeTransfer];
                            isDeviceType = true;
                        }
                        else
                        {
                            string deviceTypeTransfer = string.Format("{0} ({0})", "Byte");
                            deviceProperty = refDoc.DeviceProperties[deviceTypeTransfer];
                        }
                    }
                    else
                        deviceProperty = TCEManager.Instance.DocMgr.GetDeviceProperty(
                                      refDoc, cdcDevice, Common.Defines.DeviceAddressFormatType.INPUT_FORMAT);
                    deviceProperty.IsVelledexDevice = false;
                }

                if (deviceProperty.IsVelledexDevice)
                {
                    if (TCEManager.Instance.TceEditorForVelledexDlgHandler.BitOrWord(deviceAddress) == Common.Defines.CONST.BIT)
                    {
                        IsBit = true;
                    }
                    else
                    {
                        IsBit = false;
                    }
                }
                else
                {
                    if (isDeviceType)
                    {
                        // For an DRAVEVIO address with a type, a word device is read as bit access only
                        // when the address contains '/'.
                        if ((deviceProperty.WordBit == "Word") && cdcStoreDevice.Contains("/"))
                            IsBit = true;
                    }
                    else if (deviceProperty.WordBit == "Word")
                    {
                        // For other protocols, a word device addressed with '.' or '-' is a bit of
                        // that word, for example "WX[000.00]".
                        if (cdcStoreDevice.Contains(".") || cdcStoreDevice.Contains("-"))
                            IsBit = true;
                    }
                }
            }
            catch (Exception ex)
            {
                IsBit = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return IsBit;
        }

        #endregion

        #region GetStorageMethodOfNumericData

        /// <summary>
        /// Get the StorageMethodOfNumericData data from the Setting Global value or Setting Communication value.
        /// </summary>
        /// <param name="projectSettingCDC"></param>
        /// <param name="cdcDevice"></param>
        /// <returns></returns>
        public static eStorageMethodOfNumericData GetStorageMethodOfNumericData(ProjectSettingCDC projectSettingCDC, string cdcDevice)
        {
            // For internal word, additionally refer to spec of MWX.
            eStorageMethodOfNumericData storageValue = (eStorageMethodOfNumericData)(-1);
            int stationNo = 0;

            // Additional consideration for MWX Internal Element
            // In this case get the value from global setting and no need to check for communication settings
            if (Regex.IsMatch(cdcDevice, "^#W[I|Q|M]{1}", RegexOptions.IgnoreCase))
            {
                storageValue = eStorageMethodOfNumericData.WORD_LOWER_8BIT_UPPER_8BIT;
            }
            else
            {
                storageValue = projectSettingCDC.StorageMethodOfNumericData;
            }

            // A station number in the address overrides the global or fixed value with the storage
            // order of that station's communication driver, so a station-qualified #W address also
            // takes the driver value. The driver list is indexed from 0 and the communication
            // setting from 1, hence the -1.
            if (int.TryParse(GetStationNumberFromDeviceAddress(cdcDevice, true), out stationNo))
            {
                int driverNo = (int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[stationNo].ExternalDeviceCommunication - 1;
                storageValue = projectSettingCDC.LstCommunicationDriver[driverNo].StorageMethodOfNumericData;
            }
            return storageValue;
        }

        #endregion

        #region Load ECC

        /// <summary>
        /// Returns true only when the device address resolved for this tag name contains "LKR".
        /// </summary>
        public static bool CheckForLKRDevice(string deviceAddress)
        {
            bool isValidDevice = true;
            string deviceAddr = GetDeviceAddressForTagName(deviceAddress);
            if (!deviceAddr.Contains("LKR"))
            {
                isValidDevice = false;
            }
            return isValidDevice;
        }

        #endregion

        #region Core

        /// <summary>
        /// ShowTCEForMQTT, BACNet in the OIM and manual mode
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="deviceFilter"></param>
        /// <param name="isShowOnlyInternal"></param>
        /// <returns></returns>
        
        private static string ShowTCEDialog(string deviceAddress, string deviceFilter, bool isShowOnlyInternal, bool isHideSpecialDevcie = false)
        {
            // The filter and hide flag are shared editor state and must be set before the dialog
            // is built; the hide flag is reset afterwards so later dialogs do not inherit it.
            TCEManager.Instance.EditorFilter = deviceFilter;
            TCEManager.Instance.IsHideSpecialDevcie = isHideSpecialDevcie;
            List<ProgramFile> programFiles = NV3ProgramFiles.Default.programFilesForAll;
            
            if (isShowOnlyInternal)
            {
                programFiles = NV3ProgramFiles.Default.programFilesForInternal;
            }
            
            //to implent control function for internal device
            TCEManager.Instance.IsShowDialogDeviceReadOnly = (null != WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType) ? WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() : false;
            // The dialog is shown when it is constructed, so the read-only flag has to be set just
            // before this line and cleared right after it.
            TCEEditorDlgHandler objectDlg = new TCEEditorDlgHandler(programFiles, deviceAddress);
            TCEManager.Instance.IsShowDialogDeviceReadOnly = false;

            TCEManager.Instance.IsHideSpecialDevcie = false;
            // Returns the dialog's selected tag name.
            return objectDlg.DeviceTagname;
        }

        /// <summary>
        /// Show and update TextBox.
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="deviceFilter"></param>
        /// <param name="isShowOnlyInternal"></param>
        /// <param name="isCDCStoreDevice">
        /// This flag is true when deviceAddress is CDC store format and
        /// false when deviceAddress is NV3 input format.
        /// </param>
        private static void ShowTCEDialogForTextBox(TextBox textBox, string deviceFilter, bool isShowOnlyInternal,
                                                    bool isCDCStoreDevice = false, bool isHideSpecialDevice = false)
        {
            // The text box is changed only when a non-empty address comes back, so an empty result
            // keeps the existing text.
            string deviceAddress = ShowTCEDialogForDeviceAdddress(textBox.Text, deviceFilter, isShowOnlyInternal, isCDCStoreDevice, isHideSpecialDevice);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                textBox.Text = deviceAddress;
            }
        }

        /// <summary>
        /// Show A dialog with deviceAddress validation.
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="deviceFilter"></param>
        /// <param name="isShowOnlyInternal"></param>
        /// <param name="isCDCStoreDevice">
        /// This flag is true when deviceAddress is CDC store format and
        /// false when deviceAddress is NV3 input format.
        /// </param>
        /// <returns></returns>
        private static string ShowTCEDialogForDeviceAdddress(string deviceAddress, string deviceFilter, bool isShowOnlyInternal,
                                                             bool isCDCStoreDevice = false, bool isHideSpecialDevice = false)
        {
            string tempStr = deviceAddress;
            string filter = deviceFilter;
            bool IsOnlyInternal = isShowOnlyInternal;
            // An address that fails validation is not used as the dialog's default. On success the
            // validated form from the out argument is shown instead of the text as typed.
            if (!ValidateDeviceAddressInTCE(tempStr, filter, out deviceAddress, isCDCStoreDevice, IsOnlyInternal))
            {
                deviceAddress = String.Empty; // reset the dilog default the contatins.
            }
            deviceAddress = ShowTCEDialog(deviceAddress, deviceFilter, isShowOnlyInternal, isHideSpecialDevice);
            return deviceAddress;
        }
        #endregion

        #region ShowTCEDialog

        /// <summary>
        /// Show dialog for Internal Device and Control Device format
        /// </summary>
        /// <param name="device">Current device</param>
        /// <param name="filter">Filter string</param>
        /// <param name="isCDCFormat">If device format is CDC</param>
        /// <returns>Selecetd Internal Device and Control Device Value</returns>
        private static string ShowTCEDialogForInternalAndControlDevice(string device, string filter, bool isCDCFormat = false)
        {
            Document doc = null;
            string converttedDevice = string.Empty;
            // An invalid device opens the dialog empty; a valid one opens with its converted form.
            if (!ValidateDeviceForInternalAndControlDevice(device, filter, isCDCFormat, out doc, out converttedDevice))
            {
                device = string.Empty;
            }
            else
            {
                device = converttedDevice;
            }
            TCEManager.Instance.EditorFilter = filter;
            TCEManager.Instance.IsHideSpecialDevcie = false;
            // A copy is made so that adding the control-device file does not change the shared
            // internal list.
            List<ProgramFile> programFiles = new List<ProgramFile>(NV3ProgramFiles.Default.programFilesForInternal);
            ProgramFile controlDeviceProgramFile = NV3ProgramFiles.Default.programFilesForAll.
                                                   FirstOrDefault<ProgramFile>(p => p.Name == TCEProgramFilesInfoForWNV.Instance.ControlDeviceText);
            if (null != controlDeviceProgramFile)
            {
                programFiles.Add(TCEHelper.CreatProgramFile(controlDeviceProgramFile.Name,
                                                            controlDeviceProgramFile.TagFileName,
                                                            controlDeviceProgramFile.HostPLCName,
                                                            controlDeviceProgramFile.Section,
                                                            controlDeviceProgramFile.XRefFileName,
                                                            controlDeviceProgramFile.Type,
                                                            controlDeviceProgramFile.SIFNodeID));
            }
            //to implement control function
            TCEManager.Instance.IsShowDialogDeviceReadOnly = (null != WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType) ? WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() : false;
            TCEEditorDlgHandler objDlg = new TCEEditorDlgHandler(programFiles, device);
            TCEManager.Instance.IsShowDialogDeviceReadOnly = false;
            return objDlg.DeviceTagname;
        }


        /// <summary>
        /// Show dialog for CDC intenal device only
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="deviceFilter"></param>
        public static void ShowTCEDialogForInternal(TextBox textBox, string deviceFilter)
        {
            ShowTCEDialogForTextBox(textBox, deviceFilter, true);
        }

        /// <summary>
        /// Show dialog for CDC intenal device only
        /// </summary>
        /// <param name="deviceText"></param>
        /// <param name="deviceFilter"></param>
        /// <returns></returns>
        public static string ShowTCEDialogForInternal(string deviceAddress, string deviceFilter)
        {
            return ShowTCEDialogForDeviceAdddress(deviceAddress, deviceFilter, true);
        }

        /// <summary>
        /// For Manual tagging the default device is ALL.
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="deviceFilter"></param>
        public static void ShowTCEDialogForAll(TextBox textBox, string deviceFilter)
        {
            ShowTCEDialogForTextBox(textBox, deviceFilter, false);
        }

        /// <summary>
        /// To show dialog for BACnet device
        /// Refer this dialog for Broadcast mode.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="?"></param>
        public static void ShowTCEDialogForBACNet(ref string device, NVDeviceTypeOfUniversalComProtocol type)
        {
            string filter = GetDeviceFilter(type);
            // Write-only types may choose any device through the internal-only all-device path.
            // Read and read-write types are limited to internal and control devices. Other types
            // leave the device unchanged.
            if (type == NVDeviceTypeOfUniversalComProtocol.BIT_W || type == NVDeviceTypeOfUniversalComProtocol.WORD_W)
            {
                device = ShowTCEForUniversalComProtocol(device, filter, UniversalComProtocolTCEDialog.AllDevice);
            }
            else if (type == NVDeviceTypeOfUniversalComProtocol.WORD_R || type == NVDeviceTypeOfUniversalComProtocol.BIT_R_W
                || type == NVDeviceTypeOfUniversalComProtocol.BIT_R || type == NVDeviceTypeOfUniversalComProtocol.WORD_R_W)
            {
                device = ShowTCEForUniversalComProtocol(device, filter, UniversalComProtocolTCEDialog.InternalDevice);
            }
        }

        /// <summary>
        /// Show dialog for MQTTTextBox
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="deviceFilter"></param>
        public static void ShowTCEDialogForMQTTTextBox(TextBox textBox, string deviceFilter)
        {
            string deviceAddress = ShowTCEForUniversalComProtocol(textBox.Text, deviceFilter, UniversalComProtocolTCEDialog.InternalDevice);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                textBox.Text = deviceAddress;
            }
        }

        /// <summary>
        /// Show dialog for MQTT Cell
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="deviceFilter"></param>
        public static void ShowTCEDialogForMQTTCell(DataGridViewCell cell, string deviceFilter)
        {
            if (null != cell && null != cell.Value)
            {
                string deviceAddress = ShowTCEForUniversalComProtocol(cell.Value.ToString(), deviceFilter, UniversalComProtocolTCEDialog.InternalDevice);
                if (!string.IsNullOrEmpty(deviceAddress))
                {
                    cell.Value = deviceAddress;
                }
            }
        }

        /// <summary>
        /// Show TCE dialog
        /// </summary>
        /// <param name="device"></param>
        /// <param name="filter"></param>
        /// <param name="openDialogType"> Show Dialog type</param>
        /// <param name="isCDCFormat">
        /// Is if CDC Foramt then return true
        /// </param>
        public static string ShowTCEForUniversalComProtocol(string device, string filter, UniversalComProtocolTCEDialog openDialogType, bool isCDCFormat = false)
        {
            string returnStr = string.Empty;
            if (openDialogType == UniversalComProtocolTCEDialog.AllDevice)
            {
                // The AllDevice option still passes isShowOnlyInternal as true, so only internal
                // program files are offered.
                returnStr = ShowTCEDialogForDeviceAdddress(device, filter, true, isCDCFormat);
            }
            else if (openDialogType == UniversalComProtocolTCEDialog.InternalDevice)
            {
                returnStr = ShowTCEDialogForInternalAndControlDevice(device, filter, isCDCFormat);
            }
            return returnStr;
        }

        /// <summary>
        /// To get the device filter
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetDeviceFilter(NVDeviceTypeOfUniversalComProtocol type)
        {
            string filter = "ALL";
            switch (type)
            {
                case NVDeviceTypeOfUniversalComProtocol.BIT_W:
                case NVDeviceTypeOfUniversalComProtocol.BIT_R_W:
                case NVDeviceTypeOfUniversalComProtocol.BIT_R:
                    filter = "BIT_RW";
                    break;
                case NVDeviceTypeOfUniversalComProtocol.WORD_R:
                    filter = "BIT_R_RW";
                    break;
                case NVDeviceTypeOfUniversalComProtocol.WORD_W:
                case NVDeviceTypeOfUniversalComProtocol.WORD_R_W:
                    filter = "WORD_RW";
                    break;
                default: break;
            }
            return filter;
        }
        #endregion

        /// <summary>
        /// This function used to show dialog for HideSpecialDevice
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="deviceFilter"></param>
        /// <param name="isShowOnlyInternal"></param>
        public static void ShowTCEDialogForHideSpecialDevice(TextBox textBox, string deviceFilter, bool isHideSpecialDevice = false)
        {
            ShowTCEDialogForTextBox(textBox, deviceFilter, false, false, isHideSpecialDevice);
        }

        /// <summary>
        /// This function used to show dialog for HideSpecialDevice
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="deviceFilter"></param>
        /// <param name="isShowOnlyInternal"></param>
        public static string ShowTCEDialogForAll(string deviceAddress, string deviceFilter, bool isCDCStoreDevice = false, bool isHideSpecialDevice = false)
        {
            return ShowTCEDialogForDeviceAdddress(deviceAddress, deviceFilter, false, isCDCStoreDevice, isHideSpecialDevice);
        }

        /// <summary>
        /// This funcion shows LKR dialog.
        /// </summary>
        /// <param name="textBox"></param>
        public static void ShowTCEDialogForLKR(TextBox textBox)
        {
            string deviceAddress = ShowTCEDialogForLKR(textBox.Text);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                textBox.Text = deviceAddress;
            }
        }

        /// <summary>
        /// This funcion shows LKR dialog.
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns></returns>
        public static string ShowTCEDialogForLKR(string deviceAddress)
        {
            // A current value that is not an LKR device is not used as the dialog's default.
            if (!CheckForLKRDevice(deviceAddress))
            {
                deviceAddress = String.Empty; // reset the dilog default the contatins.
            }
            deviceAddress = ShowTCEDialog(deviceAddress, "LKR", true);
            return deviceAddress;
        }

        /// <summary>
        /// Show the dialog of script address.
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static string ShowTCEDialogForScript(string deviceAddress, string filter)
        {
            deviceAddress = ShowTCEDialogForAll(deviceAddress, filter);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                // Script text wraps device addresses in brackets; an empty selection stays empty,
                // with no brackets added.
                deviceAddress = "[" + deviceAddress + "]";
            }
            return deviceAddress;
        }

        /// <summary>
        /// Change Device for IF and DS by data type
        /// </summary>
        /// <param name="deviceStr"></param>
        /// <param name="dataType"></param>
        public static void ChangeDevice(ref string deviceStr, eDataType dataType, int words)
        {
            if (!IsVelledexString(deviceStr) && !IsDRAVEVIOString(deviceStr))
            {
                Document refDoc;
                GetProgramFileNameForDeviceAddress(deviceStr, out refDoc);
                // AB native and Micro800 tags are named, so they are advanced only while an old
                // project is being converted, by 32 or 16 bits, and strings never move. Outside
                // conversion they are returned unchanged.
                if (null != refDoc && (refDoc.PrgFile.IsABNativeTag() || refDoc.PrgFile.IsABMicro800ControllerTag()))
                {
                    if (refDoc.PrgFile.IsABNativeTag() && WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject)
                    {
                        if (dataType.Equals(eDataType.INT32) || dataType.Equals(eDataType.UINT32) || dataType.Equals(eDataType.E_DT_FLOAT32)
                            || dataType.Equals(eDataType.DOUBLE))
                        {
                            deviceStr = TCE.TCEManager.Instance.IncrementDeviceAddressForConvert(deviceStr, 32);
                        }
                        else if (!dataType.Equals(eDataType.E_DT_STRING))
                        {
                            deviceStr = TCE.TCEManager.Instance.IncrementDeviceAddressForConvert(deviceStr, 16);
                        }
                    }
                    return;
                }
                else if (dataType == eDataType.E_DT_STRING)
                {
                    for (int loop = 0; loop < words; loop++)
                    {
                        deviceStr = TCE.TCEManager.Instance.IncrementDeviceAddress(deviceStr);
                    }
                }
                else
                {
                    deviceStr = TCE.TCEManager.Instance.IncrementDeviceAddress(deviceStr);
                    // 32-bit and wider types take one extra step, so DOUBLE moves two words here,
                    // the same as INT32.
                    if (dataType == eDataType.UINT32 || dataType == eDataType.INT32
                        || dataType == eDataType.E_DT_FLOAT32 || dataType == eDataType.DOUBLE)
                    {
                        deviceStr = TCE.TCEManager.Instance.IncrementDeviceAddress(deviceStr);
                    }
                }
            }
        }


        /// <summary>
        /// This function is used to get the list of device tag names
        /// in incremental mode
        /// </summary>
        /// <returns></returns>
        public static List<string> GetInternalUsedDeviceTagName()
        {
            List<string> deviceTagList = new List<string>();

            foreach (KeyValuePair<String, Document> docSet in TCE.TCEManager.Instance.DocMgr.Documents)
            {
                if (docSet.Value.PrgFile.Name == TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText)
                {
                    foreach (KeyValuePair<string, IDevice> devSet in docSet.Value.Devices)
                    {
                        string tagName = devSet.Value.Tag;

                        if (string.IsNullOrEmpty(tagName) == false && (deviceTagList.Contains(tagName) == false))
                        {
                            deviceTagList.Add(tagName);
                        }
                    }
                }
            }

            return deviceTagList;
        }

        /// <summary>
        /// Backup Data
        /// </summary>
        public static Dictionary<int, ABTagInformation> BackUpABTagInformation()
        {
            Dictionary<int, ABTagInformation> abTagInfoDict = new Dictionary<int, ABTagInformation>();

            // Index 0 is skipped. The documents are matched to program files by position, so the
            // document order must follow the program file list.
            for (int i = 1; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
            {
                Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(i);
                if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag())
                {
                    if (null != doc.ABTagInformation)
                    {
                        // The index is the key, so restoring only works while documents stay in
                        // the same order.
                        abTagInfoDict.Add(i, doc.ABTagInformation);
                    }
                }
            }

            return abTagInfoDict;
        }
        /// <summary>
        /// Backup Data For DRAVEVIO protocol.
        /// </summary>
        public static Dictionary<int, DRAVEVIOInformation> BackUpDRAVEVIOInformation()
        {
            // Follows the same index rule as BackUpABTagInformation, but for DRAVEVIO documents.
            Dictionary<int, DRAVEVIOInformation> dravevioInfoDict = new Dictionary<int, DRAVEVIOInformation>();

            for (int i = 1; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
            {
                Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(i);
                if (doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    if (null != doc.DRAVEVIOInfo)
                    {
                        dravevioInfoDict.Add(i, doc.DRAVEVIOInfo);
                    }
                }
            }

            return dravevioInfoDict;
        }


        /// <summary>
        /// Restore Data
        /// </summary>
        public static void RestoreABTagInformation(Dictionary<int, ABTagInformation> abTagInfoDict)
        {
            for (int i = 1; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
            {
                Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(i);
                if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag())
                {
                    if (abTagInfoDict.ContainsKey(i))
                    {
                        doc.ABTagInformation = abTagInfoDict[i];
                    }
                }
            }
        }

        /// <summary>
        /// Restore data for DRAVEVIO protocol
        /// </summary>
        /// <param name="dravevioInfoDict"></param>
        public static void RestoreDRAVEVIOInformation(Dictionary<int, DRAVEVIOInformation> dravevioInfoDict)
        {
            for (int i = 1; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
            {
                Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(i);
                if (doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    if (dravevioInfoDict.ContainsKey(i))
                    {
                        doc.DRAVEVIOInfo = dravevioInfoDict[i];
                    }
                }
            }
        }

        #region Private Methods

        /// <summary>
        /// Check if the address is a control device or not.
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="refDoc"></param>
        /// <returns></returns>
        public static bool IsControlDevice(string deviceAddress, ref Document refDoc)
        {
            bool isControlDevice = false;
            string deviceName = string.Empty;
            int iPos = deviceAddress.IndexOf(":");

            // CurrentOIType is used here with no null check, unlike the dialog helpers.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                int count = 0;

                foreach (Document doc in TCEManager.Instance.DocMgr.Documents.Values)
                {
                    //Find control device prg read the Tag
                    if (count == 1)
                    {
                        deviceName = FormatDeviceAddress(deviceAddress, doc);

                        iPos = deviceName.IndexOf(":");
                        if (iPos != -1)
                        {
                            deviceName = deviceName.Substring(iPos + 1, deviceName.Length - iPos - 1);
                        }

                        IDeviceProperty devProp = doc.GetDeviceProperty(deviceName, DeviceAddressFormatType.INPUT_FORMAT);
                        if (null == devProp)
                        {
                            break;
                        }

                        refDoc = doc;
                        isControlDevice = true;
                        break;
                    }
                    count++;
                }
            }
            return isControlDevice;
        }

        #endregion
    }
}
