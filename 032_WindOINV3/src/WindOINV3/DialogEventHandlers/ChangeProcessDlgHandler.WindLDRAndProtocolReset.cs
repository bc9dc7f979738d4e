/*
 * Applies the parts of an operator-interface type change that touch the companion WindLDR ladder
 * project, recipe CSV names, picture files, MQTT settings, FTP timeouts, protocol names and the
 * FTxJ communication driver. Most methods compare a flag captured for the old type
 * (isOldNeedWindLDR, isOldFTxJ, isOldLinuxOIType, isOldSupportFreeFont) with a query on
 * CurrentOITypeHelper's current type, so the direction of the change picks the branch. Items
 * renamed to fit Linux file-name rules add a warning to CharMessageLst. The cancel handler clears
 * that list and aborts the process thread when the change has not succeeded.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DialogManager;
using WindOINV3.Data.DataObjects;
using WindLDR.Globals.Functions;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindOINV3.CDC;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindLDR.MessageHandler;
using WindLDR.CommonExceptions;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.CDC;
using WindOINV3.Common;
using WindOINV3.PictureManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.ConfigurationManager;
using System.IO;
using System.Text.RegularExpressions;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ChangeProcessDlgHandler
    {
        #region Event Handlers (2)

        /// <summary>
        /// Returns false only when ChangeWindLDROIType returns a negative value or WindLDR reports
        /// an error during a restart; every other path, including dropping or never needing
        /// WindLDR, returns true. When both types need WindLDR, the pairing of old FTxJ with
        /// current control-function support picks the path: neither means an in-place type change,
        /// exactly one means a full restart as a new project, and both means an in-place change
        /// with a progress row shown first.
        /// </summary>
        private bool ChangeWindLDRPjwForOITypeChange()
        {
            bool result = true;

            try
            {
                if (isOldNeedWindLDR && CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
                {
                    if (!isOldFTxJ && !CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        result = (WNVManager.Default.ChangeWindLDROIType() >= 0);
                    }
                    else if (!isOldFTxJ || !CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        // Reaching this branch means exactly one of the old FTxJ flag and the
                        // current control-function check is true, because the both-false case is
                        // taken above.
                        DeleteWindLDRFilesNotSupported();
                        WNVManager.Default.TerminateWindLDRProcess(false);
                        WNVManager.Default.IsNewWindLDRProject = true;
                        WNVManager.Default.InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.MODE_OPEN, WindLDRConstants.WLRAction.ACTION_OPEN, WindLDRConstants.CommunicationErrorType.COMM_MM);
                        WNVManager.Default.IsStartingInChangeOIType = true;
                        // BeginInvoke only queues the launch on the UI thread. The polling loop
                        // below would block that thread if this method ran on it, so the queued
                        // launch could never start.
                        WNVManager.Default.mainForm.BeginInvoke(new Action(() =>
                        {
                            WNVManager.Default.LaunchWindLDR();
                        }));
                        // There is no timeout: the loop polls every 500 ms and ends only when
                        // IsWindLDRChangeCompleted becomes true.
                        while (WNVManager.Default.IsWindLDRChangeCompleted == false)
                        {
                            Thread.Sleep(500);
                        }

                        result = !WNVManager.Default.IsWindLDRErrorInChangeOIType;
                    }
                    else if (isOldFTxJ && CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        AddProcess(XMLResourceManager.Default.GetMLString("WNV_CONVERT_WINDLDR_PROJECT"), XMLResourceManager.Default.GetMLString("WNV_CONVERT_IN_PROCESS"));
                        // Waits up to ONE_SECOND for the progress row to be added. The WaitOne
                        // result is ignored, so the type change goes ahead after a timeout too.
                        addProcessFlag.WaitOne(ONE_SECOND);
                        result = (WNVManager.Default.ChangeWindLDROIType() >= 0);
                    }
                }
                else if (isOldNeedWindLDR && !CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
                {
                    // The new type does not use WindLDR, so its unsupported files are removed and
                    // the process is stopped; result stays true.
                    DeleteWindLDRFilesNotSupported();
                    WNVManager.Default.TerminateWindLDRProcess(false);
                }
                else if (!isOldNeedWindLDR && CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
                {
                    if (GlobalFunctions.IsConvertingOldProjectFromNV3)
                    {
                        AddProcess(XMLResourceManager.Default.GetMLString("WNV_CONVERT_WINDLDR_PROJECT"), XMLResourceManager.Default.GetMLString("WNV_CONVERT_IN_PROCESS"));
                        addProcessFlag.WaitOne(ONE_SECOND);

                        // Device names are converted only when the new type has no control
                        // function.
                        NV3HelperFunctions.IsNeedToConvertDeviceName = !CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
                        WNVManager.Default.InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.MODE_OPEN, WindLDRConstants.WLRAction.ACTION_CONVERT_LDR_DATA_FROM_NV3, WindLDRConstants.CommunicationErrorType.COMM_MM);
                        WNVManager.Default.IsStartingInChangeOIType = true;
                        WNVManager.Default.mainForm.BeginInvoke(new Action(() =>
                        {
                            WNVManager.Default.LaunchWindLDR();
                        }));
                        while (WNVManager.Default.IsWindLDRChangeCompleted == false)
                        {
                            Thread.Sleep(500);
                        }

                        // This path converts ladder data taken from an NV3 project instead of
                        // opening a new WindLDR project.
                        result = !WNVManager.Default.IsWindLDRErrorInChangeOIType;
                    }
                    else
                    {
                        NV3HelperFunctions.IsNeedToConvertDeviceName = !CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
                        WNVManager.Default.IsNewWindLDRProject = true;
                        WNVManager.Default.InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.MODE_OPEN, WindLDRConstants.WLRAction.ACTION_OPEN, WindLDRConstants.CommunicationErrorType.COMM_MM);
                        WNVManager.Default.IsStartingInChangeOIType = true;
                        WNVManager.Default.mainForm.BeginInvoke(new Action(() =>
                        {
                            WNVManager.Default.LaunchWindLDR();
                        }));
                        while (WNVManager.Default.IsWindLDRChangeCompleted == false)
                        {
                            Thread.Sleep(500);
                        }

                        result = !WNVManager.Default.IsWindLDRErrorInChangeOIType;
                    }
                }
            }
            finally
            {
                // The shared WNVManager flags are cleared on every exit, including exceptions, so
                // the next type change does not see a stale completion or error.
                WNVManager.Default.IsWindLDRErrorInChangeOIType = false;
                WNVManager.Default.IsWindLDRChangeCompleted = false;
                WNVManager.Default.IsWindLDRStartingComplete = false;
                // Tree nodes belong to the UI thread, so from a worker thread the update runs
                // synchronously through Invoke before the method returns.
                if (WNVManager.Default.mainForm.InvokeRequired)
                {
                    WNVManager.Default.mainForm.Invoke(new Action(() =>
                    {
                        UpdateControlFunctionNode();
                    }));
                }
                else
                {
                    UpdateControlFunctionNode();
                }
            }

            return result;
        }

        /// <summary>
        /// Searches the root node's children for the first one labelled with either the normal or
        /// the pending control-function text. It sets that node to the pending text, then disables
        /// and hides it. The workspace control-function button is disabled whenever the root has
        /// any children, even if no node matched.
        /// </summary>
        private void UpdateControlFunctionNode()
        {
            if (WNVManager.Default.mainForm.wnvProjectWindow1.treeProjectWindow.Nodes != null && WNVManager.Default.mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes != null
                && WNVManager.Default.mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes.Count > 0)
            {
                foreach (Node item in WNVManager.Default.mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes)
                {
                    var pendingText = "WNV_CONTROL_FUNCTION_SETTING_PENDING";
                    var normalText = "WNV_CONTROL_FUNCTION_SETTING";
                    if (item.Text == XMLResourceManager.Default.GetMLString(normalText) || item.Text == XMLResourceManager.Default.GetMLString(pendingText))
                    {
                        item.Text = XMLResourceManager.Default.GetMLString(pendingText);
                        item.Enabled = false;
                        item.Visible = false;
                        break;
                    }
                }

                WNVManager.Default.mainForm.nvWorkSpace.ButtonControlFunction.Enabled = false;
            }
        }

        /// <summary>
        /// CancelButton event handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event parameter</param>
        private void CancelCloseButton_Click(object sender, EventArgs e)
        {
            // Only an unfinished change is aborted, and its pending warnings are dropped; the
            // dialog closes in both cases.
            if (!this.SucceedFlag)
            {
                CharMessageLst.Clear();
                this.process.Abort();
            }

            this.changeProcessDialog.Close();
        }

        /// <summary>
        /// Handles the Load event of the Dialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Dialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from SelecteProcess are logged rather than rethrown, so the dialog
                // still finishes loading.
                this.SelecteProcess();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Acts only during a zooming conversion, and only on a picture-display part whose
        /// center-point method is HIGH_SPEED_COUNTER_LIMIT_RANGE. The part must be a
        /// PartObjectComponent holding a PictureDisplayCDC. The center X and Y are rescaled with
        /// the width and height zoom helpers.
        /// </summary>
        private void ResetCenterPointOfPictureDisplay(WindOINV3.Common.IComponent cmp)
        {
            if (isZoomingConversion)
            {
                var part = (cmp as PartObjectComponent).partDataCDC;
                PictureDisplayCDC cdc = part as PictureDisplayCDC;
                if (cdc.CenterPointMethod == eMinMaxMode.HIGH_SPEED_COUNTER_LIMIT_RANGE)
                {
                    cdc.CenterPtX = CalculateZoomingWidth(cdc.CenterPtX);
                    cdc.CenterPtY = CalculateZoomingHeight(cdc.CenterPtY);
                }
            }
        }
        #endregion Event Handlers

        /// <summary>
        /// Moving to a Linux type renames any recipe CSV file name that breaks Linux rules. Moving
        /// away from Linux replaces the data-copy settings with a new DataCopyCDC. Other changes
        /// leave both alone.
        /// </summary>
        private void ChangeE2FForOITypeChange()
        {
            RecipeDataSettingCDC recipeDataSettingCDC = WNVManager.Default.recipeSettingsCDC;
            if (!isOldLinuxOIType && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                // index counts channels across CSV_AND_MEMORY blocks only, so each generated name
                // is unique. For example, channel 3 of the first such block gives index 3 and
                // "RCP0003", and channel 1 of the second such block gives index 17 and "RCP0017".
                int index = 0;
                for (int i = 0; i < recipeDataSettingCDC.NoofBlock; i++)
                {
                    RecipeBlockCDC recipeBlock = recipeDataSettingCDC.RecipeBlockArray[i];
                    if (recipeBlock.AccessTo == eAccessTo.CSV_AND_MEMORY)
                    {
                        // Each block is read as having exactly 16 channels.
                        for (int recipeIndex = 0; recipeIndex < 16; ++recipeIndex)
                        {
                            index++;
                            RecipeChannelCDC recipeChannel = recipeBlock.RecipeChannelArray[recipeIndex];
                            if (!string.IsNullOrEmpty(recipeChannel.CSVFileName) && Helper.IsInvalidLinuxFileName(recipeChannel.CSVFileName, false))
                            {
                                // The warning shows the block number 1-based.
                                IError error = new WindLDR.MessageHandler.Error(string.Format(InvalidMessOfRecipe, recipeBlock.BlockIndex + 1), Severity.Warning, ErrorCategory.OTHERS, ProjectDialog.RECIPE_SETTINGS, null);
                                CharMessageLst.Add(error);
                                // Empty names are kept. An invalid name is replaced with "RCP00"
                                // followed by index padded to two digits, so index 100 gives
                                // "RCP00100".
                                recipeChannel.CSVFileName = string.Format("RCP00{0}", string.Format("{0:D2}", index));
                            }
                        }
                    }
                }
            }
            else if (isOldLinuxOIType && !CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                WNVManager.Default.projectCDC.DataCopyCDC = new DataCopyCDC();
            }
        }

        private void ChangeMQTForOITypeChange()
        {
            // MQTT settings are cleared only when the new type lacks MQTT. A type with MQTT keeps
            // the existing table unchanged.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled())
            {
                WNVManager.Default.projectSettingCDC.EnableMQTT = false;
                WNVManager.Default.projectSettingCDC.MQTTTableLocal.Clear();
            }
        }

        /// <summary>
        /// Collects every picture name in all libraries before any renaming, so a generated name
        /// never collides with an existing name. Each reference then gets up to two conversions: a
        /// Linux-safe rename, and an NMF font conversion when outline-font support differs between
        /// the old and new types. Every reference is then re-imported from disk, whether or not it
        /// changed.
        /// </summary>
        private void ChangeB2FForOITypeChange()
        {
            var pictureBrowser = PictureManager.PictureManager.Default.PictureBrowserCDC;
            var pictureCount = pictureBrowser.PictureLibCDCList.Count;
            var loopI = 0;
            var loopJ = 0;
            var pictureNumber = 1;
            PictureReferneceCDC pictureRef = null;
            List<string> picNameLst = new List<string>();
            for (loopI = 0; loopI < pictureCount; ++loopI)
            {
                pictureBrowser.PictureLibCDCList[loopI].PictureReferneceCDCList.ForEach(u =>
                {
                    picNameLst.Add(u.PictureName);
                });
            }
            for (loopI = 0; loopI < pictureCount; ++loopI)
            {
                var refrenceCount = pictureBrowser.PictureLibCDCList[loopI].PictureReferneceCDCList.Count;
                for (loopJ = 0; loopJ < refrenceCount; ++loopJ)
                {
                    pictureRef = pictureBrowser.PictureLibCDCList[loopI].PictureReferneceCDCList[loopJ];
                    if (!isOldLinuxOIType && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        // TrueType entries and unchecked images are never renamed.
                        if (pictureRef.PictureFileType != ePictureFileType.TRUETYPE &&
                            pictureRef.ImageChecked == true &&
                            Helper.IsInvalidLinuxFileName(pictureRef.PictureName, false))
                        {
                            var binValid = false;
                            // Tries Picture1, Picture2 and so on until a name is free. pictureNumber is not
                            // reset between pictures, so each search picks up where the last one
                            // stopped.
                            while (!binValid)
                            {
                                // For example, with Picture1 and Picture2 already taken, the first
                                // rename tries 1 and 2 and stops at Picture3. The next search
                                // starts at 3, finds it taken now, and uses Picture4.
                                string picName = string.Format("Picture{0}", pictureNumber.ToString());
                                if (picNameLst.FindIndex(u => u == picName) < 0)
                                {
                                    // The file is converted while PictureName still holds the old
                                    // name.
                                    ConvertPictureFileName(pictureRef.PictureName, picName);
                                    pictureRef.PictureName = picName;
                                    picNameLst.Add(picName);
                                    binValid = true;
                                }
                                else
                                {
                                    pictureNumber++;
                                }
                            }

                            // One warning is added for each renamed picture.
                            IError error = new WindLDR.MessageHandler.Error(InvalidMessOfPicManager, Severity.Warning, ErrorCategory.OTHERS, ProjectDialog.PICTURE_MANAGER, null);
                            CharMessageLst.Add(error);
                        }
                    }

                    if (isOldSupportFreeFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        if (pictureRef.PictureFileType == ePictureFileType.TRUETYPE)
                        {
                            // The NMF file is read from the temporary folder's LIB subfolder. It
                            // is converted in place, because the source and target paths are the
                            // same.
                            var nmfPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + @"LIB\" + pictureRef.PictureName + ".NMF";
                            if (!WNVScreenEntityManager.Default.ConvertNmfFile(nmfPath, nmfPath, !isZoomingConversion, false, false))
                            {
                                // When conversion fails, the font file is deleted.
                                File.Delete(nmfPath);
                            }
                        }
                    }
                    
                    // Runs for every reference in every library, renamed or not.
                    PictureManager.PictureManager.Default.ImportFromDiskFile(pictureRef, true, true, true, FunctionType.NV4IMPORT);
                }
            }
        }

        private bool IsManufacturerSupported(string protocol)
        {
            // True when the manufacturer derived from the protocol appears in the current model's
            // manufacturer list; an empty list gives false.
            return ConfigurationDataBase.Default.OItypeData.QueryManufacturerListforModel().Any(u => u == NV3HelperFunctions.GetManufacturerFromProtocol(protocol));
        }

        /// <summary>
        /// Reads the protocol's driver table as an INI profile. It returns true when the profile
        /// cannot be set up, when the file is missing, or when the trimmed
        /// PASSTHROUGH/pass_through_function value equals the numeric value of DISABLE,
        /// SERIAL1_PRIORITY or ETHERNET_PRIORITY. Any other value, including a missing key (read as
        /// empty), returns false.
        /// </summary>
        private bool IsPassThroughSupported(string protocol)
        {
            var binSupported = true;
            var filePath = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(protocol);
            var fileName = Path.GetFileName(filePath);
            if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, fileName))
            {
                var profile = Configuration.Default.Profiles[fileName];
                // Points the profile at the full path of the table file.
                profile.Name = filePath;
                if (File.Exists(filePath))
                {
                    // Sections are cleared before Read so values from an earlier read of the same
                    // profile do not remain.
                    profile.Sections.Clear();
                    profile.Read();

                    if (profile.GetValue("PASSTHROUGH", "pass_through_function", "").Trim()
                                   .Equals(((int)eSerialPriority.DISABLE).ToString()) == false)
                    {
                        if (profile.GetValue("PASSTHROUGH", "pass_through_function", "").Trim()
                                   .Equals(((int)eSerialPriority.SERIAL1_PRIORITY).ToString()) == false)
                        {
                            if (profile.GetValue("PASSTHROUGH", "pass_through_function", "").Trim()
                                       .Equals(((int)eSerialPriority.ETHERNET_PRIORITY).ToString()) == false)
                            {
                                binSupported = false;
                            }
                        }
                    }
                }
            }

            return binSupported;
        }

        /// <summary>
        /// On Linux types, each combined OpenNet/MICROSmart/SmartAXIS protocol name is reduced to
        /// its SmartAXIS-only form for the same link. Other types get the reverse mapping, and any
        /// other protocol name is left unchanged.
        /// </summary>
        private void ResetProtocol(ref ProjectSettingCDC projectSettingCDC)
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                for (int i = 0; i < projectSettingCDC.LstCommunicationDriver.Count; i++)
                {
                    if (projectSettingCDC.LstCommunicationDriver[i].Protocol == "OpenNet,MICROSmart,SmartAXIS Pro/Lite(RS232C/485)")
                    {
                        projectSettingCDC.LstCommunicationDriver[i].Protocol = "SmartAXIS Pro/Lite(RS232C/485)";
                    }
                    else if (projectSettingCDC.LstCommunicationDriver[i].Protocol == "OpenNet,MICROSmart,SmartAXIS Pro/Lite(Ethernet)")
                    {
                        projectSettingCDC.LstCommunicationDriver[i].Protocol = "SmartAXIS Pro/Lite(Ethernet)";
                    }
                }
            }
            else
            {
                for (int i = 0; i < projectSettingCDC.LstCommunicationDriver.Count; i++)
                {
                    if (projectSettingCDC.LstCommunicationDriver[i].Protocol == "SmartAXIS Pro/Lite(RS232C/485)")
                    {
                        projectSettingCDC.LstCommunicationDriver[i].Protocol = "OpenNet,MICROSmart,SmartAXIS Pro/Lite(RS232C/485)";
                    }
                    else if (projectSettingCDC.LstCommunicationDriver[i].Protocol == "SmartAXIS Pro/Lite(Ethernet)")
                    {
                        projectSettingCDC.LstCommunicationDriver[i].Protocol = "OpenNet,MICROSmart,SmartAXIS Pro/Lite(Ethernet)";
                    }
                }
            }
        }

        /// <summary>
        /// Changes each FTP server's transfer timeout only when the type crosses the Linux
        /// boundary. Moving to Linux divides by 60 and rounds up, so 90 becomes 2, 120 stays 2 and
        /// 0 stays 0. Moving away multiplies by 60 with a cap: 3 becomes 180, and anything above 5
        /// becomes 300.
        /// </summary>
        private void ConvertFTPServerTimeOut(FTPServerManagerCDC ftpServerManagerCDC)
        {
            for (int i = 0; i < ftpServerManagerCDC.FTPServerList.Count; i++)
            {
                var timeOut = ftpServerManagerCDC.FTPServerList[i].TransferTimeout;
                if (!isOldLinuxOIType && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    ftpServerManagerCDC.FTPServerList[i].TransferTimeout = timeOut % 60 != 0 ? ((int)(timeOut / 60)) + 1 : (int)(timeOut / 60);
                }
                else if (isOldLinuxOIType && !CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    ftpServerManagerCDC.FTPServerList[i].TransferTimeout = timeOut <= 5 ? timeOut * 60 : 300;
                }
            }
        }

        /// <summary>
        /// The communication interfaces must include an FT Ethernet program port, driver slot 3
        /// must exist, and the network list must have at least one entry. Driver slot 3 is replaced
        /// by a new "FT" driver with pass-through unchecked and disabled.
        /// </summary>
        private void ConvertOtherTypeToFTxJ(ref ProjectSettingCDC projectSettingCDC)
        {
            projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FirstOrDefault(U => U.CommunicationInterfaceType == eCommunicationInterfaceType.FT_E_THERNET_PROGRAM_PORT).SelectableProtocol = eSelectableProtocol.FT_NORMAL;
            projectSettingCDC.LstCommunicationDriver[3] = new WindOINV3.Common.CDC.CommunicationDriverCDC();
            projectSettingCDC.LstCommunicationDriver[3].Protocol = "FT";
            projectSettingCDC.LstCommunicationDriver[3].EnablePassThroughCheck = PassThroughCheckBoxState.UncheckAndDisable;
            if (GlobalFunctions.IsConvertingOldProjectFromNV3)
            {
                // An NV3 conversion keeps the project's control-device endianness; other changes
                // use reversed byte order.
                projectSettingCDC.LstCommunicationDriver[3].StorageMethodOfNumericData = (eStorageMethodOfNumericData)(int)GlobalFunctions.EndianForControlDevice;
            }
            else
            {
                projectSettingCDC.LstCommunicationDriver[3].StorageMethodOfNumericData = eStorageMethodOfNumericData.BYTE_ORDER_REVERS;
            }
            projectSettingCDC.LstCommunicationDriver[3].InterfaceType = (byte)1;
            // This runs before network entry 0 is replaced, so it still sees the old entry.
            HandleExternalDeviceID0ForFTxJ(ref projectSettingCDC);
            // Network entry 0 and Ethernet parameter slot 0 are reset to new objects, then set to
            // ID 0, name "0" and a direct connection to the embedded module.
            projectSettingCDC.objHostIFNetworkCDC.NetworkList[0] = new NetworkSettingForDeviceCDC();
            projectSettingCDC.objHostIFNetworkCDC.NetworkList[0].ExternalDeviceID = 0;
            projectSettingCDC.objHostIFNetworkCDC.NetworkList[0].ExternalDeviceName = "0";
            projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[0] = new ParameterInfo();
            projectSettingCDC.objHostIFNetworkCDC.NetworkList[0].ExternalDeviceCommunication = eExternalDeviceCommunication.EmbeddedModuleDirectConnection;
            // Matches only the plain numbers "0" to "31"; "05", "32" and non-numeric names do not
            // match.
            Regex nameRegex = new Regex(@"^([0-9]|([12][0-9])|(3[01]))$", RegexOptions.Compiled);
            projectSettingCDC.objHostIFNetworkCDC.NetworkList.ForEach(u =>
            {
                // A numeric name is replaced by the device's own ID. For example, name "12" with
                // ID 4 becomes "4", while a name such as "Pump" is kept.
                u.ExternalDeviceName = nameRegex.IsMatch(u.ExternalDeviceName) ? u.ExternalDeviceID.ToString() : u.ExternalDeviceName;
            });
        }
    }
}
