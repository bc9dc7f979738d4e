/*
 * Imports screens from another project file into the open project, all inside the constructor. It
 * decompresses the chosen file into a temporary folder, reads that project's OI type and version,
 * and goes on only if both match the running software. Once the user confirms the password dialog,
 * a background thread reads bitmap, message library, communication driver, script and tag data
 * while the calling thread loads the screen data. The thread sets the static ResetHandler event
 * when it ends. Shared global state (the reuse flag, old project name, user manager and program
 * file list) is changed for the import and restored afterwards. The temporary folder is deleted
 * whether the import succeeds or fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using WindLDR;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.TagManager;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3.ScreenReuse
{
    internal class ScreenReuseHandler
    {
        /// <summary>
        /// Worker started by Init; Init's finally aborts it if it is still running when the main
        /// work returns.
        /// </summary>
        private Thread readFileThread;
        /// <summary>
        /// Version read from the reuse project by GetProjectOITypeAndVersion and compared in
        /// CompareVersionNumber with the running software's version.
        /// </summary>
        private string tmpVersionInCDC = string.Empty;
        /// <summary>
        /// File name without extension, shown with ".pn4" appended in the version mismatch message.
        /// </summary>
        private string tmpProjecNameCDC = string.Empty;
        /// <summary>
        /// The whole import runs during construction, so the caller gets the object back only after
        /// it has finished or failed.
        /// </summary>
        public ScreenReuseHandler(string strFileName, object invokedObj)
        {
            Init(strFileName, invokedObj);
        }

        private void Init(string strFileName, object invokedObj)
        {
            try
            {
                // Stays true for the whole import and is cleared in the finally block, including
                // on the error path.
                WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen = true;
                SerializationManager.Default.OldProjectName = string.Empty;
                Directory.CreateDirectory(WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\temp");
                WINDLDR.MainController.Instance.DecompressProject(strFileName, WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\temp");
                // The non-recursive Directory.Delete removes only an empty folder; if files remain
                // there it throws, and the catch block deletes the whole TempFolder tree.
                Directory.Delete(WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\temp");
                SerializationManager.Default.OldProjectName = WNVManager.Default.GetCorrectProjectName(WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\WNV3");
                ProjectSettingCDC psCDC = new ProjectSettingCDC();
                WNVManager.Default.ReuseScreenMessageBrowserCDC = new MessageBrowserCDC();
                // Ends with a backslash, unlike the WNV3 path handed to the bitmap and script
                // readers.
                psCDC.TempFolderPath = WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\WNV3" + "\\";
                WNVScreenEntityManager.Default.IsMaxSecuritygrp = false;
                psCDC.ProjectName = Path.GetFileNameWithoutExtension(strFileName);
                //init the script list
                for (int i = 0; i < 16; i++)
                {
                    // Fills the script list with 16 empty entries before the project setting file
                    // is read into psCDC.
                    psCDC.MultipleProjectScriptCDC.Add(new ProjectScriptCDC());
                }
                NV3HelperFunctions.WNVSymbolTable = WNVManager.Default.NV3SymbolTable;
                // Snapshot of the current user manager, taken before reading the reuse project can
                // change the shared instance, so it can be put back afterwards.
                UserManagerCDC userMgrCDCClone = (UserManagerCDC)UserManagerCDC.Instance.Clone();
                ProjectSO projectSO = new ProjectSO();
                bool isSubElementControlVisible = false;
                // Starts from psCDC's default and is overwritten through the ref argument with the
                // reuse project's OI type.
                eOIType eTempOIType = psCDC.eOIType;

                projectSO.GetProjectOITypeAndVersion(psCDC.TempFolderPath, SerializationManager.Default.OldProjectName, ref eTempOIType, ref this.tmpVersionInCDC,ref isSubElementControlVisible);
                
                this.tmpProjecNameCDC = psCDC.ProjectName;
                //check if it`s the same version 
                if (CompareVersionNumber() && WNVScreenEntityManager.Default.CompareOIType(eTempOIType, XMLResourceManager.Default.GetMLString("WNV_REUSE_SCREEN_DIFFERENT_OITYPE_ERROR_50")))
                {
                    // Reached only when the versions match and CompareOIType accepts the type; &&
                    // skips the OI type check once the version check has failed and shown its
                    // error box.
                    SerializationManager.Default.ReadProjectSettingFile(psCDC, WNVManager.Default.ReuseScreenMessageBrowserCDC);
                    // If the user declines, nothing is loaded, but the user manager restore and
                    // folder cleanup below still run.
                    if (WNVManager.Default.ConfirmToOpenEnterPasswordDialog(true))
                    {
                        // The lambda captures psCDC, so the worker reads the same settings object
                        // that ReadProjectSettingFile just filled.
                        this.readFileThread = new Thread(() => ReadReuseNecessaryFiles(Path.GetFileNameWithoutExtension(strFileName), psCDC));
                        this.readFileThread.IsBackground = true;
                        this.readFileThread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(this.readFileThread);

                        // The worker's file reads run at the same time as LoadReuseScreenData on
                        // this thread.
                        this.readFileThread.Start();
                        WNVManager.Default.LoadReuseScreenData(WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\WNV3", invokedObj);
                    }
                }
                //recover to old user manager
                userMgrCDCClone.AllSecurityGroupsArry = UserManagerCDC.Instance.AllSecurityGroupsArry;
                // Keeps the security group array now held by the instance, but restores the rest
                // of the user manager state from the clone.
                UserManagerCDC.Instance.ResetInstance(userMgrCDCClone); ;
                //refresh display/input screens security level
                WNVScreenEntityManager.Default.ShowHideDisplayInputControl();
                //delete TempFolder
                Directory.Delete((WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\").TrimEnd('\\'), true);
            }
            catch (Exception ex)
            {
                // Logs the error and removes the temporary folder if it exists; the finally block
                // still runs after the return.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                if (Directory.Exists(WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\"))
                    Directory.Delete((WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\").TrimEnd('\\'), true);
                return;
            }
            finally
            {
                WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen = false;
                SerializationManager.Default.OldProjectName = string.Empty;
                if (this.readFileThread != null && this.readFileThread.IsAlive)
                {
                    this.readFileThread.Abort();
                }
                // Puts the shared event back to non-signaled for the next import.
                ResetHandler.Reset();
            }
        }

        /// <summary>
        /// Static, so it is shared by every handler; it starts non-signaled, is set when
        /// ReadReuseNecessaryFiles ends and is reset by Init.
        /// </summary>
        public static System.Threading.AutoResetEvent ResetHandler = new System.Threading.AutoResetEvent(false);
        private void ReadReuseNecessaryFiles(string projectName, ProjectSettingCDC projectSettingCDC)
        {
            try
            {
                // A fresh pool replaces any earlier one before the reuse project's bitmaps are
                // read into it.
                PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool = new System.Collections.Generic.SortedDictionary<int, PictureCDC>();
                WNVManager.Default.ReadBitmapDataFile(projectName, WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\WNV3");
                WNVManager.Default.ReadMessageLibraryDataFile(projectName, projectSettingCDC.TempFolderPath);
                ImportCommunicationDriverInformations(projectName, projectSettingCDC);
                WNVManager.Default.ReadScriptFileData(projectName, WNVManager.Default.TemporaryFolderPath + "\\TempFolder\\WNV3");

            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
            finally
            {
                // Set even when a read throws, so the end of the worker is always signaled.
                ResetHandler.Set();
            }
        }

        /// <summary>
        /// Loads the reuse project's program files into the shared list, builds a communication
        /// document for each host file, reads the host and HG tag files, and then puts the open
        /// project's list back.
        /// </summary>
        private void ImportCommunicationDriverInformations(string projectName, ProjectSettingCDC projectSettingCDC)
        {
            var tmpHashForProjectShortNameAndProtocol = new System.Collections.Generic.Dictionary<string, CommunicationDriverCDC>();
            var serializationManager = SerializationManager.Default;
            serializationManager.SymbolTable = WNVManager.Default.NV3SymbolTable;

            // The device/protocol map is filled only for OI types that need it; otherwise an empty
            // dictionary is passed on.
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.NeedLoadExternalDeviceAndProtocol())
            {
                serializationManager.LoadMapOfExternalDeviceNameAndProtocolFromP2F(new ProjectCDC(), ref tmpHashForProjectShortNameAndProtocol, projectSettingCDC.ProjectName, projectSettingCDC.TempFolderPath);
            }

            // ToList copies the current entries, so replacing the shared list's contents cannot
            // change this snapshot.
            var tmpProgramFiles = NV3ProgramFiles.Default.programFilesForAll.ToList();
            bool needLoadABTagsBlock = false;
            try
            {
            NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(projectSettingCDC.ProjectName, projectSettingCDC.eOIType, projectSettingCDC.Protocol, tmpHashForProjectShortNameAndProtocol);

            // Drops the first loaded entry, so the loop below sees only the entries after it.
            NV3ProgramFiles.Default.programFilesForAll.RemoveAt(0);
            NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments = new System.Collections.Generic.Dictionary<string, global::Data.Core.Document>();


            for (int i = 0; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
            {
                var prgFile = NV3ProgramFiles.Default.programFilesForAll[i];
                // Entries without a host PLC name get no document.
                if (string.IsNullOrEmpty(prgFile.HostPLCName))
                    continue;

                var doc = new global::Data.Core.TCEDocument(prgFile, TCE.TCEManager.Instance.DocMgr, true, null);
                // Add throws on a duplicate PrgFileName; the finally block below still restores
                // the list, and the caller logs the exception.
                NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments.Add(doc.PrgFileName, doc);
                // Accumulates over all entries: once any host file has an AB native, Micro800 or
                // DRAVEVIO protocol tag, the flag stays true.
                needLoadABTagsBlock = doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag() || doc.PrgFile.IsDRAVEVIOProtocol() || needLoadABTagsBlock;
            }

            NV3HelperFunctions.ReuseProjectDeviceList = new NV4TagFileSerializer().ReadHostAndHGTagFiles(projectSettingCDC.TempFolderPath, NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments);

            }
            finally
            {
            // Restores the program file list captured before the reuse project's list was loaded,
            // so the open project's program files are left as they were, also when an exception
            // is thrown while reading the reuse project's files.
            NV3ProgramFiles.Default.programFilesForAll = tmpProgramFiles;
            }

            if (needLoadABTagsBlock)
            {
                // Cleared first, so the block holds only the tags read from the reuse project.
                SerializationManager.Default.TagInformationBlock.Clear();
                SerializationManager.Default.ReadABTagDataFile(projectName, projectSettingCDC.TempFolderPath);
            }
        }

        /// <summary>
        /// Returns true only for an exact version match; any other result, older or newer, shows an
        /// error box and returns false.
        /// </summary>
        private bool CompareVersionNumber()
        {
            bool isVersionEqual = false;
            string tmpVersionInWNV3 = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
            if (Helper.CompareVersion(tmpVersionInCDC, tmpVersionInWNV3) == WNVManagerConstants.VersionCompareResult.IsSame)
            {
                isVersionEqual = true;
            }
            else
            {
                // Shows the project file name and the reuse project's version in the localized
                // error text.
                System.Windows.Forms.MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_VERSION_CHECK_IN_OPENING_PROJECT_FILE"), Path.GetFileName(this.tmpProjecNameCDC) + ".pn4", tmpVersionInCDC.Substring(0, tmpVersionInCDC.Length)),
                    XMLResourceManager.Default.GetMLString("WNV_REUSING_SCREENS_50"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return isVersionEqual;
        }
    }
}
