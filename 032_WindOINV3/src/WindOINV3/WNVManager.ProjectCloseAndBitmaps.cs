/*
 * Handles project shutdown, view-preference persistence, bitmap file save and read calls, screen
 * file discovery, and a report of where a script is used, all as members of the WNVManager partial
 * class. CloseProject(reason) clears the shared singletons, UI state and global flags and returns
 * whether every step finished; the parameterless overload then resets the manager and offers a new
 * base screen. LoadRACCDC builds a fresh view-settings object from configuration values, mirrors
 * it into the ribbon check boxes and hands the same instance to every open screen; SaveRAC writes
 * those settings back to the preferences INI file. ShowScriptInfo walks all screens, nested
 * groups, global script slots and the cyclic script setting to list every place that uses a given
 * script ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.Serialization;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.Windows;
using WindOINV4.MonitorManager;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.MinorVersionUpgrades;

namespace WindOINV3
{
    public partial class WNVManager
    {
            #region Functions

        public void LoadUserCommUsrFileData()
        {
            // Any exception here, including a version error from the reader, is logged instead of
            // thrown, so callers carry on with whatever protocol lists were set before the
            // failure.
            try
            {
                // Both the instance list and the Default list are replaced with new empty lists
                // before reading, so protocol entries from a previous load never carry over.
                ProtocolList = new List<ProtocolCDC>();
                List<ProtocolCDC> userProtocolCDCFileData = new List<ProtocolCDC>();
                Default.ProtocolList = userProtocolCDCFileData;
                bool isRead = false;

                // Reading Length throws NullReferenceException when the temporary folder path is
                // null, so a null path goes to the catch block and is logged without ever reaching
                // the reader.
                _ = Default.temporaryFolderPath.Length;
                SerializationManager.Default.ReadUserProtocolData(ref userProtocolCDCFileData, Default.temporaryFolderPath, isRead);
            }
            catch (Exception ex)
            {
                // The message text is compared as a resource key; only for this key is the
                // localized text looked up and the exception source formatted into it, while every
                // other exception is logged with its raw message.
                if (ex.Message == "WNV_VERSION_INVALID_FILE_50")
                {
                    string msgText = string.Format(XMLResourceManager.Default.GetMLString(ex.Message), ex.Source);

                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(msgText, ex.StackTrace, ErrorType.Exception));
                }
                else
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Builds a symbol table for the given ID and subscribes this manager to its added and
        /// updated events before handing it back. Each call subscribes on a new instance, so the
        /// caller owns the returned table and the subscriptions go with it.
        /// </summary>
        private ISymbolTable CreateSymbolTable(int symbolTableID)
        {
            ISymbolTable symbolTable = new WindLDR.TagManager.SymbolTable(symbolTableID);
            symbolTable.SymbolDataAdded += SymbolTable_SymbolDataAdded;
            symbolTable.SymbolDataUpdated += SymbolTable_symbolDataUpdated;
            return symbolTable;
        }

        /// <summary>
        /// Closes the project as a user close; only when the close reports success does it reset
        /// the manager and show the OI type dialog so a new project can start.
        /// </summary>
        public void CloseProject()
        {
            bool isclosed = CloseProject(CloseReason.UserClosing);
            if (isclosed)
            {
                // Reser the initial value to default.
                Initialize();

                // Create new window after close project successfully. [WindLDR went wrong when user create new project after forcely downloaded project and then closed the project.]
                WindOINV3.DialogEventHandlers.OITypeDlgHandler psDlg = new WindOINV3.DialogEventHandlers.OITypeDlgHandler(this.objProjectSurrogateCDC, WINDLDR.MainForm.Instance);
                // A new base screen is created and the screen bar shown only when the dialog ends
                // with OK; on cancel the application stays with no project open.
                if (DialogResult.OK == psDlg.OITypeDialog.DialogResult)
                {
                    WNVScreenEntityManager.Default.MainForm.wnvBar.Visible = true;
                    WNVScreenEntityManager.Default.CreateNewScreen("Base Screen", "", false);
                }
            }
        }

        /// <summary>
        /// Tears down the open project in a fixed order and returns true only if every step ran
        /// without throwing. The first exception skips all later steps, is logged, and leaves the
        /// result false, while the open-project list is updated in every case because that call
        /// sits after the catch.
        /// </summary>
        public bool CloseProject(CloseReason reason, bool isCloseWindLDRForcedly = false)
        {
            bool ret = false;
            try
            {
                // reinitialize the monitor manager control tags whenever the project closed (whether it was closed through menu or through WM_QUERYNEWENDING message)
                WNVMonitorManager.Instance.InitializeMonitorManager();

                //Device configuration settings save prompt appears every time user do download project.
                lastDownloadProjectFilesHashDict.Clear();

                // View preferences are saved before screens are closed and the managers are
                // deinitialized; if saving throws, none of the cleanup below runs.
                SaveRAC();
                WNVScreenEntityManager.Default.CloseAllScreens();
                ObjectListManager.Default.ClearObjectList();
                SearchWindowManager.Default.ClearSearchWindow();
                WNVScreenEntityManager.Default.Deinitialize();
                PictureManager.PictureManager.Default.Deinitialize();
                // Setting these shared lookup maps to null drops cached device data from the
                // closed project, so the next project starts without stale entries.
                WNVHelperFunction.ValidateDeviceAddressMap = null;
                WNVHelperFunction.ValidateDeviceAddressDispMap = null;
                WNVHelperFunction.GetSavedDeviceCDCInUsedDeviceListMap = null;
                // The ribbon is reset only when the state is not already NONE, which avoids a
                // needless refresh on a second close.
                if (WNVScreenEntityManager.Default.applicationState != ApplicationState.NONE)
                {
                    //Notify the change screen state event to put the UI to the default state after closing the project
                    WNVScreenEntityManager.Default.UpdateMainRibbonControl(ApplicationState.NONE);
                }

                // Delete the whole symbol table if it is project closing case
                WNV3TagManager.DeleteSymbolTable(-1);

                // Clearing the shared message list and then showing project errors leaves the info
                // window empty for the next project.
                MessageHandler.GetCurrentMessageList().Clear();
                WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                WindOINV3.Windows.PartLibraryManager.Default.Deinitialize();
                Default.ProjectWindowTreeManager.UpdateAllNodeIconsToDefault();
                Default.FinalizeWebPageEditor();
                Default.projectCDC.WebPageCDCList.Clear();
                mainForm.wnvScreenDiagram1.DisposeScreenDiagram();
                //Load default setting after close current project.
                GlobalFunctions.IsUseWindows1252InsteadOfANSI = false;
                GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = false;
                mainForm.IsProjectClosed = true;
                WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.isProjectClosed = true;
                mainForm.nvSystemSetup.ButtonSound.Visible = true;
                mainForm.InitialRibbonForExpansionModuleDownload(false);
                oldProjectName = string.Empty;
                // The result is set before the remaining resets; an exception in any of them still
                // reaches the catch, but the method then returns true.
                ret = true;
                // New empty dictionaries are assigned rather than clearing the old ones, so any
                // code still holding the previous dictionaries keeps the old data unchanged.
                SerializationManager.Default.TotalReadWriteDeviceForBaseScreen = new Dictionary<int, List<READ_DEVICE_INFO>[]>();
                SerializationManager.Default.TotalReadWriteDeviceForPopupScreen = new Dictionary<int, List<READ_DEVICE_INFO>[]>();
                oldProjectConverting = false;
                projectModified = false;
                this.storeSecuritySettingsTopDevice = string.Empty;
                GlobalFunctions.IsImportSecurityScreens = false;
                Default.ProjectWindowTreeManager.RemoveCustomizePasswordInputScreensFolder();

                // The clipboard is cleared only when it holds data in this application's "FORMAT"
                // format, so copied content from other programs is left alone.
                if (Clipboard.ContainsData("FORMAT") == true)
                {
                    Clipboard.Clear();
                }
                TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Clear();
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();

                // The null check comes first because no OI type may be selected yet; the WindLDR
                // process is terminated only for OI types that need it, forcedly when the caller
                // asked.
                if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
                {
                    Default.TerminateWindLDRProcess(isCloseWindLDRForcedly);
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                        Default.SetFT2JDownloadUploadControls(true);
                }

                // The minor-version upgrade helper is reset only when no old-project conversion is
                // running or has completed, so an ongoing conversion keeps its upgrade state.
                if (!GlobalFunctions.IsConvertingOldProject && !Default.IsConverted)
                    CurrentMinorVersionUpgradeHelper.Instance.InitMinorVersionUpgradeHelper(string.Empty);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            AddCurrentProcessAndProjectInOpenProjList();
            return ret;
        }

        /// <summary>
        /// Classifies a screen file by its name prefix, compared case-insensitively. The base
        /// prefix is tested first, so a name that starts with both prefixes counts as a base
        /// screen. The check looks at the very start of the string, so pass the bare file name: a
        /// full path such as the ones GetScreenFiles returns starts with the directory and yields
        /// "Invalid Screen". A null name throws.
        /// </summary>
        public string GetScreenTypeFromFileName(string filename)
        {
            string screenType = "Invalid Screen";

            if (filename.StartsWith(ConfigurationDataBase.Default.ProjectData.QueryScreendataFilePrefix(eScreenType.E_BASE_SCREEN), System.StringComparison.InvariantCultureIgnoreCase))
            {
                screenType = "Base Screen";
            }
            else if (filename.StartsWith(ConfigurationDataBase.Default.ProjectData.QueryScreendataFilePrefix(eScreenType.E_POPUP_SCREEN), System.StringComparison.InvariantCultureIgnoreCase))
            {
                screenType = "Popup Screen";
            }

            return screenType;
        }

        /// <summary>
        /// Lists screen data files in the top level of the folder only, returned as full paths in
        /// the order the file system gives them. Subfolders are not searched, and a missing folder
        /// makes Directory.GetFiles throw.
        /// </summary>
        public List<string> GetScreenFiles(string tempFolderPath)
        {
            String screenExtn = ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn();
            var screenFiles = Directory.GetFiles(tempFolderPath, "*." + screenExtn, SearchOption.TopDirectoryOnly);
            List<string> fileList = new List<string>();
            foreach (var f in screenFiles)
            {
                fileList.Add(f);
            }
            return fileList;
        }

        /// <summary>
        /// Reading this property has a side effect: it copies the layout file from the application
        /// folder into the temporary folder the first time and returns the temporary path.
        /// </summary>
        public string LayoutFilePath
        {

            get
            {
                var src = AppendDirectorySeparator(Application.StartupPath) + layoutFileName;
                // Under WNV4 the source is taken from the ConfigurationData subfolder using only
                // the file name part of layoutFileName, while the destination keeps layoutFileName
                // as given.
                if (GlobalFunctions.IsWNV4)
                    src = AppendDirectorySeparator(Application.StartupPath) + "ConfigurationData\\" + Path.GetFileName(layoutFileName);

                var dest = AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + layoutFileName;

                // An existing destination is never overwritten, so edits made to the temporary
                // copy survive later reads. When the source is missing too, the path is still
                // returned even though no file exists there.
                if(!File.Exists(dest) && File.Exists(src))
                    File.Copy(src, dest);
                
                return dest;
            }

        }

        /// <summary>
        /// Adds one trailing separator only when it is missing, e.g. "C:\Data" becomes "C:\Data\"
        /// while "C:\" is returned unchanged. A null path throws.
        /// </summary>
        public string AppendDirectorySeparator(string filePath)
        {
            //if string doesn't end in backslash
            if (!filePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                //add backslash (C:\ is a).
                return filePath + Path.DirectorySeparatorChar;
            }

            return filePath;
        }

        /// <summary>
        /// Saves the Bitmap data file. This method is also used to convert older version .ITAB files to .ITABX
        /// </summary>
        public void SaveBitmapDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            // With no project name, the current project name is used and the folder argument is
            // replaced by string.Empty, so a folder passed without a name is ignored.
            SerializationManager serializer = SerializationManager.Default;
            if (string.IsNullOrEmpty(projectName))
            {
                serializer.SaveBitmapDataFile(Default.ProjectName, PictureManager.PictureManager.Default.PictureBrowserCDC, string.Empty);
            }
            else
            {
                serializer.SaveBitmapDataFile(projectName, PictureManager.PictureManager.Default.PictureBrowserCDC, temporaryFolderPath);
            }
        }

        /// <summary>
        /// Saves the Compressed Bitmap data file. This method is also used to convert older version .ITAB files to .ITABX
        /// </summary>
        public void SaveCompressedBitmapDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            // Same choice as the plain bitmap save: an empty project name switches to the current
            // project and drops the supplied folder. No picture browser object is passed here,
            // unlike the uncompressed save.
            SerializationManager serializer = SerializationManager.Default;

            if (string.IsNullOrEmpty(projectName))
            {
                serializer.SaveCompressedBitmapDataFile(Default.ProjectName, string.Empty);
            }
            else
            {
                serializer.SaveCompressedBitmapDataFile(projectName, temporaryFolderPath);
            }
        }


        /// <summary>
        /// Reads BitmapDataFile
        /// </summary>
        public void ReadBitmapDataFile(string projectName, string tempProjectPath)
        {
            SerializationManager serializer = SerializationManager.Default;

            // In normal mode the pictures are read into the main picture browser. In reuse-screen
            // mode they go into a fresh, separate browser, so the main picture list is left as it
            // was.
            if (!GlobalFunctions.IsReuseScreen)
            {
                serializer.ReadBitmapDataFile(projectName, PictureManager.PictureManager.Default.PictureBrowserCDC, tempProjectPath);
            }
            else
            {
                PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC = new PictureBrowserCDC();
                ////Addded to avoid duplicate adding of pictures
                PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC.IsReuseScreen = true;
                serializer.ReadBitmapDataFile(projectName, PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC, tempProjectPath);
                PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC.IsReuseScreen = false;
            }
        }
        

        /// <summary>
        /// Always reads the file for the current project name; there is no overload for another
        /// project or folder.
        /// </summary>
        public void ReadCompressedBitmapDataFile()
        {
            SerializationManager.Default.ReadCompressedBitmapDataFile(Default.ProjectName);
        }

        /// <summary>
        /// Replaces the main view-settings object with a new one built from configuration values
        /// and sets each matching ribbon check box to the same value. Each flag is false only when
        /// its status string is exactly "0000000000"; any other string, including an empty one,
        /// makes it true.
        /// </summary>
        public void LoadRACCDC()
        {
            // The old instance is still held by open screens until SetScreenRACCDC runs at the
            // end, so the final call must stay after all the settings.
            mainRACCDC = new RACCDC();

            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetPartNameCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowPartName = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxPartName.Checked = false;
            }
            else
            {
                mainRACCDC.ShowPartName = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxPartName.Checked = true;
            }
            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDeviceAddressCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowDeviceName = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxDeviceAddress.Checked = false;
            }
            else
            {
                mainRACCDC.ShowDeviceName = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxDeviceAddress.Checked = true;
            }
            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowCommandsCheckStatus() == "0000000000")
            {
                mainRACCDC.DrawCommandObject = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxCommand.Checked = false;
            }
            else
            {
                mainRACCDC.DrawCommandObject = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxCommand.Checked = true;
            }
            // Unlike the flags around it, overlay is true only for the exact string "0100000001"
            // and has no check box to update.
            mainRACCDC.ShowOverlay = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowOverlayAllCheckStatus() == "0100000001";

            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowPopupScreenCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowPopupScreenFrame = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxPopupScreen.Checked = false;
            }
            else
            {
                mainRACCDC.ShowPopupScreenFrame = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxPopupScreen.Checked = true;
            }
            SetLayerValue();
            //right side Widowns
            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowDisplayCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowSecurityGrpDisplay = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxDisplay.Checked = false;
            }
            else
            {
                mainRACCDC.ShowSecurityGrpDisplay = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxDisplay.Checked = true;
            }
            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowDInputOnRibboneCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowSecurityGrpInput = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxInput.Checked = false;
            }
            else
            {
                mainRACCDC.ShowSecurityGrpInput = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxInput.Checked = true;
            }
            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowTriggerConditionCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowTriggerCondition = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxTriggerCondition.Checked = false;
            }
            else
            {
                mainRACCDC.ShowTriggerCondition = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxTriggerCondition.Checked = true;
            }

            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetShowGridLineConditionCheckStatus() == "0000000000")
            {
                mainRACCDC.ShowGridLine = false;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxGridLine.Checked = false;
            }
            else
            {
                mainRACCDC.ShowGridLine = true;
                WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxGridLine.Checked = true;
            }
            // The zoom factor is loaded only when no zoom is set yet, so a zoom chosen during the
            // session survives a reload. The factor is scaled to a percent and the cast cuts off
            // any fraction, e.g. 1.5 becomes 150.
            if (WNVScreenEntityManager.Default.ZoomValue == 0)
            {
                WNVScreenEntityManager.Default.ZoomValue = (Int32)(WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryZoomFactor() * 100);
            }

            //PC-9
            if (ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementAddress())
            {
                WNVScreenEntityManager.Default.MainForm.NVEditing.btnIncrementAddress.Checked = true;
                WNVScreenEntityManager.Default.MainForm.NVEditing.IntegerIncrementAddress.Enabled = true;
                WNVScreenEntityManager.Default.MainForm.NVEditing.lblIncrementAddress.Enabled = true;
                WindOINV4OptionsCDC.Instance.EnableIncrementAddress = true;
            }
            else
            {
                WNVScreenEntityManager.Default.MainForm.NVEditing.btnIncrementAddress.Checked = false;
                WNVScreenEntityManager.Default.MainForm.NVEditing.IntegerIncrementAddress.Enabled = false;
                WNVScreenEntityManager.Default.MainForm.NVEditing.lblIncrementAddress.Enabled = false;
                WindOINV4OptionsCDC.Instance.EnableIncrementAddress = false;
            }

            if (ConfigurationDataBase.Default.QueryUserSettingsTextAutoResize())
            {
                WNVScreenEntityManager.Default.MainForm.NVEditing.BtnAutoResize.Checked = true;
                WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = true;
            }
            else
            {
                WNVScreenEntityManager.Default.MainForm.NVEditing.BtnAutoResize.Checked = false;
                WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = false;
            }

            // The bit-number increment updates only the ribbon controls; no options field is set
            // here, unlike the address increment.
            if (ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementBitNumber())
            {
                WNVScreenEntityManager.Default.MainForm.NVEditing.btnIncrementBitNumber.Checked = true;
                WNVScreenEntityManager.Default.MainForm.NVEditing.integerIncrementBitNumber.Enabled = true;
                WNVScreenEntityManager.Default.MainForm.NVEditing.lblIncrementBitNumber.Enabled = true;
            }
            else
            {
                WNVScreenEntityManager.Default.MainForm.NVEditing.btnIncrementBitNumber.Checked = false;
                WNVScreenEntityManager.Default.MainForm.NVEditing.integerIncrementBitNumber.Enabled = false;
                WNVScreenEntityManager.Default.MainForm.NVEditing.lblIncrementBitNumber.Enabled = false;
            }

            // The increment values are loaded whether or not their features are enabled, so
            // turning a feature on later shows the stored value.
            WNVScreenEntityManager.Default.MainForm.NVEditing.IntegerIncrementAddress.Value = ConfigurationDataBase.Default.QueryUserSettingsIncrementAddress();
            WindOINV4OptionsCDC.Instance.IncrementAddress = ConfigurationDataBase.Default.QueryUserSettingsIncrementAddress();
            WNVScreenEntityManager.Default.MainForm.NVEditing.integerIncrementBitNumber.Value = ConfigurationDataBase.Default.QueryUserSettingsIncrementBitNumber();
            Default.SetImeModeOfDeviceOrTriggerConditionOnObjectList();
            SetScreenRACCDC();
        }

        /// <summary>
        /// Gives every open screen the same main view-settings instance, so a later change to that
        /// object shows on all screens. Each screen is cast to DrawScreen, and any other
        /// IDrawScreen implementation throws InvalidCastException.
        /// </summary>
        public void SetScreenRACCDC()
        {
            foreach (IDrawScreen ds in WNVScreenEntityManager.Default.ScreenList.List)
            {
                ((DrawScreen)ds).raccdc = Default.MainRACCDC;
            }
        }

        /// <summary>
        /// Writes the view settings to the VIEW section of the preferences INI file and then writes
        /// and refreshes the profile so the file and the cache agree. Nothing is written when no
        /// view-settings object exists yet, for example when closing before LoadRACCDC has run.
        /// </summary>
        public void SaveRAC()
        {
            if (Default.MainRACCDC != null)
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_PART_NAME", Default.MainRACCDC.ShowPartName);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_DEVICE", Default.MainRACCDC.ShowDeviceName);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_POPUP_SCREEN", Default.MainRACCDC.ShowPopupScreenFrame);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SECURITY_GRP_DISPLAY", Default.MainRACCDC.ShowSecurityGrpDisplay);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SECURITY_GRP_INPUT", Default.MainRACCDC.ShowSecurityGrpInput);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_TRG_CONDTN", Default.MainRACCDC.ShowTriggerCondition);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_GRIDLINE", Default.MainRACCDC.ShowGridLine);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_CMD_OBJ", Default.MainRACCDC.DrawCommandObject);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_CCFRAME", Default.MainRACCDC.ShowCCFrame);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_FRONT_LAYER", Default.MainRACCDC.IsFrontLayerSelected);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.UpdateIniValue("NV4PREFERENCES.INI", "VIEW", "SHOW_ALL_OVERLAY_SCREEN", Default.MainRACCDC.ShowOverlay);
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Write();
                Configuration.Default.Profiles["NV4PREFERENCES.INI"].Refresh();
            }
        }

        public void OpenPreventiveMaintenanceSettings()
        {
            // Any exception thrown while building the preventive maintenance dialog handler is
            // logged instead of reaching the caller.
            try
            {
                WindOINV3.DialogEventHandlers.PreventiveMaintenanceSettingsDlgHandler dlg = new WindOINV3.DialogEventHandlers.PreventiveMaintenanceSettingsDlgHandler(Default.PreventiveMaintenanceCDC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Displays the Src/Dest usgage Info as well as Error information in the InfoEditorWindow.
        /// </summary>
        /// 
        /// <param name="selectedScriptID"></param>
        public void ShowScriptInfo(int selectedScriptID)
        {
            // The info data and message list must be filled before the window title and messages
            // are shown, because ShowErrorMessages shows whatever the message list holds at that
            // moment.
            CreateandDisplayInfoWindowInformation(selectedScriptID);
            WNVScreenEntityManager.Default.MainForm.dockContainerInfoWindow.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_INFO_WINDOW_50"), selectedScriptID);
            WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowErrorMessages();
        }

        /// <summary>
        /// Rebuilds the script usage table from scratch and fills the shared message list. Screen
        /// parts are gathered one screen at a time and handed to
        /// CreateInfoWindowDataForScriptUsage, while global and cyclic script hits are added
        /// straight to the table with a matching message each.
        /// </summary>
        private void CreateandDisplayInfoWindowInformation(int selectedScriptID)
        {
            MessageHandler.GetCurrentMessageList().Clear();

            // A new table is made on every call, so rows from an earlier script query never mix
            // in; the column names must match the keys SetInfoDataList writes.
            infoData = new System.Data.DataTable();
            infoData.Columns.Add("Object", typeof(object));
            infoData.Columns.Add("Number", typeof(Int32));
            infoData.Columns.Add("Type", typeof(String));

            //Get all Screen objects and check their script ID to see if it is used.
            for (int screenIndex = 0; screenIndex < WNVScreenEntityManager.Default.ScreenList.Count; ++screenIndex)
            {
                DrawScreen drawScreen = (DrawScreen)WNVScreenEntityManager.Default.ScreenList[screenIndex];
                // Rows are collected per screen; rows from NewRow are detached, so they join the
                // table only through the call after the component loop.
                List<DataRow> infoDataList = new List<DataRow>();
                List<WindOINV3.Common.IComponent> screenComponentList = ((ScreenPropertyComponent)drawScreen.GetComponent()).ComponentList;
                for (int componentIndex = 0; componentIndex < screenComponentList.Count; ++componentIndex)
                {
                    WindOINV3.Common.IComponent component = screenComponentList[componentIndex];
                    // Top-level parts are checked directly and groups are searched recursively;
                    // other component types are skipped.
                    if(component  is WindOINV3.Data.DataObjects.PartObjectComponent)
                    {
                        SetInfoDataList(component, selectedScriptID, drawScreen, infoDataList);
                    }
                    else if (component is GroupComponent)
                    {
                        AddGroupComponentToDataList((GroupComponent)component, selectedScriptID, drawScreen, infoDataList);
                    }
                }
                CreateInfoWindowDataForScriptUsage(infoDataList.ToArray());
            }

            //Get all the Global Script objects
            for (int projectSrcIndex = 0; projectSrcIndex < 16; ++projectSrcIndex)
            {
                ProjectScriptCDC projectScriptCDC = Default.MultipleProjectScriptCDC[projectSrcIndex];
                if (selectedScriptID == (int)projectScriptCDC.ScriptID)
                {
                    // The row stores the zero-based slot index, while the message shows it
                    // one-based: slot index 3 appears as the dialog title followed by 4.
                    infoData.Rows.Add(new object[] { projectScriptCDC, projectSrcIndex, string.Empty });
                    string errorDescription = string.Format("{0}", XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50") + " " + (projectSrcIndex + 1).ToString());
                    IError error = new WindLDR.MessageHandler.Error("Test Project", 0, 1, errorDescription, new Point(0, 0), new Point(0, 0));
                    error.Target = projectScriptCDC;
                    MessageHandler.GetCurrentMessageList().AddMessage(error, true);
                }
            }

            // The cyclic script counts as used only when its option setting is 1; its row uses -1
            // as the number because it belongs to no screen or slot.
            if (selectedScriptID == Default.projectSettingCDC.ScriptID && Default.projectSettingCDC.OptionSettings == 1)
            {

                infoData.Rows.Add(new object[] { Default.projectSettingCDC, -1, string.Empty });
                string errorDescription = string.Format("{0}", XMLResourceManager.Default.GetMLString("WNV_CYCLIC_SCRIPT_USED_50"));
                IError error = new WindLDR.MessageHandler.Error("Test Project", 0, 1, errorDescription, new Point(0, 0), new Point(0, 0));
                error.Target = Default.projectSettingCDC;
                MessageHandler.GetCurrentMessageList().AddMessage(error, true);
            }
        }

        /// <summary>
        /// Walks a group depth first in list order, descending into nested groups and checking each
        /// part, so found rows keep the on-screen component order. Nested groups are detected by
        /// the "GROUP" type string, not by type as at the top level.
        /// </summary>
        private void AddGroupComponentToDataList(GroupComponent groupComponent, int selectedScriptID, DrawScreen screen, List<DataRow> infoDataList)
        {
            for (int i = 0; i < groupComponent.ComponentList.Count; ++i)
            {
                WindOINV3.Common.IComponent component = groupComponent.ComponentList[i];
                if(component.ComponentType == "GROUP")
                {
                    AddGroupComponentToDataList((GroupComponent)component, selectedScriptID, screen, infoDataList);
                }
                else if(component is WindOINV3.Data.DataObjects.PartObjectComponent)
                {
                    SetInfoDataList(component, selectedScriptID, screen, infoDataList);
                }        
            }
        }

        /// <summary>
        /// Adds a row for each match of the selected script on this part. A part with its own
        /// nonzero script ID is judged only on that ID, and its commands are not checked. Rows
        /// record the screen's number and type, not the part's. Because zero is never treated as a
        /// match, a selected ID of 0 adds no rows here.
        /// </summary>
        private void SetInfoDataList(WindOINV3.Common.IComponent component, int selectedScriptID, DrawScreen screen, List<DataRow> infoDataList)
        {
            WindOINV3.Data.DataObjects.PartObjectComponent partObjectComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)component;
            if (partObjectComponent.partDataCDC.ScriptID != 0)
            {
                if (selectedScriptID == (int)partObjectComponent.partDataCDC.ScriptID)
                {
                    DataRow newRow = infoData.NewRow();
                    newRow["Object"] = component;
                    newRow["Number"] = screen.GetComponent().Number;
                    newRow["Type"] = screen.GetComponent().Type;
                    infoDataList.Add(newRow);
                }
            }
            else if (partObjectComponent.partDataCDC.EntityType == eEntityType.EDITABLE_NUMBER || partObjectComponent.partDataCDC.EntityType == eEntityType.NUMBER_PAD)
            {
                if (((MultiFunctionButtonCDC)(object)partObjectComponent.partDataCDC).LstCommandType.Count > 0)
                {
                    foreach (var command in ((MultiFunctionButtonCDC)(object)partObjectComponent.partDataCDC).LstCommandType)
                    {

                        // Each matching command adds its own row, so a part with two commands that
                        // use script 5 gives two rows when 5 is selected.
                        if (command.ScriptID != 0 && selectedScriptID == (int)command.ScriptID)
                        {
                            DataRow newRow = infoData.NewRow();
                            newRow["Object"] = component;
                            newRow["Number"] = screen.GetComponent().Number;
                            newRow["Type"] = screen.GetComponent().Type;
                            infoDataList.Add(newRow);
                        }
                    }
                }
            }
        }
        #endregion Functions
    }
}
