/*
 * Connects the operator-interface editor to a separate WindLDR process through a client proxy
 * obtained from WindLDRLauncher, and converts WindLDR-side device data into symbol-table entries.
 * Tag lists are resolved to device properties, formatted into padded device addresses and added to
 * NV3SymbolTable. Other methods ask WindLDR to download, save, show, close or exit, and handle the
 * .cod and .cmt files it writes into the temporary or recovery folder, including a header flag
 * that marks an AES-encrypted .cod payload. Most proxy calls first pass IsWindLDRInterfaceReady
 * and set CommunicationErrorType, so that ExitProjectWhenWLRCommunicationError and
 * GetErrorMessageByAction can later show the message for the action that failed. The members share
 * state: CommunicationErrorType, WindLDRProcessID, IsWindLDRStartingComplete, the proxy on
 * WindLDRLauncher and the error flags on mainForm.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.HelperClasses;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using System.Text.RegularExpressions;
using TCE;
using TCE.ICore.Interfaces;

namespace WindOINV3
{
    using AccessToMLString = XMLResourceManager;

    public partial class WNVManager
    {
        /// <summary>
        /// Update the wind OIN with TagInfo
        /// </summary>
        private void UpdateNVDeviceByTagInfo(List<TagInfo> tagInfoList)
        {
            // The mode is read once and decides both where device properties come from and how
            // each tag address is resolved in the loop below.
            bool isControlFunctionEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
            // In control-function mode the properties come from the control device document, minus
            // the W and P devices; otherwise they come from the "MICRO/I" document, keeping only
            // keys that contain #I, #Q, #D or #M.
            List<KeyValuePair<string, IDeviceProperty>> devicePropertyList = (isControlFunctionEnabled ? GetWindLDRConsistentDevicePropertyData() : TCEManager.Instance.DocMgr.Documents["MICRO/I"]
                .DeviceProperties.Where(property => property.Key.Contains("#I") || property.Key.Contains("#Q") || property.Key.Contains("#D") ||
                property.Key.Contains("#M")).ToList());
            KeyValuePair<string, IDeviceProperty> ret = new KeyValuePair<string, IDeviceProperty>();

            foreach (TagInfo tagInfo in tagInfoList)
            {
                string symbol = string.Empty;
                if (isControlFunctionEnabled)
                {
                    // Sets symbol through the ref argument and picks the property whose number
                    // range covers the address, or a default pair with a null Value if none does.
                    ret = GetDevicePropertyByAddress(devicePropertyList, tagInfo.Address, ref symbol);
                }
                else
                {
                    symbol = GetSymbolString(tagInfo.Address);
                    // Only addresses that begin with one of the listed letters followed by a
                    // space, digit or non-word character are looked up, so "D100" is matched but a
                    // two-letter prefix such as "DR100" is not.
                    if (Regex.IsMatch("#" + tagInfo.Address, "^#[I|Q|D|M]{1}?[\\s\\d\\W]", RegexOptions.IgnoreCase))
                    {
                        ret = devicePropertyList.FirstOrDefault(property => property.Key.Contains(symbol));
                    }
                }
                // Falls back to four digits when no property was found or its Digit is zero; for
                // example "D12" with the fallback is formatted as "D 0012".
                uint digit = ret.Value == null || ret.Value.Digit <= 0 ? (uint)4 : ret.Value.Digit;
                string device = CreateNVDeviceFormat(tagInfo.Address, digit, symbol);
                // Adds or updates the symbol named after the tag, using the formatted device and
                // the tag comment.
                NV3HelperFunctions.CheckAndAddNewSymbol(tagInfo.Name, device, tagInfo.Comment, string.Empty, string.Empty,
                                            NV3SymbolTable, false, true);
            }
        }

        /// <summary>
        /// Get the device property data of the control device, except W and P devices
        /// </summary>
        private List<KeyValuePair<string, IDeviceProperty>> GetWindLDRConsistentDevicePropertyData()
        {
            // Keys starting with "W" or "P" are dropped; every other property of the control
            // device document is returned in document order.
            return TCEManager.Instance.DocMgr.Documents[TCEProgramFilesInfoForWNV.Instance.ControlDeviceText].DeviceProperties.Where(property => (!(property.Key.StartsWith("W") ||
                property.Key.StartsWith("P")))).ToList();
        }

        private KeyValuePair<string, IDeviceProperty> GetDevicePropertyByAddress(List<KeyValuePair<string, IDeviceProperty>> devicePropertyData
            , string device
            , ref string symbol)
        {
            KeyValuePair<string, IDeviceProperty> ret = new KeyValuePair<string, IDeviceProperty>();
            // The symbol is the part of the address before its first number, for example "D8190"
            // gives "D", and it is handed back to the caller through the ref parameter.
            symbol = GetSymbolString(device);
            string inputDevice = symbol;
            // StartsWith also matches longer prefixes, so "D" can match several keys; when more
            // than one matches, the device number decides between them.
            var devices = devicePropertyData.Where(property => property.Key.StartsWith(inputDevice)).ToList();
            if (devices.Count > 1)
            {
                string mainDevice = string.Empty;
                string subDevice = string.Empty;
                // Only the part before any "." is used to read the device number.
                GetFormatMainAndSubDevice(device, ref mainDevice, ref subDevice);
                uint deviceNum;
                // If the text after the symbol is not an unsigned number, no range check runs and
                // the method returns the default pair.
                if(uint.TryParse((mainDevice).Substring(symbol.Length), out deviceNum))
                {
                    foreach (var devicePropertyItem in devices)
                    {
                        // The four Min and Max values are treated as one span from the smallest
                        // Min to the largest Max, so gaps between sub-ranges are not checked.
                        uint[] minValues = { devicePropertyItem.Value.Min1, devicePropertyItem.Value.Min2, devicePropertyItem.Value.Min3, devicePropertyItem.Value.Min4 };
                        uint[] maxValues = { devicePropertyItem.Value.Max1, devicePropertyItem.Value.Max2, devicePropertyItem.Value.Max3, devicePropertyItem.Value.Max4 };
                        // The first candidate whose span covers the number wins; for "D8190", a
                        // candidate with spans ending at 7999 is skipped and the next one is
                        // tried.
                        if (deviceNum >= minValues.Min() && deviceNum <= maxValues.Max())
                        {
                            ret = devicePropertyItem;
                            break;
                        }
                    }
                }
            }
            else if (devices.Count == 1)
            {
                // A single prefix match is returned without checking its range.
                ret = devices[0];
            }
            // With no match, Value is null, which UpdateNVDeviceByTagInfo treats as a four-digit
            // device.
            return ret;
        }

        /// <summary>
        /// Create NV device and return
        /// </summary>
        /// <param name="deviceAddress">User input device address</param>
        /// <param name="digit">WindLDR digit</param>
        /// <returns></returns>
        private string CreateNVDeviceFormat(string deviceAddress, uint digit, string symbol)
        {
            string device = string.Empty;
            string formatMainDevice = string.Empty;
            string formatSubDevice = string.Empty;
            GetFormatMainAndSubDevice(deviceAddress, ref formatMainDevice, ref formatSubDevice);
            // A "#" in the symbol is not counted when skipping the letter prefix of the main
            // device, so only the letters are cut off before the number.
            int symbolLength = symbol.Contains("#")
                                   ? symbol.Length - 1
                                   : symbol.Length;
            string deviceNum = formatMainDevice.Substring(symbolLength);
            // With digit 4, "123456" keeps its last four characters, "3456", while "12" is padded
            // to "0012".
            if (deviceNum.Length > digit)
            {
                deviceNum = deviceNum.Remove(0, deviceNum.Length - (int)digit);
            }
            else
            {
                deviceNum = deviceNum.PadLeft((int)digit, '0');
            }

            // The symbol and number are joined by one space, for example "D" and "0012" become "D
            // 0012".
            device = symbol + " " + deviceNum;
            // Outside control-function mode the result needs a leading "#", added only if the
            // symbol does not carry one already, giving "#D 0012".
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() &&
                !symbol.Contains("#"))
            {
                device = "#" + device;
            }
            // A sub-device such as the "3" in "D10.3" is appended as ".03", so the non-control
            // result for that address is "#D 0010.03".
            if (!string.IsNullOrEmpty(formatSubDevice))
            {
                device += FormatSubDevice(formatSubDevice);
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
            {
                // In control-function mode the formatted text is passed through the CDC
                // conversion, and the converted address is what ends up in the symbol table.
                device = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(device, "ALL", false, false);
            }
            return device;
        }

        private void GetFormatMainAndSubDevice(string deviceAddress, ref string formatMainDevice, ref string formatSubDevice)
        {
            // RemoveEmptyEntries drops empty pieces, so "D10..3" still gives main "D10" and sub
            // "3"; an empty or all-dot address leaves no pieces and device[0] throws
            // IndexOutOfRangeException.
            string[] device = deviceAddress.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            formatMainDevice = device[0];
            // Only the first piece after the main device is kept; "D10.3.5" gives sub-device "3".
            formatSubDevice = (device.Length > 1) ? device[1] : string.Empty;
        }

        /// <summary>
        /// Format sub device
        /// </summary>
        private string FormatSubDevice(string subDevice)
        {
            // Pads to at least two digits: "5" becomes ".05", while "12" and "123" are kept as
            // they are.
            return "." + subDevice.PadLeft(2, '0');
        }

        /// <summary>
        /// Get alphabet string like "D" or "M"
        /// </summary>
        private string GetSymbolString(string deviceAddress)
        {
            // D8190 => D
            // I013 => I
            string symbol = string.Empty;

            // Spaces are removed first, so "I 013" also yields "I".
            string device = deviceAddress.Replace(" ", string.Empty);
            int index = CDC.Helper.FindFirstNumberInString(device);
            // When the helper reports a negative index, the symbol stays empty.
            if (index >= 0)
            {
                symbol = device.Substring(0, index);
            }
            return symbol;
        }

        /// <summary>
        /// Download WindLDR project by named pipe
        /// </summary>
        public void DownloadWindLDRProject(bool isAutoSave = false, string recoveryPath = "\"\"")
        {
            // Keeps the readiness result; if the proxy call below throws, ret keeps that value and
            // the file checks still run.
            int ret = 0;
            // The size is cleared up front, so any failure path leaves it at 0.
            Default.projectSettingCDC.WindLDRCodFileSize = 0;
            string codPath = string.Empty;

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
            {
                if (IsWindLDRExists())
                {
                    //while in control function mode, monitor need to check wind ldr starting complete or not.
                    ret = IsWindLDRInterfaceReady();

                    if (0 == ret)
                    {
                        IWindLDRServerToNV windLDRToWNWProxy = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
                        // Autosave downloads into the recovery folder, a manual download into the
                        // temporary folder; the proxy needs a full path.
                        codPath = isAutoSave ? recoveryPath : TemporaryFolderPath;// must use full path

                        try
                        {
                            // A negative return is treated as failure by the file handling and
                            // autosave logging below.
                            ret = windLDRToWNWProxy.DownloadWindLDRProject(codPath);
                        }
                        catch (Exception ex)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), ex);
                        }
                    }
                }
                else
                {
                    // This code also passes the FT2 check below, so it ends up in the autosave log
                    // or in WindLDRDownloadErrorCode.
                    ret = (int)(WindLDRConstants.WindLDRReturn.WLR_WNV_CONTROL_FUNCTION_WINDLDR_NOT_EXIST);
                }
                // The two FT2 module codes skip all file handling, but the code still reaches the
                // autosave and error-code step at the end.
                if (ret != (int)WindLDRConstants.WindLDRReturn.WLR_WNV_FT2SERIES_CONTROL_FUNCTION_MODULE_NOT_READY && ret != (int)WindLDRConstants.WindLDRReturn.WLR_WNV_FT2SERIES_CONTROL_FUNCTION_MODULE_START_FAILED)
                {
                    bool isNeedCopyFile = true;
                    string codFilePath = codPath + Path.DirectorySeparatorChar + "project.cod";
                    string cmtFilePath = string.Empty;
                    // Control-function mode needs both project.cod and project.cmt in the folder;
                    // other modes need only project.cod.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        cmtFilePath = codPath + Path.DirectorySeparatorChar + "project.cmt";
                        isNeedCopyFile = File.Exists(codFilePath) && File.Exists(cmtFilePath);
                    }
                    else
                    {
                        isNeedCopyFile = File.Exists(codFilePath);
                    }

                    if (isNeedCopyFile)
                    {
                        // On a failed download that still left files behind, the .cod is removed
                        // so a partial project is not used.
                        if (ret < 0)
                        {
                            //Delete the upload project if error happen
                            File.Delete(codFilePath);
                        }
                        else
                        {
                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                            {
                                // In control-function mode no .cod size is recorded.
                                Default.projectSettingCDC.WindLDRCodFileSize = 0;
                            }
                            else
                            {
                                FileInfo fileInfo = new FileInfo(codFilePath);
                                //Add to cod header size
                                Default.projectSettingCDC.WindLDRCodFileSize = (uint)fileInfo.Length + 8;
                            }
                        }
                    }
                    else if (ret >= 0)
                    {
                        //Show valid error message instead of wind ldr error code
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG6_50"), string.Empty, WindLDR.Globals.Enums.ErrorType.Exception));
                    }
                }

                // During autosave errors are only logged; a manual download stores the code for
                // the caller to read instead.
                if (isAutoSave)
                {
                    if (ret < 0)
                    {
                        // Startup timeout and communication error get their code plus the message
                        // for the current action; any other negative code gets the generic
                        // interface message.
                        string message = ((ret == (int)WindLDRConstants.WLRCommunicationError.StartUpTimeOut || ret == (int)WindLDRConstants.WLRCommunicationError.CommunicationError) ? ret.ToString() + " " + GetErrorMessageByAction() : AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG6_50"));
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(message, string.Empty, WindLDR.Globals.Enums.ErrorType.Exception));
                    }
                }
                else
                {
                    // The raw code is stored, including 0 on success and FT2 module codes.
                    WindLDRDownloadErrorCode = ret;
                }
            }
        }

        public void DecryptCodFileIfNecessary(string codPath)
        {
            // The header is 48 bytes, and the lowest bit of its last byte, at index 47, marks an
            // encrypted payload.
            int codFileHeaderByteLength = 48;
            byte[] codFileArray = File.ReadAllBytes(codPath);
            int xProEditionIndex = codFileHeaderByteLength - 1;

            bool isXProEdition = ((int)codFileArray[xProEditionIndex] & 1) != 0;

            if (isXProEdition)
            {
                // The whole flag byte is set to 0 before decryption, not only its lowest bit, so
                // the rewritten file no longer reads as encrypted.
                codFileArray[xProEditionIndex] = 0;

                codFileArray = WindLDR.Globals.HelperClasses.WNVEncryptionHelper.AESDecrypt(codFileArray, codFileHeaderByteLength);
                // The decrypted bytes overwrite the same file; a file without the flag is left
                // untouched.
                File.WriteAllBytes(codPath, codFileArray);
            }
        }

        private void EncryptCodFile()
        {
            int codFileHeaderByteLength = 48;
            // Works only on project.cod in the temporary folder and does nothing if that file is
            // missing.
            string codPath = TemporaryFolderPath + Path.DirectorySeparatorChar + "project.cod";
            if (File.Exists(codPath))
            {
                byte[] codFileArray = File.ReadAllBytes(codPath);
                int xProEditionIndex = codFileHeaderByteLength - 1;
                // The flag is set before the header call and the encryption, so both work on the
                // flagged header that DecryptCodFileIfNecessary later checks.
                codFileArray[xProEditionIndex] |= 1;
                byte[] resultArray = new byte[4096];
                new PLCHGxG().SetHeaderCrcCheckCode(codFileArray, resultArray);
                codFileArray = WindLDR.Globals.HelperClasses.WNVEncryptionHelper.AESEncrypt(codFileArray, codFileHeaderByteLength);
                File.WriteAllBytes(codPath, codFileArray);
            }
        }

        public bool IsSaveWindLDRProject(bool isAutoSave = false, string recoveryPath = "\"\"")
        {
            bool isError = false;
            // Set before the readiness check, which may replace it with a startup or pipe timeout
            // type; the final value decides the message shown on failure.
            CommunicationErrorType = WindLDRConstants.CommunicationErrorType.IsWindLDRNeedSave;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
            {
                if (IsWindLDRExists())
                {
                    int ret = IsWindLDRInterfaceReady();
                    if (ret == 0)
                    {
                        IWindLDRServerToNV windLDRToWNWProxy = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
                        // Manual saves write project.pjw to the temporary folder, autosaves to the
                        // recovery folder.
                        string savePath = (!isAutoSave) ? (TemporaryFolderPath + Path.DirectorySeparatorChar + "project.pjw") : (recoveryPath + Path.DirectorySeparatorChar + "project.pjw");
                        try
                        {
                            ret = windLDRToWNWProxy.SaveWindLDRProjectAs(savePath);
                            // A negative result, a thrown exception, an interface that is not
                            // ready and a missing WindLDR all end with isError set.
                            if (ret < 0)
                            {
                                isError = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), ex);
                            isError = true;
                        }
                    }
                    else
                    {
                        isError = true;
                    }
                    
                }
                else
                {
                    isError = true;
                }

                if (isError)
                {
                    // Autosave failures are only logged; a manual save shows the error dialog
                    // through ExitProjectWhenWLRCommunicationError(false), which leaves the
                    // project open.
                    if (isAutoSave)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(AccessToMLString.Default.GetMLString("WNV_AUTO_SAVE_ERROR_50"), string.Empty, WindLDR.Globals.Enums.ErrorType.Exception));
                    }
                    else
                    {
                        ExitProjectWhenWLRCommunicationError(false);
                    }
                }
            }
            // Returns true when this OI type does not need WindLDR at all.
            return !isError;
        }

        /// <summary>
        /// Change the wind ldr project oi type
        /// </summary>
        public int ChangeWindLDROIType()
        {
            // The error type is set only after readiness succeeds, so a readiness failure keeps
            // the timeout type it set itself; the method returns either the readiness code or the
            // proxy's result.
            int ret = IsWindLDRInterfaceReady();
            if (0 == ret)
            {
                CommunicationErrorType = WindLDRConstants.CommunicationErrorType.ChangeOIType;
                IWindLDRServerToNV windLDRToWNWProxy = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
                // The current OI type is sent as an integer, with no numeric storage method.
                ret = windLDRToWNWProxy.ChangeWindLDROIType(Convert.ToInt32(ConfigurationDataBase.Default.GetCurrentOIType()), (int)eStorageMethodOfNumericDataForWindLDR.NONE);
            }
            return ret;
        }

        /// <summary>
        /// Change the wind ldr project oi type from FT1A to FT1J
        /// </summary>
        /// <returns></returns>
        private int ChangeWindLDROITypeFromFT1AToFT1J()
        {
            int ret = IsWindLDRInterfaceReady();
            if (0 == ret)
            {
                CommunicationErrorType = WindLDRConstants.CommunicationErrorType.ChangeOIType;
                IWindLDRServerToNV windLDRToWNWProxy = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
                eStorageMethodOfNumericDataForWindLDR optionStorageMethodOfNumericData = eStorageMethodOfNumericDataForWindLDR.NONE;

                // The storage method is sent as DEVICE only when the option driver stores numeric
                // data natively; otherwise it stays NONE.
                if (projectSettingCDC.LstCommunicationDriver[eCommunicationDriverIndex.INDEX_OPTION].StorageMethodOfNumericData == eStorageMethodOfNumericData.Native)
                {
                    optionStorageMethodOfNumericData = eStorageMethodOfNumericDataForWindLDR.DEVICE;
                }

                ret = windLDRToWNWProxy.ChangeWindLDROIType(Convert.ToInt32(ConfigurationDataBase.Default.GetCurrentOIType()), (int)optionStorageMethodOfNumericData);
            }
            return ret;
        }

        /// <summary>
        /// Terminate the wind ldr
        /// </summary>
        public void TerminateWindLDRProcess(bool isForcedly = false)
        {
            try
            {
                // When the proxy is missing or not ready, nothing is sent, but the finally block
                // still resets the control-function state.
                if (WindLDRLauncher.Instance.ClientProxy != null && IsWindLDRInterfaceReady() == 0)
                {
                    // A nonzero exit result makes the code kill the process by its stored id
                    // instead.
                    if (WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().ExitWindLDRProcess(isForcedly) != 0)
                    {
                        try
                        {
                            // Exceptions from the lookup or Kill, such as for a process that has
                            // already exited, are swallowed so the cleanup below still runs.
                            Process.GetProcessById(WindLDRProcessID).Kill();
                        }
                        catch
                        {
                        
                        }
                    }
                    
                    // The handle and process id are reset to -1 and the proxy is disposed, so
                    // later calls must start or connect WindLDR again.
                    WindLDRHwnd = -1;
                    WindLDRProcessID = -1;
                    DisposeWindLDRProxy();
                }
            }
            finally
            {
                //use it to check the function whether is enabled in WNV while user send exit command
                IsWindLDRStartingComplete = false;
                // Runs on every path, setting the project tree node and button to the pending
                // state.
                UpdateControlFunctionControls(false);
            }
        }

        /// <summary>
        /// Close wind ldr window
        /// </summary>
        public int CloseWinLDRWindow()
        {
            int ret = 0;
            try
            {
                // There is no readiness check here; any exception, including a null proxy, is
                // logged and the method returns 0.
                ret = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().CloseWindLDRWindow();
            }
            catch (Exception ex)
            {
                Default.ShowWindLDRWCFRelatedLog(ex);
            }

            return ret;
        }

        /// <summary>
        /// Show wind LDR window
        /// </summary>
        public void ShowWindLDRWindow()
        {
            try
            {
                if (IsWindLDRInterfaceReady() == 0)
                {
                    CommunicationErrorType = WindLDRConstants.CommunicationErrorType.ShowFT2JProject;
                    // A negative result shows the error dialog but keeps the project open;
                    // otherwise the WindLDR main window is brought to the front.
                    if (WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().ShowWindLDRWindow() < 0)
                    {
                        ExitProjectWhenWLRCommunicationError(false);
                    }
                    else
                    {
                        WINDLDR.User32.SetForegroundWindow(Process.GetProcessById(WindLDRProcessID).MainWindowHandle.ToInt32());
                    }
                }
                else
                {
                    // An interface that is not ready is treated as fatal: the proxy is dropped and
                    // the project is closed.
                    DisposeWindLDRProxy();
                    ExitProjectWhenWLRCommunicationError(true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Check Wind LDR project data need to save
        /// </summary>
        /// <returns></returns>
        public bool IsWindLDRNeedSave(bool isShowMessage = true)
        {
            bool ret = false;
            try
            {
                // Once a communication error has been flagged, WindLDR is not queried again and
                // the method returns false.
                if (!mainForm.IsWindLDRCommunicationError)
                {
                    int IsReady = IsWindLDRInterfaceReady();

                    if (0 == IsReady)
                    {
                        CommunicationErrorType = WindLDRConstants.CommunicationErrorType.IsFT2JProjectNeedSave;
                        int isNeedSaveRet = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().IsWindLDRDataChanged();

                        if (isNeedSaveRet < 0 && isNeedSaveRet != (int)WindLDRConstants.IsWindLDRNeedSave.NeedSave)
                        {
                            // A negative result other than "changed" (which WindLDR also answers
                            // negative) closes nothing here but marks the error and shows the
                            // message, and the method returns false.
                            ExitProjectWhenWLRCommunicationError(false);
                        }
                        // Only the NeedSave answer counts as "needs saving"; every other result
                        // returns false.
                        ret = (isNeedSaveRet == (int)WindLDRConstants.IsWindLDRNeedSave.NeedSave);
                    }
                    else if (isShowMessage)
                    {
                        // With isShowMessage false, the failure is logged with its code and
                        // message instead of showing a dialog.
                        ExitProjectWhenWLRCommunicationError(false);
                    }
                    else
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(IsReady.ToString() + " " + GetErrorMessageByAction(), string.Empty, WindLDR.Globals.Enums.ErrorType.Exception));
                    }
                }
            }
            catch (Exception ex)
            {
                Default.ShowWindLDRWCFRelatedLog(ex);
            }
            return ret;
        }

        /// <summary>
        /// Change WindLDR Display
        /// </summary>
        public int UpdateWindLDREndian(int endian)
        {
            // Follows the same readiness-then-call pattern and returns the readiness code or the
            // proxy result.
            int ret = IsWindLDRInterfaceReady();
            if (0 == ret)
            {
                CommunicationErrorType = WindLDRConstants.CommunicationErrorType.ChangeWindLDREndian;
                ret = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().UpdateWindLDREndian(endian);
            }
            return ret;
        }

        /// <summary>
        /// Create wind ldr task to launch wlr
        /// </summary>
        public void StartWindLDRTask()
        {
            // The task only posts work to the UI thread and finishes once it is queued, so
            // LaunchWindLDR itself runs on the UI thread.
            WindLDRTask = Task.Factory.StartNew(() =>
                {
                    mainForm.BeginInvoke(new Action(() =>
                        {
                            //Disable the menu to make sure end user do not deal with WindLDR before starting complete
                            UpdateRibbonFunctionForWindLDR(false);
                            LaunchWindLDR();
                        }));
                });
        }

        /// <summary>
        /// Update ribbon function controls status according to wind ldr starting progress.
        /// </summary>
        /// <param name="isEnabled">is enable property</param>
        private void UpdateRibbonFunctionForWindLDR(bool isEnabled)
        {
            // Outside control-function mode the ribbon is left unchanged.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
            {
                mainForm.nvOption.btnChangeProductSeries.Enabled = isEnabled;
                mainForm.btnWNVStbrOIType.Enabled = isEnabled;
                mainForm.nvProjects.ButtonDownload.Enabled = isEnabled;
                mainForm.nvProjects.ButtonWNV3Upload.Enabled = isEnabled;
                mainForm.nvTransfer.ButtonOnlineDownload.Enabled = isEnabled;
                mainForm.nvTransfer.ButtonOnlineUpload.Enabled = isEnabled;
                mainForm.btnSave.Enabled = isEnabled;
                mainForm.btnSaveAs.Enabled = isEnabled;
                mainForm.nvSimulation.BtnSimulator.Enabled = isEnabled;
            }
        }
        
        /// <summary>
        /// Dispose the blocking form for WindLDR.
        /// </summary>
        public void DisposeWLRBlockingForm()
        {
            if (WLRBlockingForm != null && !WLRBlockingForm.IsDisposed)
            {
                // When called from another thread, the method re-enters itself on the form's
                // thread and returns, so Close and Dispose run only on that thread.
                if (WLRBlockingForm.InvokeRequired)
                {                   
                    WLRBlockingForm.Invoke(new Action(() => { 
                        DisposeWLRBlockingForm();
                    }));
                    return;
                }
                WLRBlockingForm.Close();
                WLRBlockingForm.Dispose();
                // Clearing the field makes later calls do nothing until a new form is assigned.
                WLRBlockingForm = null;
            }
        }
        
        /// <summary>
        /// Exit project when WLR communication error.
        /// </summary>
        /// <param name="isCloseProject">is Close Project</param>
        /// <param name="isBlockSaveDialog">is close project without save.</param>
        public void ExitProjectWhenWLRCommunicationError(bool isCloseProject = true, bool isBlockSaveDialog = true)
        {
            // During an OI type change no dialog is shown; the two flags tell the waiting change
            // logic that it finished with an error.
            if (IsStartingInChangeOIType)
            {
                IsWindLDRErrorInChangeOIType = true;
                IsWindLDRChangeCompleted = true;
            }
            else
            {
                // Set before the dialog; when the project is not closed it stays true, which makes
                // IsWindLDRNeedSave skip WindLDR from then on.
                mainForm.IsWindLDRCommunicationError = true;
                MessageBox.Show(GetErrorMessageByAction(), AccessToMLString.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (isCloseProject)
                {
                    if (isBlockSaveDialog)
                    {
                        // Suppresses the saving confirmation while the project closes after the
                        // error.
                        mainForm.IsShowSavingConfirmDialog = false;
                    }
                    // The close must run on the form's thread, so a call from a worker thread is
                    // marshalled with Invoke, which waits for it to finish.
                    if (mainForm.InvokeRequired)
                    {
                        mainForm.Invoke(new Action(() => { 
                        ErrorCloseAction();
                        }));
                    }
                    else
                    {
                        ErrorCloseAction();
                    }
                    // Both flags are restored only after the close, so later projects start
                    // without the error state.
                    mainForm.IsShowSavingConfirmDialog = true;
                    mainForm.IsWindLDRCommunicationError = false;
                }
            }
        }
      
        private void ErrorCloseAction()
        {
            // In control-function mode the FT2J ribbon controls are re-enabled before the project
            // closes, so they are not left disabled.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    SetFT2JRibbonControls(true);
                }
            }
            mainForm.CloseProject(CloseReason.UserClosing, true, false);
        }
        
        /// <summary>
        /// Set FT2J ribbon control status.
        /// </summary>
        /// <param name="enable">is enabled the ribbon</param>
        public void SetFT2JRibbonControls(bool enable)
        {
            mainForm.nvOption.btnChangeProductSeries.Enabled = enable;
            mainForm.btnWNVStbrOIType.Enabled = enable;
            SetFT2JDownloadUploadControls(enable);
        }

        /// <summary>
        /// Set Download and Upload button enable or disable.
        /// </summary>
        /// <param name="enable">true, enable; false, disable.</param>
        public void SetFT2JDownloadUploadControls(bool enable)
        {
            mainForm.nvProjects.ButtonWNV3Upload.Enabled = enable;
            mainForm.nvTransfer.ButtonOnlineUpload.Enabled = enable;
            mainForm.nvProjects.ButtonDownload.Enabled = enable;
            mainForm.nvTransfer.ButtonOnlineDownload.Enabled = enable;
        }
        
        /// <summary>
        /// Get error message according to the error type.
        /// </summary>
        /// <returns></returns>
        public string GetErrorMessageByAction()
        {
            string message = string.Empty;
            // Reads the type set by the last proxy call or readiness check; any type without a
            // case here yields an empty string.
            switch (CommunicationErrorType)
            {
                case WindLDRConstants.CommunicationErrorType.SaveProject:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG2_50");
                    break;
                case WindLDRConstants.CommunicationErrorType.ShowWindLDR:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG3_50");
                    break;
                case WindLDRConstants.CommunicationErrorType.CloseWindLDR:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG4_50");
                    break;
                case WindLDRConstants.CommunicationErrorType.IsWindLDRNeedSave:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG7_50");
                    break;
                case WindLDRConstants.CommunicationErrorType.ChangeOIType:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG8_50");
                    break;
                case WindLDRConstants.CommunicationErrorType.PipeTimeOut:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG9_50");
                    break;
                case WindLDRConstants.CommunicationErrorType.ShowFT2JProject:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG11");
                    break;
                case WindLDRConstants.CommunicationErrorType.IsFT2JProjectNeedSave:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG12");
                    break;
                case WindLDRConstants.CommunicationErrorType.PipeTimeOut2:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG17");
                    break;
                case WindLDRConstants.CommunicationErrorType.StartUpTimeOut:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG16");
                    break;
                case WindLDRConstants.CommunicationErrorType.ChangeWindLDREndian:
                    message = AccessToMLString.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG19_50");
                    break;
                default:
                    break;                    
            }
            return message;
        }
        
        /// <summary>
        /// Set the upload error code while uploading project and no error has happened yet.
        /// </summary>
        public void SetUploadErrorCode(int errorCode)
        {
            // Stores a code only during an upload and only while no negative code has been stored;
            // for example, after -5 is stored a later -7 is ignored, while non-negative codes keep
            // overwriting each other.
            if (WindLDRConstants.WLRAction.UploadProject == WLRAction && WindLDRUploadErrorCode >= 0)
            {
                WindLDRUploadErrorCode = errorCode;
            }
        }
        
        /// <summary>
        /// Dispose WindLDRProxy
        /// </summary>
        public void DisposeWindLDRProxy()
        {
            try
            {
                if (WindLDRLauncher.Instance.ClientProxy != null)
                {
                    // Close can throw, for example on a faulted channel; the exception is logged.
                    WindLDRLauncher.Instance.ClientProxy.Close();
                }
            }
            catch (Exception ex)
            {
                Default.ShowWindLDRWCFRelatedLog(ex);
            }
            finally
            {
                // The proxy is cleared even when Close fails, so callers must check it for null
                // before using it again.
                WindLDRLauncher.Instance.ClientProxy = null;
            }
        }
        
        /// <summary>
        /// check wind ldr is ready.
        /// </summary>
        /// <returns></returns>
        private int IsWindLDRInterfaceReady()
        {
            int ret = 0;
            // The checks apply only in control-function mode while WindLDR has not finished
            // starting; otherwise the interface counts as ready and 0 is returned.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() && !IsWindLDRStartingComplete)
            {
                // After 120000 ms (two minutes) since windLDRStartTime the wait is abandoned and a
                // startup timeout is reported.
                if ((DateTime.Now - windLDRStartTime).TotalMilliseconds > 120000)
                {
                    ret = (int)(WindLDRConstants.WLRCommunicationError.StartUpTimeOut);
                    CommunicationErrorType = WindLDRConstants.CommunicationErrorType.StartUpTimeOut;
                }
                else if (!WCFWaitHandle.Wait(5000))
                {
                    ret = (int)(WindLDRConstants.WLRCommunicationError.CommunicationError);
                    CommunicationErrorType = WindLDRConstants.CommunicationErrorType.PipeTimeOut2;
                }
            }
            return ret;
        }
        
        public void UpdateControlFunctionControls(bool isEnabled)
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
            {
                // The node is found by the localized text of its current state and renamed to the
                // other state's text.
                string newText = isEnabled ? "WNV_CONTROL_FUNCTION_SETTING" : "WNV_CONTROL_FUNCTION_SETTING_PENDING";
                string oldText = isEnabled ? "WNV_CONTROL_FUNCTION_SETTING_PENDING" : "WNV_CONTROL_FUNCTION_SETTING";

                foreach (DevComponents.AdvTree.Node node in this.mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes)
                {
                    if (node.Text == AccessToMLString.Default.GetMLString(oldText))
                    {
                        // Off the UI thread the loop stops without changing the node; only the
                        // button below is updated.
                        if (this.mainForm.InvokeRequired)
                        {
                            break;
                        }
                        else
                        {
                            node.Text = AccessToMLString.Default.GetMLString(newText);
                            //Need to check the function whether is enabled in WNV
                            node.Enabled = isEnabled;
                            node.Visible = isEnabled;
                            break;
                        }
                    }
                }
                // The control-function button follows isEnabled whether or not a matching node was
                // found.
                mainForm.nvWorkSpace.ButtonControlFunction.Enabled = isEnabled;
            }
        }
    }
}
