/*
 * Reads and writes the project's per-feature settings files through the shared
 * SerializationManager singleton, and prepares and guards project opening and saving. The log,
 * multimedia, message library, sound and script methods choose a project name and folder, then
 * hand a CDC object held on Default to the serializer to fill or write. The log-setting and script
 * methods first assign the NV3 symbol table to the serializer, which stays set on the singleton
 * afterwards. BeforeLoadProject tears down screens and handlers and replaces the project and
 * recipe CDCs with fresh instances. The private AB and DRAVEVIO helpers copy per-document tag and
 * configuration data into the Ethernet parameter array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using WindOINV3.CDC;
using Data.Core;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserAccount;
using WindOINV3.Windows;
using WindOINV3.Serialization;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.Common;
using WindOINV3.PictureManager;
using WindOINV3.TriggerConditionManager;
using WindLDR.MessageHandler;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.WindLDRManager;
using WindOINV4.TagManager;
using CrossReference;
using WindLDR.CommonInterfaces.TagManager;
using TCE;
using WindOINV4.NV4Converter;
using WindOINV4.CommonDialog;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using System.Runtime.CompilerServices;

namespace WindOINV3
{
    public partial class WNVManager
    {
        #region SAVE LOG DATA FILE
        /// <summary>
        /// With an empty projectName the file is saved under Default.NewProjectName and no folder
        /// is passed. Any temporaryFolderPath given alongside an empty name is ignored, because the
        /// branch tests projectName only.
        /// </summary>
        public void SaveLogSettingDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager sManager = SerializationManager.Default;
            // The symbol table is set on the shared serializer before saving and is not reset
            // afterwards, so later serializer calls see the same table.
            sManager.SymbolTable = Default.NV3SymbolTable;

            if (string.IsNullOrEmpty(projectName))
            {
                sManager.SaveLogSettingFile(Default.projectCDC, Default.NewProjectName);                
            }
            else
            {
                sManager.SaveLogSettingFile(Default.projectCDC, projectName, temporaryFolderPath);
            }
        }
        #endregion

        #region SAVE MULTIMEDIA SETTING DATA FILE
        /// <summary>
        /// Save Multimedia data file
        /// </summary>
        public void SaveMultimediaSettingsDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager sManager = SerializationManager.Default;
            // Uses the same empty-name rule as the log save: Default.NewProjectName with no
            // folder, otherwise the given name and folder. Unlike the log save, no symbol table is
            // assigned here.
            if (string.IsNullOrEmpty(projectName))
            {
                sManager.SaveMultimediaSettingsFile(Default.MultimediaCDC, Default.NewProjectName);
            }
            else
            {
                sManager.SaveMultimediaSettingsFile(Default.MultimediaCDC, projectName, temporaryFolderPath);
            }
        }
        #endregion

        #region GET PROJECT NAME
        /// <summary>
        /// Get project name from t2f
        /// </summary>
        public string GetCorrectProjectName(string temporaryFolderPath)
        {

            // The search pattern is "*." plus this extension, so the extension is expected without
            // a leading dot.
            string projectExt = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();
            // Directory.GetFiles throws if the folder does not exist, and nothing here catches it.
            string[] fileArry = Directory.GetFiles(temporaryFolderPath, "*." + projectExt);
            string corProjectName = string.Empty;

            // With no matching file the result is an empty string. With several matches only the
            // first entry GetFiles returns is read, and GetFiles makes no promise about order.
            if (fileArry.Length != 0)
            {
                corProjectName = new ProjectSO().GetProjectNameFromT2F(fileArry[0]);
            }

            return corProjectName;
        }

        /// <summary>
        /// Handles three cases. Exactly one project file gives the name read from that file. Two or
        /// more files give the name stored in project.dat, but only if some file path contains it.
        /// Zero files give an empty string. failFonundPN is written only in the multi-file branch,
        /// so its incoming value is returned unchanged in the zero- and one-file cases.
        /// </summary>
        public string GetProjecNameAfterNV2Decompression(string temporaryFolderPath, ref bool failFonundPN)
        {
            string projectName = string.Empty;
            string projectExt = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();
            string[] fileArry = Directory.GetFiles(temporaryFolderPath, "*." + projectExt);
            if (fileArry.Length == 1)
            {
                projectName = new ProjectSO().GetProjectNameFromT2F(fileArry[0]);
            }
            else if (fileArry.Length >= 2)
            {//if t2f file more than one ,then get project name by project.dat
                // With several candidate files the name is taken from project.dat in the same
                // folder rather than from any file's content.
                string pNInProjectDat = ConfigurationDataBase.Default.GetPNFromProjectDat(temporaryFolderPath);
                // Set to true before the search and cleared only on a match, so a missing or
                // unmatched project.dat name leaves it true with an empty result.
                failFonundPN = true;
                for (int t2fIndex = 0; t2fIndex < fileArry.Length; t2fIndex++)
                {
                    // Contains tests the whole path, not just the file name. For example, a
                    // project.dat name of Line1 matches both ...\Line1.t2f and ...\Line12.t2f, and
                    // the loop stops at whichever comes first.
                    if (!string.IsNullOrEmpty(pNInProjectDat) && fileArry[t2fIndex].Contains(pNInProjectDat))
                    {
                        // The returned name is the project.dat text itself, not a name read from
                        // the matched file.
                        projectName = pNInProjectDat;
                        failFonundPN = false;
                        break;
                    }

                }
            }
            return projectName;
        }
        #endregion

        #region Update Project Name
        public bool UpdateProjectNameForT2F(string t2fFilePath)
        {
            // Delegates to a new ProjectSO, and its boolean result is returned unchanged.
            return new ProjectSO().UpdateProjectNameForT2F(t2fFilePath);
        }
        #endregion

        #region BEFORE LOAD PROJECT
        /// <summary>
        /// Before load project
        /// </summary>
        public void BeforeLoadProject()
        {
            // Both closed flags are cleared first. The teardown steps then dispose screens,
            // release event handlers and clear the diagram before any new project data exists.
            mainForm.IsProjectClosed = false;
            DeviceCommunication.DeviceCommunicationManager.Default.isProjectClosed = false;
            DeleteSecurityScreens();
            WNVScreenEntityManager.Default.WorkSpaceScreenList.DisposeScreenList();
            Default.ProjectWindowTreeManager.ReleaseEventHandlers();
            WNVScreenEntityManager.Default.ReleaseEventHandlers();
            mainForm.wnvScreenDiagram1.DisposeScreenDiagram();
            // A symbol table from CreateSymbolTable is registered with the tag manager before the
            // new project CDC is created.
            Default.WNV3TagManager.AddSymbolTable(CreateSymbolTable(-1));
            // Replaces the project and recipe CDCs with fresh objects, so code still holding the
            // old instances does not see data loaded afterwards.
            projectCDC = new WindOINV3.CDC.ProjectCDC();
            recipeSettingsCDC = new RecipeDataSettingCDC(64, 16);
        }
        #endregion

        #region FILE DIALOG OK
        /// <summary>
        /// File dialog ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Does nothing unless a project file is open. Setting e.Cancel to true keeps the save
            // dialog open so the user can choose another name.
            if (!string.IsNullOrEmpty(Default.CurrentProjectFileName))
            {
                string oldPath = Default.PreviewFilePath;
                string newPath = string.Empty;
                newPath = ((System.Windows.Forms.FileDialog)sender).FileName;
                // Same path as the preview file. If the project is unsaved and the file exists, a
                // warning with only an OK button is shown, and OK keeps the dialog open. If the
                // file does not exist the dialog closes. If the project is already saved, e.Cancel
                // is left as it came.
                if (oldPath == newPath)
                {
                    if (!Default.IsProjectSaved)
                    {

                        if (File.Exists(newPath))
                        {
                            DialogResult dr = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DIFF_VERSION_SAVEAS_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (dr == DialogResult.OK)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            e.Cancel = false;
                            return;
                        }
                    }
                }
                else
                {
                    // Different path. An existing file triggers a Yes/No overwrite prompt: Yes
                    // lets the dialog close, No keeps it open. A path with no existing file leaves
                    // e.Cancel untouched.
                    if (File.Exists(newPath))
                    {
                        // Only the file name, not the full path, is inserted into the prompt text.
                        string existedPrjName = Path.GetFileName(newPath);
                        DialogResult dr = MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_DIFF_VERSION_SAVEAS_EXISTS_FILE_50"),
                        existedPrjName), XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_EXISTED_PROJECT_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            e.Cancel = false;
                            return;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region CONFIRM TO OPEN ENTER PASSWORD DIALOG
        /// <summary>
        /// Show the enter password dialog when the project is protected
        /// </summary>
        /// <param name="isReuse"></param>
        /// <returns>false if the password dialog was not confirmed</returns>
        public bool ConfirmToOpenEnterPasswordDialog(bool isReuse = false)
        {
            // Returns true unless a password dialog is shown and closed with a result other than
            // OK.
            bool canOpen = true;
            bool usePasswordToOpen;
            // Open-password mode needs the option checked and a password that is not the empty
            // string.
            if (UserManagerCDC.Instance.UsePasswordToOpenProject == eCheckState.E_CHECKED &&
                UserManagerCDC.Instance.ProjectOpenUserPassword != string.Empty)
            {
                usePasswordToOpen = true;
            }
            else
            {
                usePasswordToOpen = false;
            }

            bool hasUserPassword = false;
            // With security functions enabled, the search looks for a user with a non-empty
            // password in any group whose GroupAuthority has the bit at position 0 set. The inner
            // break ends the group scan, and the outer check then ends the user scan at the first
            // such user.
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                List<UserPasswordCDC> userPasswordList = UserManagerCDC.Instance.UserPasswordCDCArry;
                for (int userIndex = 0; userIndex < userPasswordList.Count; userIndex++)
                {
                    if (!string.IsNullOrEmpty(userPasswordList[userIndex].UserPassword))
                    {
                        for (int groupIndex = 0; groupIndex < userPasswordList[userIndex].GroupPassword.Count; groupIndex++)
                        {
                            if (BitOperations.GetBitAtPosition(userPasswordList[userIndex].GroupPassword[groupIndex].GroupAuthority, 0))
                            {
                                hasUserPassword = true;
                                break;
                            }
                        }
                        if (hasUserPassword)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Without security functions, only the first user's password is considered, and an
                // empty user list counts as having no password.
                hasUserPassword = UserManagerCDC.Instance.UserPasswordCDCArry.Count > 0 &&
                                  UserManagerCDC.Instance.UserPasswordCDCArry[0].UserPassword != string.Empty;
            }

            if (usePasswordToOpen || hasUserPassword)
            {
                // The open-password form of the dialog is built first. When only a user password
                // applies, that instance is disposed and replaced with the user-login form, so
                // just one dialog is ever shown.
                EnterPasswordDialog enterPasswordDialog = new EnterPasswordDialog(PrivilegedSecurityGroup.NONE, usePasswordToOpen, UserManagerCDC.Instance.UserPasswordCDCArry);
                if (!usePasswordToOpen)
                {
                    enterPasswordDialog.Dispose();
                    enterPasswordDialog = new EnterPasswordDialog(false, 1, (CommandAO)null, UserManagerCDC.Instance.UserPasswordCDCArry);
                }
                if (enterPasswordDialog.ShowDialog() != DialogResult.OK)
                {
                    canOpen = false;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly after the result is read.
                enterPasswordDialog.Dispose();
            }
            return canOpen;
        }
        #endregion

        #region Read Log Settings Data File
        /// <summary>
        /// Read log settings file
        /// </summary>
        public void ReadLogSettingDataFile()
        {
            // A non-empty VersionUpProjectName takes precedence over ProjectName when choosing
            // which log settings file to read.
            Default.OperationLogFlag = true;
            SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;

            if (string.IsNullOrEmpty(Default.VersionUpProjectName))
            {
                SerializationManager.Default.ReadLogSettingFile(Default.projectCDC, Default.ProjectName);
            }
            else
            {
                SerializationManager.Default.ReadLogSettingFile(Default.projectCDC, Default.VersionUpProjectName);
            }

            //Update Alarm log settings if text id is not exist then set text id as zero.
            for (int i = 0; i < projectCDC.AlarmLogSettingsCDC.NoOfBlocks * 16; i++)
            {
                // Visits 16 alarm channels per block. For example, 3 blocks give indices 0 to 47,
                // so AlarmLogChannelArray must hold at least NoOfBlocks * 16 entries or the
                // indexer throws.
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.AlarmLogSettingsCDC.AlarmLogChannelArray[i].TextID, 0, UsedIDCntFlg.Check);
            }

            //Update Channel settings if text id is not exist then set text id as zero.
            for (int i = 0; i < projectCDC.ChannelDataSettingCDC.ChannelDataArray.Count; i++)
            {
                // Each channel's title ID is checked, followed by the text ID of every advanced
                // setting under that channel.
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary((int)projectCDC.ChannelDataSettingCDC.ChannelDataArray[i].TitleTextID, 0, UsedIDCntFlg.Check);
                for (int j = 0; j < projectCDC.ChannelDataSettingCDC.ChannelDataArray[i].AdvancedChannelSettingArray.Count; j++)
                {
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary((int)projectCDC.ChannelDataSettingCDC.ChannelDataArray[i].AdvancedChannelSettingArray[j].TextID, 0, UsedIDCntFlg.Check);
                }
            }

            //Update Operation log settings if text id is not exist then set text id as zero.
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDSamplingTime, 0, UsedIDCntFlg.Check);
            // These operation-log text IDs are checked unconditionally, whatever the event-name
            // mode.
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDUser, 0, UsedIDCntFlg.Check);
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDScreenNo, 0, UsedIDCntFlg.Check);
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDEventName, 0, UsedIDCntFlg.Check);
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDPartname, 0, UsedIDCntFlg.Check);
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDDevice, 0, UsedIDCntFlg.Check);
            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDChangedTo, 0, UsedIDCntFlg.Check);

            // The six per-event text IDs are checked only when the text browser is used for event
            // names. Otherwise they are left as read from the file.
            if (projectCDC.OperationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
            {
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDPowerON, 0, UsedIDCntFlg.Check);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen, 0, UsedIDCntFlg.Check);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDChangeUsers, 0, UsedIDCntFlg.Check);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode, 0, UsedIDCntFlg.Check);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDPressButtons, 0, UsedIDCntFlg.Check);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(projectCDC.OperationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice, 0, UsedIDCntFlg.Check);
            }
        }
        #endregion

        #region READ MULTIMEDIA SETTING DATA FILE
        /// <summary>
        /// Read Multimedia data file
        /// </summary>
        public void ReadMultimediaSettingDataFile()
        {
            // The MLIB subfolder of the temporary folder is created if missing before the
            // multimedia settings are read.
            string serverExtn = Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "MLIB";
            if (!Directory.Exists(serverExtn))
                Directory.CreateDirectory(serverExtn);

            // Reads under ProjectName only; VersionUpProjectName is not consulted here, unlike the
            // log read.
            SerializationManager.Default.ReadMultimediaSettingsFile(Default.MultimediaCDC, Default.ProjectName);
        }
        #endregion

        #region READ Sound SETTING DATA FILE
        /// <summary>
        /// Read Sound data file
        /// </summary>
        public void ReadSoundSettings()
        {
            // When the current OI type has no sound file support, nothing is read and no SLIB
            // folder is created.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                string serverExtn = Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "SLIB";
                if (!Directory.Exists(serverExtn))
                    Directory.CreateDirectory(serverExtn);

                SerializationManager.Default.ReadSoundSettingsFile(Default.projectCDC.SoundSettingsCDC, Default.ProjectName);
            }
        }
        #endregion

        #region READ SCRIPT FILE DATA

        /// <summary>
        /// Read script file data
        /// </summary>
        /// <param name="projectName"></param>
        public void ReadScriptFileData(string projectName, string tempProjectPath)
        {
            SerializationManager sManager = SerializationManager.Default;
            sManager.SymbolTable = Default.NV3SymbolTable;
            // Reuse-screen mode fills a separate list. In either mode a new SortedList replaces
            // the previous one, so scripts from earlier reads are discarded rather than merged.
            if (!GlobalFunctions.IsReuseScreen)
            {
                Default.ScriptListWNV = new SortedList<int, IScript>();
                sManager.ReadScriptFileData(Default.ScriptListWNV, projectName, tempProjectPath, Default.projectSettingCDC);
            }
            else
            {
                Default.reuseScreenScriptListWNV = new SortedList<int, IScript>();
                sManager.ReadScriptFileData(Default.reuseScreenScriptListWNV, projectName, tempProjectPath, Default.projectSettingCDC);
            }
        }

        #endregion
        #region ABT
        private void RefreshABTagCrossReference()
        {
            try
            {
                // Document positions start at 1, so the entry at position 0 is skipped. Each index
                // pairs the document at that position in DocMgr.Documents.Values with the
                // program-file count, and ElementAt walks the sequence again for every index.
                for (int index = 1; index < NV3ProgramFiles.Default.programFilesForAll.Count; index++)
                {
                    Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index);
                    if (doc.PrgFile.IsABNativeTag() && null != doc.ABTagInformation)
                    {
                        TCEManager.Instance.UpdateCRWDataForABNativeTag(doc, false);
                    }
                    // Micro800 controller tags use the same update call as native tags, so a
                    // document meeting both tests is updated twice.
                    if (doc.PrgFile.IsABMicro800ControllerTag() && null != doc.ABTagInformation)
                    {
                        TCEManager.Instance.UpdateCRWDataForABNativeTag(doc, false);
                    }
                    // DRAVEVIO documents use a separate update call and need DRAVEVIOInfo instead
                    // of ABTagInformation.
                    if (doc.PrgFile.IsDRAVEVIOProtocol() && null != doc.DRAVEVIOInfo)
                    {
                        TCEManager.Instance.UpdateCRWABBTotalFlow(doc, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining documents from being processed. It is logged
                // and not rethrown.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void SetABTagDataFile()
        {
            try
            {
                for (int index = 1; index < NV3ProgramFiles.Default.programFilesForAll.Count; index++)
                {
                    Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index);
                    if (doc.PrgFile.IsABNativeTag() && null != doc.ABTagInformation)
                    {
                        // Document position index maps to Ethernet slot index - 1, so document 1
                        // fills ArrEthernetParamInfo[0]. The entry is read into a local, changed
                        // and stored back into the same slot.
                        WindOINV3.CDC.ParameterInfo info = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1];
                        info.ABTagFileName = doc.ABTagInformation.TagFileName;
                        // The path field receives the bare tag file name, the same value as the
                        // name field.
                        info.ABTagFilePath = info.ABTagFileName;
                        projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1] = info;
                    }
                    if (doc.PrgFile.IsABMicro800ControllerTag() && null != doc.ABTagInformation)
                    {
                        WindOINV3.CDC.ParameterInfo info = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1];
                        info.ABTagFileName = doc.ABTagInformation.TagFileName;
                        info.ABTagFilePath = info.ABTagFileName;
                        projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1] = info;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        private void SetDRAVEVIOConfigure()
        {
            try
            {
                for (int index = 1; index < NV3ProgramFiles.Default.programFilesForAll.Count; index++)
                {
                    Document doc = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index);
                    if (doc.PrgFile.IsDRAVEVIOProtocol() && null != doc.DRAVEVIOInfo)
                    {
                        // Uses the same index - 1 mapping as the AB tag helper but assigns
                        // ApplicationInfo straight through the indexer.
                        projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[index - 1].ApplicationInfo =
                                doc.DRAVEVIOInfo.ConfigureApplication;
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other helpers, a failure on one document skips every later one and is
                // only logged.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
        /// <summary>
        /// To Save Message library data file into CDC
        /// </summary>
        /// <param name="projectName">Project Name</param>
        /// <param name="temporaryFolderPath">Temporary Folder Path</param>
        public void SaveMessageLibraryDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager sManager = SerializationManager.Default;
            // An empty projectName falls back to Default.ProjectName, not the NewProjectName used
            // by the log and multimedia saves, and passes an empty folder.
            if (string.IsNullOrEmpty(projectName))
            {
                sManager.SaveMessageLibraryDataFile(Default.MessageBrowserCDC, Default.ProjectName, "");
            }
            else
            {
                sManager.SaveMessageLibraryDataFile(Default.MessageBrowserCDC, projectName, temporaryFolderPath);
            }
        }

        #region Message browser
        /// <summary>
        /// Read Message browser data file
        /// </summary>
        /// <param name="projectName">Project Name</param>
        /// <param name="tempfolderPath">Temporary Folder Path</param>
        public void ReadMessageLibraryDataFile(string projectName, string tempfolderPath)
        {
            SerializationManager sManager = SerializationManager.Default;
            // A new CDC is seeded with the text-group count, default group and switch group of the
            // current one before the serializer fills it. All other fields start from a fresh
            // instance.
            MessageBrowserCDC messageBrowserCDC = new MessageBrowserCDC();

            if (!GlobalFunctions.IsReuseScreen)
            {
                messageBrowserCDC.NumberOfTextGroups = Default.MessageBrowserCDC.NumberOfTextGroups;
                messageBrowserCDC.DefaultTextGroup = Default.MessageBrowserCDC.DefaultTextGroup;
                messageBrowserCDC.SwitchTextGroup = Default.MessageBrowserCDC.SwitchTextGroup;
                sManager.ReadMessageLibraryDataFile(messageBrowserCDC, projectName, tempfolderPath);
                // The stored object is replaced only after the read returns, so a read that throws
                // leaves the previous message browser data in place.
                Default.MessageBrowserCDC = messageBrowserCDC;
            }
            else
            {
                // Reuse-screen mode seeds the new CDC from, and stores it back into, the separate
                // reuse-screen message browser object, leaving the main one untouched.
                messageBrowserCDC.NumberOfTextGroups = Default.ReuseScreenMessageBrowserCDC.NumberOfTextGroups;
                messageBrowserCDC.DefaultTextGroup = Default.ReuseScreenMessageBrowserCDC.DefaultTextGroup;
                messageBrowserCDC.SwitchTextGroup = Default.ReuseScreenMessageBrowserCDC.SwitchTextGroup;
                sManager.ReadMessageLibraryDataFile(messageBrowserCDC, projectName, tempfolderPath);
                Default.ReuseScreenMessageBrowserCDC = messageBrowserCDC;
            }
        }
        #endregion

    }
}
