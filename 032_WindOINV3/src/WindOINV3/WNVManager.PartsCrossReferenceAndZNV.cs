/*
 * Gathers cross-reference rows from SNS, FTP, BACnet and EtherNet/IP settings and from part
 * components on screens, keeps TCE device entries in step with symbol-table events, and writes
 * project data to external memory. Settings and components feed SetCrossRefrenceData or
 * GetCrossReferenceDataForComponent, and groups are walked recursively so that only their member
 * parts are read. PopulateDevice turns symbol events into Device objects, which are pushed to
 * TCEManager only while no project is loading. DownloadDataToPCCF prepares the card folders and
 * copies media, then calls CreateZNVFile or CreateZNXFile. CreateZNXFile wraps a temporary ZNV
 * together with an OS image, and both writers patch a byte count into their header after writing.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using TCE;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WINDLDR;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CrossReference;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV4.MonitorManager;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3
{
    public partial class WNVManager
    {
        #region Private Functions
        /// <summary>
        /// Adds one cross-reference entry for each non-default SNS setting, all under the same
        /// localized part name. The screen name carries the setting's EmailNumber, so a setting
        /// numbered 3 fills the format with "3". The ref parameters end up holding the values of
        /// the last processed setting, or only the new part name if every setting is default.
        /// </summary>
        private void GetCrossRefrenceDataForSNSSettings(Dictionary<string, List<WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG");
            foreach (SNSSettingsDataRangeCDC settings in projectCDC.EmailSettingsCDC.SNSSettingsList)
            {
                // Default settings are skipped and produce no cross-reference rows.
                if (!settings.IsDefault)
                {
                    screenName = string.Format(XMLResourceManager.Default.GetMLString("WNV_SNSSETTING_SCREEN_NAME"),
                    settings.EmailNumber.ToString());
                    // The device list is replaced for each setting rather than appended to, so
                    // SetCrossRefrenceData receives only this setting's addresses.
                    usedDevices = settings.GetCrossReferenceInformation();

                    SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
                }
            }
        }

        /// <summary>
        /// Follows the SNS pattern over the FTP transfer list. Only entries with IsDataSetting true
        /// are reported, and each is labelled with its NumberID in the screen name.
        /// </summary>
        private void GetCrossRefrenceDataForFTPIndividualSettings(Dictionary<string, List<WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_FTP_CROSS_TITLE_50");
            foreach (FTPFileTransferSettingCDC settings in projectCDC.FtpFileTransferCDC.FtpFileTransferSettingCDCList)
            {
                if (settings.IsDataSetting)
                {
                    screenName = string.Format(XMLResourceManager.Default.GetMLString("WNV_FTP_CROSS_NO_50"),
                    settings.NumberID.ToString());

                    usedDevices = settings.GetCrossReferenceInformation();

                    SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
                }
            }
        }

        /// <summary>
        /// Reports every device address used in the BACnet table as a single entry under the
        /// project-settings part name, not one entry per row.
        /// </summary>
        private void GetCrossRefrenceDataForBACNetSettings(Dictionary<string, List<WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            screenName = XMLResourceManager.Default.GetMLString("BACNET_SETTINGS_TITLE_0");
            // The explicit cast throws InvalidCastException if GetUsedDeviceAddress returns
            // anything other than a List<string>.
            usedDevices = (List<string>)Default.projectSettingCDC.BACNetDataTable.GetUsedDeviceAddress();
            SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
        }

        /// <summary>
        /// Same as the BACnet case, but for the EtherNet/IP table and with its own screen name.
        /// </summary>
        private void GetCrossRefrenceDataForEtherNetIPSettings(Dictionary<string, List<WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            screenName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_EIP_CROSS_REFERENCE");
            usedDevices = (List<string>)Default.projectSettingCDC.EIPDataTable.GetUsedDeviceAddress();
            SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
        }

        /// <summary>
        /// Dispatches one screen component. A plain component is read directly, while a GROUP is
        /// flattened so that only its members contribute cross-reference data, never the group
        /// itself.
        /// </summary>
        private void GetUsedDeviceList(IComponent component, ref List<string> usedDevices, ref string partName, Dictionary<string, List<WNVCrossReference>> LocalCrossRefData, IDrawScreen screen)
        {
            if (component.ComponentType != "GROUP")
            {
                SetCommonCrossrefrenceData(component, ref usedDevices, ref partName, LocalCrossRefData, screen);
                return;
            }
            if (component.ComponentType == "GROUP")
            {
                List<IComponent> GroupComp = new List<IComponent>();
                // The cast assumes every component whose ComponentType is GROUP is a
                // GroupComponent; any other type here throws InvalidCastException.
                GroupComp = ((GroupComponent)component).ComponentList;
                GetCrossRefrenceForGroup(ref usedDevices, ref partName, GroupComp, LocalCrossRefData, screen);
            }
        }

        /// <summary>
        /// Walks a group depth first, recursing into a nested group before moving on to the next
        /// sibling. For a group holding part A and then a group with part B, A is recorded before
        /// B. Nesting depth is limited only by the call stack.
        /// </summary>
        private void GetCrossRefrenceForGroup(ref List<string> usedDevices, ref string partName, List<IComponent> GroupComp, Dictionary<string, List<WNVCrossReference>> LocalCrossRefData, IDrawScreen screen)
        {
            foreach (IComponent component in GroupComp)
            {
                if (component.ComponentType == "GROUP")
                {
                    GetCrossRefrenceForGroup(ref usedDevices, ref partName, ((GroupComponent)component).ComponentList, LocalCrossRefData, screen);
                    continue;
                }
                SetCommonCrossrefrenceData(component, ref usedDevices, ref partName, LocalCrossRefData, screen);
            }
        }

        /// <summary>
        /// Only PartObjectComponent instances are recorded; any other component type is passed over
        /// without effect, leaving usedDevices and partName unchanged.
        /// </summary>
        private void SetCommonCrossrefrenceData(IComponent component, ref List<string> usedDevices, ref string partName, Dictionary<string, List<WNVCrossReference>> LocalCrossRefData, IDrawScreen screen)
        {
            if (component is PartObjectComponent)
            {
                ((ShapeComponent)component).partDataCDC.RefreshTriggerConditionSettingCDC();
                // The trigger-condition settings are refreshed on the line above before
                // GetCrossReferenceInformation runs, so the address list is read from the
                // refreshed data. The ShapeComponent cast relies on a PartObjectComponent being a
                // ShapeComponent.
                usedDevices = ((ShapeComponent)component).partDataCDC.GetCrossReferenceInformation();
                partName = ((ShapeComponent)component).partDataCDC.PartName;
                // partName goes in by value here but has already been written back through the ref
                // parameter, so after a group walk the caller sees the last part's name.
                GetCrossReferenceDataForComponent(LocalCrossRefData, ref usedDevices, screen, partName, component);
            }
        }

        /// <summary>
        /// Handles a symbol being added. Null symbols are ignored, and nothing is sent to TCE while
        /// a project is loading. Unlike the update handler, exceptions thrown by the TCE update are
        /// not caught here and reach the event raiser.
        /// </summary>
        protected void SymbolTable_SymbolDataAdded(object sender, SymbolEventArgs e)
        {
            if (e.ChangedSymbol == null)
            {
                return;
            }
            if (!IsLoadingProject)
            {
                UpdateDeviceAddressInformaionWithTCE(e);
            }
        }

        /// <summary>
        /// Converts the symbol to a Device and forwards it to TCEManager, but only for symbols of
        /// type DS. A null from PopulateDevice, which follows any failure inside it, means no
        /// update at all.
        /// </summary>
        private void UpdateDeviceAddressInformaionWithTCE(SymbolEventArgs e)
        {
            Device device = PopulateDevice(e);
            if (device != null)
            {
                if (e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.DS)
                {
                    device.Originator = "NV2";
                    global::Data.Core.Document document = TCEManager.Instance.DocMgr.activeEditorDocument;
                    // The active editor document is saved, cleared for the UpdateDevice call and
                    // then restored, so the update runs with no active document while the user's
                    // current document is kept.
                    TCEManager.Instance.DocMgr.activeEditorDocument = null;
                    string oldKey = NV3HelperFunctions.GetDeviceCommunicationSpecificDeviceAddress(device.Key);
                    // Key keeps the communication-specific address with its spaces removed, while
                    // AllocationNo keeps it exactly as returned; a returned value such as "X 12"
                    // gives Key "X12" and AllocationNo "X 12".
                    device.Key = oldKey.Replace(" ", string.Empty);
                    device.AllocationNo = oldKey;
                    TCEManager.Instance.UpdateDevice((IComSerialize)device);
                    TCEManager.Instance.DocMgr.activeEditorDocument = document;
                    // Marks the project as changed, so the device update counts as an unsaved
                    // edit.
                    WNVManager.Default.ProjectModified = true;
                }
            }
        }

        /// <summary>
        /// Same flow as SymbolTable_SymbolDataAdded but for an edited symbol, except that any
        /// exception is written to the error log instead of propagating.
        /// </summary>
        private void SymbolTable_symbolDataUpdated(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.ChangedSymbol == null)
                {
                    return;
                }

                if (!IsLoadingProject)
                {
                    UpdateDeviceAddressInformaionWithTCE(e);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Builds a TCE Device from the changed symbol and returns null on any exception, which
        /// lets the caller skip the update.
        /// </summary>
        private static Device PopulateDevice(SymbolEventArgs e)
        {
            try
            {
                Device device = new Device();
                device.AllocationNo = e.ChangedSymbol.GetAllocationNumber();
                device.DeviceType = e.ChangedSymbol.GetSymbolType().ToString();
                // If IsWindLDRDigit accepts the allocation number, the device type is forced to
                // "2" and Key is left unset. Otherwise Key becomes the allocation number.
                bool isDigit = WindLDR.Globals.Functions.GlobalFunctions.IsWindLDRDigit(device.AllocationNo);
                if (!isDigit)
                {
                    device.Key = device.AllocationNo;
                }
                else
                {
                    device.DeviceType = "2";
                }
                // The tag is stored only when it differs from the allocation number. When the two
                // match, a non-digit symbol gets an empty tag, and a digit symbol keeps whatever
                // Tag the new Device already has.
                if (!e.ChangedSymbol.GetAllocationNumber().Equals(e.ChangedSymbol.GetTagName()))
                {
                    device.Tag = e.ChangedSymbol.GetTagName();
                }
                else if(!isDigit)
                {
                    device.Tag = string.Empty;
                }

                device.Comment = e.ChangedSymbol.GetComment();
                // An allocation number beginning with U is cleared, and a key starting with U
                // drops that first character. For example, "U100", if not classed as a digit, ends
                // with AllocationNo empty and Key "100".
                if (device.AllocationNo.StartsWith("U"))
                {
                    device.AllocationNo = string.Empty;
                    if (device.Key.StartsWith("U"))
                    {
                        device.Key = device.Key.Substring(1);
                    }
                }

                // Used carries the symbol's reference count, not a yes/no flag.
                device.Used = e.ChangedSymbol.SymbolReferenceCount;

                // The tag and program file names are copied only for NV3Symbol instances; other
                // symbol types leave them at the Device defaults.
                if (e.ChangedSymbol is TagManager.NV3Symbol)
                {
                    device.TagFileName = (e.ChangedSymbol as TagManager.NV3Symbol).DeviceCDC.TagFileName;
                    device.ProgramFileName = (e.ChangedSymbol as TagManager.NV3Symbol).DeviceCDC.ProgramFileName;
                }

                return device;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Loads devices from the host and HG tag files in the temporary folder into
        /// ListDeviceFromTagFile and registers each one in NV3SymbolTable. A failure is logged and
        /// not rethrown. Symbols added before the failure stay in the table, and if the read itself
        /// fails, ListDeviceFromTagFile keeps its previous value.
        /// </summary>
        private void ReadWNVSymbolTableFromTagFiles()
        {
            try
            {
                NV4TagFileSerializer tagfileSerializer = new NV4TagFileSerializer();
                ListDeviceFromTagFile = tagfileSerializer.ReadHostAndHGTagFiles(TemporaryFolderPath);
                foreach (IDevice deviceCDC in ListDeviceFromTagFile)
                {
                    NV3HelperFunctions.CheckAndAddNewSymbol(deviceCDC.Tag, deviceCDC.AllocationNo, deviceCDC.Comment,
                        deviceCDC.ProgramFileName, deviceCDC.TagFileName, NV3SymbolTable, false, true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Sets the status-bar snap, preview, zoom and zoom-slider controls and the ribbon zoom bar
        /// to one shared enabled state.
        /// </summary>
        public void SetStatusBarControlEnability(bool isEnable)
        {
            mainForm.btnWNVStbrSnapToGrid.Enabled = isEnable;
            mainForm.btnWNVStbrPreview.Enabled = isEnable;
            mainForm.btnWNVStbrZoom.Enabled = isEnable;
            mainForm.btnWNVStbrZoomSlider.Enabled = isEnable;
            mainForm.NVZoom.RibbonBarZoom.Enabled = isEnable;
        }

        #endregion Private Functions

        #region Download Data To PCCF

        /// <summary>
        /// Downloads the data to computer and PCCF.
        /// </summary>
        public bool DownloadDataToPCCF(CommunicationCDC communicationCDC)
        {
            // The result stays false unless the ZNV or ZNX file is written, so every cancel, skip
            // or error path below reports failure.
            bool bProjectFilesDownloaded = false;

            // On non-Linux series, when the optional font is not selected, the user is asked
            // whether to continue; answering No ends the download as failed with progress 0.
            // Because the condition short-circuits, the question is never shown on Linux series or
            // when the font is selected.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() &&
                !communicationCDC.m_bDownloadOptionalFont &&
                DialogResult.No == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_EXTERNAL_MEMORY_OPTIONAL_FONT_50"),
                                                    XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_50"),
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Asterisk))
            {
                // Update progress no.
                ShowProgess(0);
                // Update progress message.
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_2_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);

                return false;
            }

            this.offsetPos = 0;
            int fileCount = communicationCDC.m_arrFileNames.Count();

            // currentOffsetPos is the progress step per file, and an OS download reserves two
            // extra steps. With 8 files, the OS case gives 100 / 10 = 10, and without the OS it
            // gives 100 / 8 = 12 by integer division. A file count of zero without the OS option
            // throws DivideByZeroException here, before the try block, so it leaves the method.
            this.currentOffsetPos = communicationCDC.IsDownloadOS ? (100 / (fileCount + 2)) : Convert.ToInt16(100 / fileCount);

            // The drive and access folder are joined with no separator added, so any separator
            // must come from one of the two values.
            String outputFolderPath = communicationCDC.CFDrive + communicationCDC.CFAccessFolder;
            // Both messages are prepared up front because the space check and the catch block both
            // show them.
            string spaceStatusmsg = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_EXTERNAL_MEMORY_DISK_FULL_50");
            String msgType = XMLResourceManager.Default.GetMLString("WNV_RECIPE_MEMORY_CARD_50");

            #region Download Data to Computer Directory

            try
            {
                if (!Directory.Exists(outputFolderPath))
                {
                    Directory.CreateDirectory(outputFolderPath);
                }
                string dataPath = outputFolderPath + "\\NVDATA";

                string usrDatPath = outputFolderPath + "\\USRDAT";
                bool isNVDataExist = false;
                bool isUsrDatExist = false;
                bool isDownlaodFolder = true;

                string strFileName = string.Empty;
                isNVDataExist = Directory.Exists(dataPath) ? true : false;
                isUsrDatExist = Directory.Exists(usrDatPath) ? true : false;

                // Existing NVDATA or USRDAT folders need the user's consent. Yes empties them
                // before writing; No skips the whole download, and the method then reports
                // failure.
                if (isNVDataExist || isUsrDatExist)
                {
                    String msg = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_EXTERNAL_MEMORY_DATA_ALREADY_EXIST_50");
                    msg = string.Format(msg, communicationCDC.CFAccessFolder);

                    if (DialogResult.Yes == MessageBox.Show(msg, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        isDownlaodFolder = true;
                        if (isNVDataExist)
                        {
                            EmptyDirectory(dataPath);
                        }
                        if (isUsrDatExist)
                        {
                            EmptyDirectory(usrDatPath);
                        }
                    }
                    else
                    {
                        isDownlaodFolder = false;
                    }
                }

                if (isDownlaodFolder)
                {
                    // bytesCount is the space the card must have free. It includes the
                    // project-path size only when picture data is set for internal or card memory;
                    // otherwise it stays 0.
                    uint bytesCount = 0;
                    string pictureFolderInfo = string.Empty;

                    // calculate CF pictures file size.
                    if (communicationCDC.m_bIsInternalOrCFCardPicData)
                    {
                        string filePath = communicationCDC.m_sProjectPath;
                        bytesCount += (uint)GetFileSizeFromExtension(filePath);
                    }

                    #region Check CF available space

                    // When IsFreeSpaceAvailable is false, an error dialog appears and nothing is
                    // written.
                    if (IsFreeSpaceAvailable(communicationCDC.CFDrive, bytesCount))
                    {
                        // A final Yes is required, and No writes nothing and reports failure.
                        // After Yes, the recipe, picture, sound, web and movie data are copied,
                        // and the project file is written into NVDATA under the project name: as
                        // ZNX when the OS is included and as ZNV otherwise.
                        if (DialogResult.Yes == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_EXTERNAL_MEMORY_CONFIRMATION_50"),
                                      XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                        {
                            // Directory.CreateDirectory does nothing for a folder that already
                            // exists, so folders emptied earlier are reused.
                            Directory.CreateDirectory(dataPath);
                            Directory.CreateDirectory(usrDatPath);

                            string displayMessage = string.Empty;

                            #region Downlaod Recipe
                            string internalOrCFRecipePath;
                            internalOrCFRecipePath = outputFolderPath + "\\RECIPE";
                            // Each data folder is created whether or not its data is selected, so
                            // this branch always lays out the full folder set; content is copied
                            // only for checked options.
                            if (!Directory.Exists(internalOrCFRecipePath))
                            {
                                Directory.CreateDirectory(internalOrCFRecipePath);
                            }
                            if (eCheckState.E_CHECKED == communicationCDC.m_eDownloadCFRecipeData)
                            {
                                // strFileName is passed by reference to the recipe step, and its
                                // returned value is not read later in this method.
                                DownloadRecipeDataToCFCard(internalOrCFRecipePath, ref strFileName);
                            }
                            #endregion Downlaod Recipe

                            #region Downlaod Pictures
                            internalOrCFRecipePath = outputFolderPath + "\\PICTURE" + Path.DirectorySeparatorChar;
                            if (!Directory.Exists(internalOrCFRecipePath))
                            {
                                Directory.CreateDirectory(internalOrCFRecipePath);
                            }

                            if (eCheckState.E_CHECKED == communicationCDC.m_eDownloadCFPictureData)
                            {
                                // The picture step fills displayMessage and pictureFolderInfo by
                                // reference, and displayMessage is cleared again before the sound
                                // step.
                                DownloadPictureFilesToCFCard(communicationCDC, internalOrCFRecipePath, ref displayMessage, ref pictureFolderInfo);
                            }
                            #endregion Downlaod Pictures

                            #region Downlaod Sound
                            displayMessage = string.Empty;
                            internalOrCFRecipePath = outputFolderPath + "\\SOUND" + Path.DirectorySeparatorChar;
                            if (!Directory.Exists(internalOrCFRecipePath))
                            {
                                Directory.CreateDirectory(internalOrCFRecipePath);
                            }
                            if (eCheckState.E_CHECKED == communicationCDC.m_eDownloadCFSoundData)
                            {
                                DownloadSoundFilesToCFCard(communicationCDC, internalOrCFRecipePath);
                            }
                            #endregion Downlaod Sound

                            #region Download Web Page
                            internalOrCFRecipePath = outputFolderPath + Path.DirectorySeparatorChar + "WEBPAGE" + Path.DirectorySeparatorChar;
                            if (!Directory.Exists(internalOrCFRecipePath))
                            {
                                Directory.CreateDirectory(internalOrCFRecipePath);
                            }
                            if (eCheckState.E_CHECKED == communicationCDC.DownloadWebPageDataToExternalMemory)
                            {
                                DownloadWebPageDataToCFCard(communicationCDC, internalOrCFRecipePath);
                            }
                            #endregion Download Web Page

                            #region Download Multimedia
                            // Movie files go to the root of the output folder. They are copied
                            // whenever the multimedia feature is enabled, with no separate
                            // check-state option.
                            internalOrCFRecipePath = outputFolderPath + Path.DirectorySeparatorChar;
                            if (!Directory.Exists(internalOrCFRecipePath))
                            {
                                Directory.CreateDirectory(internalOrCFRecipePath);
                            }
                            // If Multimedia licence is enabled then download the movie files to external memory.
                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                            {
                                DownloadMovieFilesToCFCard(communicationCDC, internalOrCFRecipePath);
                            }
                            #endregion Download Multimedia

                            #region Write NVDATA file
                            // Write NVDATA file.
                            if (communicationCDC.IsDownloadOS)
                            {
                                //Writing ZNX file (OS and project file)
                                bProjectFilesDownloaded = CreateZNXFile(dataPath + Path.DirectorySeparatorChar + communicationCDC.m_sProjectName + ".ZNX");
                            }
                            else
                            {
                                //Writing ZNV file
                                bProjectFilesDownloaded = CreateZNVFile(dataPath + Path.DirectorySeparatorChar + communicationCDC.m_sProjectName + ".ZNV");
                            }

                            #endregion
                        }
                    }
                    else
                    {
                        // Not enough free space, so only the disk-full dialog is shown.
                        MessageBox.Show(spaceStatusmsg,
                              msgType,
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bProjectFilesDownloaded = false;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception in this block shows the same disk-full dialog whatever its cause,
                // and is then logged and listed as failed.
                MessageBox.Show(spaceStatusmsg,
                                          msgType,
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), string.Empty, true);
                bProjectFilesDownloaded = false;
            }
            #endregion 

            // The result row is listed twice, first with no status and then with the outcome.
            // Progress jumps to 100 only on success.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_2_50"), string.Empty, false);
            if (bProjectFilesDownloaded)
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_2_50"), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50"), true);
                ShowProgess(100);
            }
            else
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_2_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
            }

            if (bProjectFilesDownloaded)
            {
                // The completion dialog appears only on success; a failure has already been shown
                // in the list.
                ShowMessage(parentWindow, XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_COMPLETE_50"), XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            return bProjectFilesDownloaded;
        }
        #endregion

        /// <summary>
        /// Asks the main form to collect internal-memory files for the simulator, then returns the
        /// simulatorFileList member itself rather than a copy.
        /// </summary>
        public List<string> GetSimulatorProjectFilesList()
        {
            WINDLDR.MainForm.Instance.GetInternalMemoryFilesForSimulator();
            return simulatorFileList;
        }

        /// <summary>
        /// Writes a ZNV file in this order: header, project files, driver files, then the optional
        /// runtime, font, logo and control files, and finally the total byte count patched into the
        /// header. It reads the communicationCDC member rather than an argument, and any I/O
        /// exception propagates. FileMode.Create replaces an existing file.
        /// </summary>
        public bool CreateZNVFile(string znvPath, bool isSaveRuntime = true)
        {
            bool bProjectFilesDownloaded = false;
            using (BinaryWriterEx bw = new BinaryWriterEx(new FileStream(znvPath, FileMode.Create, FileAccess.Write)))
            {
                /// Bytes count of ZNV file (project file only)
                uint bytesCount = 0;

                // isNormalFontFile is true when outline fonts are off, which is the same condition
                // that later adds EXFONT.BIN.
                bool isNormalFontFile = !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

                //Writing the ZNV file Header.
                WriteHeaderDataInZNVFile(communicationCDC, bytesCount, bw, isSaveRuntime, isNormalFontFile);

                //Writing the files to be written in ZNV.
                string filePath = String.Empty;

                string fileExt = String.Empty;
                string fileName = String.Empty;

                string fileNameWithExtInZNV = string.Empty;
                // bytesCount was passed to WriteHeaderDataInZNVFile by value, so the header bytes
                // are not counted. Every CopyFileDetailsInZNV call below adds to it through its
                // ref argument.
                uint totalFilesToBeWrittenInZNV = (uint)communicationCDC.m_arrFileNames.Count();
                //Writing the project file in ZNV.
                for (Int32 i = 0; i < totalFilesToBeWrittenInZNV; i++)
                {
                    bool isEncryption = false;
                    bProjectFilesDownloaded = false;
                    filePath = communicationCDC.m_arrFileNames[i];
                    fileExt = Path.GetExtension(filePath);


                    fileName = filePath;

                    string pictureFolderInfo = string.Empty;
                    ShowFileProgressForZNFile(filePath, ref pictureFolderInfo);

                    // Files ending in .o2f, .m2f or .f2f keep their own names inside the ZNV.
                    // Every other file is stored as PROJECT plus its extension, so C:\work\abc.p2f
                    // becomes PROJECT.p2f. These comparisons are case-sensitive.
                    if (fileExt.Equals(".o2f")
                        || fileExt.Equals(".m2f")
                        || fileExt.Equals(".f2f"))
                    {
                        fileNameWithExtInZNV = Path.GetFileName(filePath);
                    }
                    else
                    {
                        fileNameWithExtInZNV = "PROJECT" + fileExt;
                    }

                    // These extensions are marked for encryption, which is applied only when the
                    // OI type also has online encryption. The & between the two bools is a plain
                    // AND that does not short-circuit.
                    if (fileExt.Equals(".p2f") ||
                        fileExt.Equals(".t2f") ||
                        fileExt.Equals(".q2f") ||
                        fileExt.Equals(".mqt") ||
                        fileExt.Equals(".bac") ||
                        fileExt.Equals(".cod") ||
                        fileExt.Equals(".cmt"))
                    {
                        isEncryption = true;
                    }

                    CopyFileDetailsInZNV(ref bytesCount, fileNameWithExtInZNV, bw, fileName, CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption() & isEncryption);
                    bProjectFilesDownloaded = true;
                    if (!bProjectFilesDownloaded)
                    {
                        ShowListView(pictureFolderInfo, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                        break;
                    }
                    // Each copied file is listed as OK under the message built by
                    // ShowFileProgressForZNFile.
                    ShowListView(pictureFolderInfo, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                }

                //copying driver G2F files to external
                for (int driverCount = 0; driverCount < communicationCDC.m_sDriverFilePath.Count(); driverCount++)
                {
                    // Driver files are renamed by position starting at 1, so the first path
                    // becomes DRIVER1.G2F and the second DRIVER2.G2F.
                    fileNameWithExtInZNV = string.Format("DRIVER{0}.G2F", driverCount + 1);
                    fileName = communicationCDC.m_sDriverFilePath[driverCount];

                    CopyFileDetailsInZNV(ref bytesCount, fileNameWithExtInZNV, bw, fileName, false);
                }

                //Writing the runtime file in ZNV.
                if (isSaveRuntime)
                {
                    // The runtime image is stored as HG2F.BIN only when isSaveRuntime is true,
                    // which is the default.
                    fileNameWithExtInZNV = "HG2F.BIN";
                    fileName = communicationCDC.m_sRuntimeFilePath;
                    CopyFileDetailsInZNV(ref bytesCount, fileNameWithExtInZNV, bw, fileName, false);
                }

                //Writing the temporary font generated file in ZNV.
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    // EXFONT.BIN, taken from the temporary font file, is included exactly when
                    // outline fonts are off, matching isNormalFontFile.
                    fileNameWithExtInZNV = "EXFONT.BIN";
                    fileName = communicationCDC.m_sTemporaryFontDownloadFilePath;

                    CopyFileDetailsInZNV(ref bytesCount, fileNameWithExtInZNV, bw, fileName, false);
                }

                //Writing the logo/start-up files to external file.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible() && communicationCDC.LogoPictureFiles.Count > 0)
                {
                    // Logo pictures keep their own file names. They are added only when the OI
                    // type shows a start logo and at least one file is listed.
                    foreach (string file in communicationCDC.LogoPictureFiles)
                    {
                        fileNameWithExtInZNV = Path.GetFileName(file);
                        CopyFileDetailsInZNV(ref bytesCount, fileNameWithExtInZNV, bw, file, false);
                    }
                }

                //Writing the control vefify related file file in ZNV.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    // With the control function enabled, the PLCSYS binary is added under its own
                    // file name.
                    string filePath1 = communicationCDC.PLCSYSBinPath;

                    fileNameWithExtInZNV = Path.GetFileName(filePath1);
                    CopyFileDetailsInZNV(ref bytesCount, fileNameWithExtInZNV, bw, filePath1, false);
                }

                //Write the number of bytes written in ZNV to the "Content Size" field.
                bw.Seek(12, SeekOrigin.Begin);
                // After the seek to byte 12, the accumulated count overwrites the content-size
                // field that the header wrote; the using block then closes the file.
                bw.WriteUInt(bytesCount);
                bProjectFilesDownloaded = true;
            }
            return bProjectFilesDownloaded;
        }
        private void ShowFileProgressForZNFile(string filePath, ref string displayMessage)
        {
            displayMessage = XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_FILE_50");
            displayMessage = displayMessage + " ";
            displayMessage = displayMessage + Path.GetFileName(filePath);
            displayMessage = displayMessage + "...";
            ShowListView(displayMessage, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(UpdateProgress());
        }

        /// <summary>
        /// Writes a ZNX container that holds the OS update image and a freshly built ZNV, which
        /// includes the runtime. The ZNV goes first to a temporary file that is deleted in finally
        /// whether or not writing succeeds, and exceptions still propagate. Nothing is written to
        /// znxPath if the ZNV step returns false.
        /// </summary>
        public bool CreateZNXFile(string znxPath)
        {
            bool bProjectFilesDownloaded = false;

            // The path comes from Helper.GetUniqueTempFileFullPath in the system temp folder.
            // File.Delete in the finally block does not throw if the file was never created.
            string tempFilesPath = Helper.GetUniqueTempFileFullPath(Path.GetTempPath(), "{0}.znv");
            try
            {
            bProjectFilesDownloaded = CreateZNVFile(tempFilesPath);

            if (bProjectFilesDownloaded)
            {
                //Calculate the Total Bytes of the Operating system, runtime and ZNV file
                uint bytesCount = 0;
                // bytesCount starts at 0 and is first written into the header as a placeholder. It
                // gathers the two detail records and both data blocks and is patched in at byte 24
                // at the end.
                using (BinaryWriterEx bw = new BinaryWriterEx(new FileStream(znxPath, FileMode.Create, FileAccess.Write)))
                {
                    #region Write File Header

                    // File Format
                    string strFormat = "ZNX";
                    // The format tag is written one char at a time and followed by a zero
                    // terminator byte.
                    for (int i = 0; i < strFormat.Length; i++)
                    {
                        bw.Write(strFormat[i]);
                    }

                    // File Format Terminator (1 byte)
                    bw.Write((byte)(0x00));

                    // File Version (2 bytes)
                    bw.WriteShort((short)1);
                    // Written by, Terminal type (2 bytes)
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        // The terminal-type field depends on whether the control function is
                        // enabled and on the exact OI type, with a fixed code written in each
                        // branch.
                        if (ConfigurationDataBase.Default.GetCurrentOIType() ==
                            eOIType.E_FT2J_7U)
                        {
                            bw.WriteShort((short)0x0010);
                        }
                        else
                        {
                            bw.WriteShort((short)0x0011);
                        }
                    }
                    else if (ConfigurationDataBase.Default.GetCurrentOIType() ==
                            eOIType.E_HG2J_7U)
                    {
                        bw.WriteShort((short)0x0000);
                    }
                    else
                    {
                        bw.WriteShort((short)0x0001);
                    }
                    // Operating System Version (8 bytes)
                    WriteOSAndRuntimeVersion(bw);
                    // Total Bytes Count (4 bytes)
                    bw.WriteUInt(bytesCount);

                    #endregion

                    #region Write Detail File Information
                    // Both destination names are padded to 4-byte-aligned lengths, which set the
                    // file-name field sizes and also the start of the data area.
                    int fileNameSize = Helper.Get4nAlignedTextLength("os_update.tar.xz", null);
                    int zNVFileNameSize = Helper.Get4nAlignedTextLength("project.znv", null);

                    // The OS data starts 40 bytes plus both aligned name lengths into the file,
                    // and the ZNV data starts right after the OS buffer. With aligned lengths of
                    // 16 and 12 and a 1000-byte OS buffer, the offsets are 68 and 1068.
                    uint totalOffset = (uint)(40 + zNVFileNameSize + fileNameSize);
                    byte[] osFileBuffer = null;

                    WriteDetailFileInfoForZNX(ref bytesCount, bw, communicationCDC.OSFilePath,
                        "os_update.tar.xz", 1, totalOffset, fileNameSize, ref osFileBuffer);
                    // The offset advances by the buffer length, which is the file size plus
                    // fileSize % 4, so a 1001-byte OS file moves it by 1002.
                    totalOffset += (uint)(osFileBuffer.Length);

                    byte[] zNVFileBuffer = null;
                    WriteDetailFileInfoForZNX(ref bytesCount, bw, tempFilesPath,
                        "project.znv", 2, totalOffset, zNVFileNameSize, ref zNVFileBuffer);

                    #endregion

                    //Writing the Operating System file data
                    bw.Write(osFileBuffer);
                    // The data blocks are written after both detail records, OS first, matching
                    // the offsets stored in those records.
                    bytesCount += (uint)osFileBuffer.Length;

                    string displayMessage = string.Empty;
                    // Progress for the embedded ZNV is shown under the name project.znv and marked
                    // OK once its bytes are written.
                    ShowFileProgressForZNFile("project.znv", ref displayMessage);
                    //Writing the ZNV file data
                    bw.Write(zNVFileBuffer);
                    bytesCount += (uint)zNVFileBuffer.Length;
                    ShowListView(displayMessage, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);

                    //Write the number of bytes written in ZNV to the "Content Size" field.
                    bw.Seek(24, SeekOrigin.Begin);
                    // Byte offset 24 is the total-bytes field written in the header, and the final
                    // count replaces the placeholder 0 there.
                    bw.WriteUInt(bytesCount);

                    osFileBuffer = null;
                    zNVFileBuffer = null;
                }
            }

            }
            finally
            {
                //delete the tempory location file
                File.Delete(tempFilesPath);
            }

            return bProjectFilesDownloaded;
        }
        /// <summary>
        /// Write Detail File Info For ZNX file.
        /// </summary>
        private void WriteDetailFileInfoForZNX(ref uint bytesCount, BinaryWriterEx bw, string sourceFile, string destinationFileName, short fileType,
                                              uint totalOffset, int sizeOfFileName, ref byte[] fileBuffer)
        {
            // File Type (2 bytes)
            bw.Write(fileType);
            // Each record adds 24 fixed bytes plus sizeOfFileName to bytesCount: type 2, reserved
            // 2, offset 4, size 4, checksum 4 and name length 4.
            bytesCount += 2;
            // Reserved (2 bytes)
            bw.Write((byte)0x00);
            bw.Write((byte)0x00);
            bytesCount += 2;
            // Total Offset (4 bytes)
            bw.Write(totalOffset);
            bytesCount += 4;
            // Size (4 bytes)
            int fileSize = 0;
            // The whole source file is read into fileBuffer, which is handed back by ref so the
            // caller can write the data after all records. The buffer is fileSize + fileSize % 4
            // bytes long, with the tail left as zeros.
            using (FileStream fs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
            {
                fileSize = (int)fs.Length;
                int rem = fileSize % 4;
                fileBuffer = new byte[fileSize + rem];
                fs.Read(fileBuffer, 0, fileSize);
            }
            // The recorded size is the real file length, not the padded buffer length.
            bw.Write(fileSize);
            bytesCount += 4;
            // Checksum value (4 bytes)
            uint checkSum = CalculateChecksum(sourceFile);
            // The checksum comes from CalculateChecksum over the source file on disk, which is
            // read separately from fileBuffer.
            bw.Write(checkSum);
            bytesCount += 4;
            // Size of FileName (4 bytes)
            bw.Write((uint)sizeOfFileName);
            bytesCount += 4;
            // File Name (variable length)
            char[] fileNameArray = new char[sizeOfFileName];
            // The name is copied into a fixed-size array and padded with '\0'; a name longer than
            // sizeOfFileName is cut to that length.
            for (int i = 0; i < sizeOfFileName; i++)
            {
                if (i < destinationFileName.Length)
                {
                    fileNameArray[i] = destinationFileName[i];
                }
                else
                {
                    fileNameArray[i] = '\0';
                }
            }
            bw.Write(fileNameArray);
            // The count adds the number of chars in the array, one per name position.
            bytesCount += (uint)fileNameArray.Length;
        }
    }
}
