/*
 * Recompiles script and trigger-condition byte code, renames the project's files and settings, and
 * writes project settings and libraries into either the temporary folder or a recovery folder.
 * Saving fans out to thread-pool work items, and each wait-call reports completion in a finally
 * block through SetCompleteStateForSingleThread. Meanwhile the calling thread saves communication,
 * network, MQTT and BACnet settings itself and then blocks on resetHandler. Only after that wait
 * does it write EIP and symbol-table data, size the bitmap and user data from the files on disk,
 * write the T2f project file and run EncryptDecryptFiles over the folder. AfterSavingProject then
 * clears modification flags, refreshes the data-size display and warns when the tag file failed to
 * save.
 */
using System.Collections.Generic;           // for List object
using System.Collections;                   // for ArrayList object
using System.Collections.Specialized;       // for HybridDictionary objects
using System;
using System.Windows.Forms;                 // for TreeView
using System.Xml;                           // for XML Documents
using System.Xml.Serialization;             // for XML Serialization
using System.Threading;                     // for Thread
using System.Diagnostics;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Serialization;
using WindLDR.CommonInterfaces;
using WindOINV3.Windows;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using ScriptManager.ScriptInterfaces;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WINDLDR;
using TCE.ICore.Data;
using TCE.ICore;
using WindLDR.TagManager;
using WindOINV4.NV4Converter;
using WindOINV4.WNVHelp;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.IO;
using TALVINIA.WNV.ExceptionManager;
using System.Security.Cryptography;
using System.Reflection.Emit;

namespace WindOINV3
{
    public partial class WNVManager
    {

        #region "Methods"

        /// <summary>
        /// Chooses between a full recompile and the lighter RecompileScriptManagerForNG call. The
        /// full path recompiles every library script and every trigger-condition byte code, and it
        /// is taken only when HandleLogicalOperations differs from the value recorded at the last
        /// save.
        /// </summary>
        private void UpdateAllScript()
        {
            // Compares the live setting with the snapshot taken at the last successful save. If
            // the setting was toggled and then toggled back before saving, the two match and no
            // full recompile happens.
            if (WNVManager.Default.projectSettingCDC.HandleLogicalOperations != WNVManager.Default.projectSettingCDC.HandleLogicalOperationsAtLastSave)
            {
                UpdateScriptList();
                UpdateIntermediateCodeForTriggerCondition();
                // The snapshot is advanced only when WNVHelpFile.SaveSucceed() is true. After a
                // failed save the values still differ, so the next call recompiles again.
                if (WNVHelpFile.SaveSucceed())
                {
                    WNVManager.Default.projectSettingCDC.HandleLogicalOperationsAtLastSave = WNVManager.Default.projectSettingCDC.HandleLogicalOperations;
                }
            }
            else
            {
                WNVScreenEntityManager.Default.RecompileScriptManagerForNG();
            }
        }
        /// <summary>
        /// Recompiles each script in ScriptListWNV and stores its byte code and an "OK" or "NG"
        /// status on the script. The source is passed through ConvertDeviceAddressFromCDCToDisplay
        /// before compiling, but the script's own ScriptData is put back to the text it held on
        /// entry.
        /// </summary>
        private void UpdateScriptList()
        {
            string strErrorMsg;
            string retVal = String.Empty;
            string encryptExpression = string.Empty;
            IScriptCode newCode = null;
            // retVal keeps the ScriptData held on entry so it can be restored at the end of each
            // iteration, whatever Compile did in between.
            foreach (var tempScript in WNVManager.Default.ScriptListWNV.Values)
            {
                newCode = tempScript.ScriptCode;
                retVal = tempScript.ScriptData;
                encryptExpression = tempScript.ScriptData;
                tempScript.ScriptData = encryptExpression;
                // A return value of 1 is the only result treated as success. The compiled bytes
                // are not returned through newCode here; they are read from the static
                // CCode.ArrByteCode right after this call.
                int returnValue = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(tempScript.ScriptData), WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.GetDataType(tempScript.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV), WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref newCode, false, out strErrorMsg);
                // The byte list is cleared before the result is checked. A script that fails to
                // compile therefore ends with an empty ArrByteCode, not the bytes from its last
                // good compile.
                tempScript.ArrByteCode.Clear();
                if (returnValue == 1)
                {
                    // Copies the bytes out of the shared static compiler buffer. This must happen
                    // before any other Compile call refills that buffer.
                    foreach (var tempBytecode in WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode)
                    {
                        tempScript.ArrByteCode.Add(tempBytecode);
                    }
                    tempScript.Error = "OK";
                }
                else
                {
                    // "NG" marks a failed compile. The error text in strErrorMsg is not kept on
                    // the script.
                    tempScript.Error = "NG";
                }
                // Restores the text read before compiling, so ScriptData keeps the form it had
                // before address conversion.
                tempScript.ScriptData = retVal;
            }
        }
        /// <summary>
        /// Walks every screen's components and recompiles the trigger-condition byte code of the
        /// parts found there.
        /// </summary>
        private void UpdateIntermediateCodeForTriggerCondition()
        {
            try
            {

                // Each screen's component is treated as a ScreenPropertyComponent. Any exception
                // on any screen is logged and ends the whole walk, so the screens after it keep
                // their old byte code.
                foreach (IDrawScreen drawScreen in WNVScreenEntityManager.Default.ScreenList.List)
                {
                    foreach (IComponent component in (drawScreen.GetComponent() as ScreenPropertyComponent).ComponentsCollection)
                    {
                        UpdateIntermediateCodeForComponent(component);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }
        /// <summary>
        /// Recurses through groups so that nested parts are reached at any depth. Only
        /// PartObjectComponent instances in DEVICE_MODE get byte code; every other component type
        /// is skipped.
        /// </summary>
        private void UpdateIntermediateCodeForComponent(IComponent component)
        {
            if (component is PartObjectComponent)
            {
                PartDataCDC partDataCDC = (component as PartObjectComponent).partDataCDC;
                // Parts outside DEVICE_MODE are skipped, so their trigger-condition byte code is
                // left as it was.
                if (partDataCDC.CurrentMode == eCurrentMode.DEVICE_MODE)
                {
                    TriggerConditionSettingCDC tc = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                    // Condition and Both both need compiled condition code. Example: an input type
                    // of Both with a visible type of Condition compiles twice, once with
                    // isVisibleCondition false and once with it true.
                    if (tc.InputTriggerType == eTriggerType.Condition || tc.InputTriggerType == eTriggerType.Both)
                    {
                        UpdateIntermediateCode(partDataCDC, false);
                    }
                    if (tc.VisibleTriggerType == eTriggerType.Condition || tc.VisibleTriggerType == eTriggerType.Both)
                    {
                        UpdateIntermediateCode(partDataCDC, true);
                    }
                }
            }
            else if (component is GroupComponent)
            {
                // Each child goes back through this method, so a group inside a group is handled
                // the same way as a top-level part.
                foreach (IComponent comp in (component as GroupComponent).ComponentList)
                {
                    UpdateIntermediateCodeForComponent(comp);
                }
            }

        }

        /// <summary>
        /// Wraps one condition of a part's trigger setting in a script that sets TRUEFLAG, compiles
        /// it, and on success replaces the matching byte list on the TriggerConditionSettingCDC.
        /// </summary>
        private void UpdateIntermediateCode(WindOINV3.CDC.PartDataCDC partDataCDC, bool isVisibleCondition)
        {
            string condition = string.Empty;
            string strErrorMsg;
            WindLDR.ScriptManager.Interfaces.IScript script = new WindLDR.ScriptManager.ScriptClass.Script();
            // The setting is looked up by the part's DeviceORTriggerCondtnID. isVisibleCondition
            // picks which pair of data type and condition text is compiled.
            TriggerConditionSettingCDC tc = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            if (isVisibleCondition)
            {
                script.ScriptDataType = WindOINV3.CDC.Helper.GetScriptDataType(tc.VisibleDataType);
                condition = tc.VisibleCondition;
            }
            else
            {
                script.ScriptDataType = WindOINV3.CDC.Helper.GetScriptDataType(tc.InputDataType);
                condition = tc.InputCondition;
            }
            // Example: a condition of "A > 5" becomes "if(A > 5){TRUEFLAG = 1;}else{TRUEFLAG =
            // 0;}". The condition text is inserted unchanged.
            script.ScriptData = "if(" + condition + "){TRUEFLAG = 1;}else{TRUEFLAG = 0;}";
            IScriptCode newScriptCode = script.ScriptCode;
            // Passes CalledFunction.TriggerCondition, unlike the library-script compile in
            // UpdateScriptList. As there, the output is read from the static CCode.ArrByteCode.
            int returnVal = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(script.ScriptData, WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.GetDataType(script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV), WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref newScriptCode, false, out strErrorMsg, null, WindOINV3.CDC.CalledFunction.TriggerCondition);
            // A list is cleared and refilled only when the compile succeeds. On failure both byte
            // lists keep their previous contents.
            if (returnVal == 1)
            {
                if (isVisibleCondition)
                {
                    // Each entry from the shared buffer is cast to byte as it is copied into the
                    // visible-condition list.
                    tc.ArrVisibleByteCode.Clear();
                    foreach (object codeByte in WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode)
                    {
                        tc.ArrVisibleByteCode.Add((byte)codeByte);
                    }
                }
                else
                {

                    tc.ArrInputByteCode.Clear();
                    foreach (object codeByte in WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode)
                    {
                        tc.ArrInputByteCode.Add((byte)codeByte);
                    }
                }
            }
        }

        /// <summary>
        /// Renames the project's save file on disk and updates the save path, file name, title,
        /// project name and tree. Returns false when the user declines to overwrite an existing
        /// file or when an exception is logged. Returns true when nothing needed renaming.
        /// </summary>
        public bool RenameProject(string newProjectName, bool isSamePath = true)
        {
            bool blnIsRenameSucceed = true;
            // String.Equals is ordinal and case-sensitive, so renaming "abc" to "ABC" counts as a
            // change. An unchanged name still goes through the rename when isSamePath is false.
            if (!String.Equals(newProjectName, WNVManager.Default.ProjectName) || !isSamePath)
            {
                try
                {
                    WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram;
                    // For WNV4 a fresh Ladder object is used rather than the screen manager's main
                    // program. Its ID is what FindDocument looks up on the next line.
                    if (Default.IsWNV4)
                    {
                        mainProgram = new WindLDR.DataClasses.Ladder();
                    }
                    else
                    {
                        mainProgram = mainForm.ScreenManager.GetMainProgram();
                    }
                    // The document's FilePath is what gets renamed on disk. The code expects
                    // FindDocument to return a document here.
                    CommonClasses.LDRDocument document = mainForm.FindDocument(((CommonInterfaces.IProgramEditor)mainProgram).ID);
                    // Files are moved only when the program has been saved before and the current
                    // save path exists on disk. Otherwise only the document's path string changes.
                    if (!((CommonInterfaces.IProgramEditor)mainProgram).IsFileNew && File.Exists(Default.currentProjectSavePath))
                    {
                        string oldSaveFilePath = document.FilePath;
                        // Keeps the old file's folder and extension and swaps in the new name.
                        // Example: a file at dir\A.x renamed to B gives dir\B.x.
                        string newSaveFilePath = Directory.GetParent(document.FilePath).FullName + @"\" + newProjectName + Path.GetExtension(document.FilePath);
                        // An existing file with the target name triggers a Yes/No prompt. Yes
                        // deletes that file and then moves the old one onto its path.
                        if (File.Exists(newSaveFilePath))
                        {
                            var title = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_LIST_ERROR_MESSAGE_TITLE");
                            var content = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_ERROR_PROJECT_FILE_EXIST_50");
                            var args = (newProjectName + Path.GetExtension(document.FilePath));
                            // The document path is updated before Delete and Move run. If either
                            // of those throws, the catch logs the exception while FilePath already
                            // points to the new name.
                            if (DialogResult.Yes == MessageBox.Show(String.Format(content, args), title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                document.FilePath = Path.GetFullPath(newSaveFilePath);
                                File.Delete(newSaveFilePath);
                                File.Move(oldSaveFilePath, document.FilePath);
                            }
                            else
                            {
                                // Declining returns before any file or setting has changed.
                                return false;
                            }
                        }
                        else
                        {
                            document.FilePath = Path.GetFullPath(newSaveFilePath);
                            File.Move(oldSaveFilePath, document.FilePath);
                        }
                    }
                    else
                    {
                        // For a new or unsaved project, the path becomes just the new name plus
                        // the current file's extension, with no folder part.
                        document.FilePath = newProjectName + Path.GetExtension(Default.CurrentProjectFileName);
                    }
                    if (!String.IsNullOrEmpty(Default.CurrentProjectSavePath))
                    {
                        // The save path is rewritten only when one is set. It keeps its folder and
                        // always takes the .pn4 extension, whatever the old extension was.
                        Default.CurrentProjectSavePath = Directory.GetParent(Default.CurrentProjectSavePath).FullName + @"\" + newProjectName + ".pn4";
                    }
                    // The project file name is rewritten unconditionally, with the same folder and
                    // .pn4 rule.
                    Default.CurrentProjectFileName = Directory.GetParent(Default.CurrentProjectFileName).FullName + @"\" + newProjectName + ".pn4";


                    MainController mainController = MainController.Instance;
                    // Clears the read-only flag and shows the new name, without extension, in the
                    // application title.
                    Default.isFileReadOnly = false;
                    mainController.SetApplicationTitleText(Path.GetFileNameWithoutExtension(Default.CurrentProjectFileName));

                    this.projectSettingCDC.ProjectName = newProjectName;
                    Default.projectName = this.projectSettingCDC.ProjectName;
                    WNVManager.Default.ProjectWindowTreeManager.ResetProjectName();

                    // Both Modified and Accessed get the same seconds value from GetCurrentTime.
                    // projectModified is then set so the rename counts as an unsaved change.
                    uint currentTime = GetCurrentTime();
                    this.projectSettingCDC.Modified = currentTime;
                    this.projectSettingCDC.Accessed = currentTime;

                    this.projectModified = true;
                }
                catch (Exception ex)
                {
                    // Any exception is logged and turns the result into false. Steps completed
                    // before the throw, such as a file move, are not rolled back.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                    blnIsRenameSucceed = false;
                }
            }
            return blnIsRenameSucceed;
        }
        /// <summary>
        /// Saves everything in the temporary folder except screens that are already saved. Work
        /// runs in three phases, each gated by resetHandler: two setting saves, then the per-screen
        /// and library saves alongside inline setting saves, then the sequential size calculation,
        /// T2f write and encryption.
        /// </summary>
        private void SaveProjectSettingsExcludeScreens()
        {
            // saveThreadCount is set to the number of work items queued before the next
            // resetHandler.WaitOne. Keep it equal to those items when adding or removing one.
            saveThreadCount = 2;
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(ProjectSettingWaitCall), null);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(TotalReadWriteDeviceForPopupScreenWaitCall), null);
            // Blocks until the two first-phase items have run. SaveABTagDataFile therefore starts
            // only after the project settings have been written.
            resetHandler.WaitOne();
            SerializationManager.Default.SaveABTagDataFile(WNVManager.Default.ProjectName, TemporaryFolderPath, null);

            // Only screens whose IsScreenSaved is false get a save work item. Already-saved
            // screens are not rewritten.
            List<IDrawScreen> saveScreenList = WNVScreenEntityManager.Default.ScreenList.List.FindAll(screen => !screen.GetComponent().IsScreenSaved);
            // Count is the unsaved screens plus 7 fixed library items. Both branches below give
            // that result, since zero screens also yields 7. Sound and multimedia each add one
            // more item when enabled. Example: 3 unsaved screens with sound but no multimedia
            // gives 3 + 7 + 1 = 11.
            saveThreadCount = saveScreenList.Count;
            if (saveThreadCount > 0)
            {
                saveThreadCount += 7;
            }
            else
            {
                saveThreadCount = 7;
            }

            // These checks must match the conditional queuing further down, or the count and the
            // queued items diverge.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                saveThreadCount++;
            }

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                saveThreadCount++;
            }

            // Each list entry is cast to DrawScreen by the foreach and passed as the work item's
            // state.
            foreach (DrawScreen screen in saveScreenList)
            {
                ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveScreenWaitCall), screen);
            }

            string fileExtension = string.Empty;
            // The seven unconditional items are log settings, message library, picture library,
            // block transfer, script library, parts library and SetProjectCDC. These make up the
            // fixed 7 in the count.
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveLogSettingDataFileWaitCall), null);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveMessageLibraryDataFileWaitCall), null);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveMultimediaSettingsDataFileWaitCall), null);
            }
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SavePictureLibraryWaitCall), null);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveBlockTransferSettingDataWaitCall), null);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveScriptLibraryWaitCall), null);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SavePartsLibraryDataWaitCall), null);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SetProjectCDCWaitCall), null);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveSoundSettingsDataWaitCall), null);
            }

            // These four saves run on the calling thread while the queued items run on the pool.
            // They are not part of saveThreadCount.
            SaveCommunicationInterfaceDataFile();
            SaveNetworkSettingsDataFile();
            SaveMQTTSettingsDataFile();
            SaveBACnetSettings();
            // Waits for all screen and library items before the steps that depend on the complete
            // folder contents.
            resetHandler.WaitOne();

            // EIP and symbol-table data are written after the wait and before the size
            // calculation, so their files are already on disk when the folder is measured.
            SaveEIPDataFile();

            SaveSymbolTableData();

            // fileExtension is filled from the project's bitmap-data extension and used to pick
            // the bitmap files to measure.
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn(), out fileExtension);

            // UserDataSize is derived from the freshly computed BitMapDataSize, so the two lines
            // must stay in this order. Both are set on projectSettingCDC before SaveProjectFileT2f
            // runs.
            projectSettingCDC.BitMapDataSize = CalculateBitmapDataSize(TemporaryFolderPath, fileExtension);
            projectSettingCDC.UserDataSize = CalculateUserDataSize(TemporaryFolderPath, projectSettingCDC.BitMapDataSize);

            // EncryptDecryptFiles runs last, with true, over the whole temporary folder, after
            // every file in it has been written.
            SaveProjectFileT2f();
            WindOINV3.CDC.Helper.EncryptDecryptFiles(TemporaryFolderPath, true);
        }
        /// <summary>
        /// With an empty recoveryProjectName, saves the symbol table and related data to the
        /// temporary folder and updates timestamps. With a name, saves the same data into
        /// temporaryFolderPath for recovery and leaves the timestamps untouched.
        /// </summary>
        private void SaveSymbolTableData(string temporaryFolderPath = "", string recoveryProjectName = "")
        {
            try
            {
                // The branch depends only on recoveryProjectName; a folder passed with an empty
                // name is ignored.
                if (string.IsNullOrEmpty(recoveryProjectName))
                {
                    // The result of this save is kept in isSaveTagFileSucceed and read later by
                    // AfterSavingProject. If anything throws before this line completes, the flag
                    // keeps its previous value.
                    this.isSaveTagFileSucceed = SerializationManager.Default.SaveFile(TemporaryFolderPath, this.NV3SymbolTable);
                    SerializationManager.Default.SaveBitmapINIFile(Default.ProjectName, PictureManager.PictureManager.Default.PictureBrowserCDC, "");
                    // Only the normal save refreshes the Modified and Accessed times, just before
                    // SaveProjectData writes the project data.
                    uint currentTime = GetCurrentTime();
                    this.projectSettingCDC.Modified = currentTime;
                    this.projectSettingCDC.Accessed = currentTime;
                    SaveProjectData();
                    SavePrintSettingData();
                    SerializationManager.Default.SaveCompressedTagDataFile(this.ProjectName, "");
                }
                else
                {
                    // Copies every .tag file from the TemporaryFolderPath property into the
                    // temporaryFolderPath parameter. The two names differ only in case. File.Copy
                    // without overwrite throws when a target file already exists, and the catch
                    // then logs it and skips the remaining recovery saves.
                    foreach (string file in Directory.GetFiles(TemporaryFolderPath, "*.tag"))
                    {
                        if (File.Exists(file))
                        {
                            File.Copy(file, temporaryFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(file));
                        }
                    }
                    this.isSaveTagFileSucceed = SerializationManager.Default.SaveFile(temporaryFolderPath, this.NV3SymbolTable);
                    SerializationManager.Default.SaveBitmapINIFile(recoveryProjectName, PictureManager.PictureManager.Default.PictureBrowserCDC, temporaryFolderPath);
                    SaveProjectData(recoveryProjectName, temporaryFolderPath);
                    SavePrintSettingData(temporaryFolderPath);
                    SerializationManager.Default.SaveCompressedTagDataFile(recoveryProjectName, temporaryFolderPath);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Thread-pool wrapper: a null state runs the normal save, a string array runs the recovery
        /// save. Exceptions are logged, and completion is reported in finally, so a failed save
        /// still counts as finished.
        /// </summary>
        private void SaveLogSettingDataFileWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SaveLogSettingDataFile();
                }
                else
                {
                    // A non-null state must be a string array with at least two entries, or the
                    // cast or the indexing throws and is logged.
                    var paths = (string[])stateInfo;
                    var recoveryProjectName = paths[0];
                    var temporaryFolderPath = paths[1];
                    SaveLogSettingDataFile(temporaryFolderPath, recoveryProjectName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        private void SaveMultimediaSettingsDataFileWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SaveMultimediaSettingsDataFile();
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var recoveryProjectName = paths[0];
                    var temporaryFolderPath = paths[1];
                    SaveMultimediaSettingsDataFile(temporaryFolderPath, recoveryProjectName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        private void SaveMessageLibraryDataFileWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SaveMessageLibraryDataFile();
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var recoveryProjectName = paths[0];
                    var temporaryFolderPath = paths[1];
                    SaveMessageLibraryDataFile(temporaryFolderPath, recoveryProjectName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        /// <summary>
        /// Always saves the bitmap data file, and also the compressed bitmap file when the current
        /// OI type's IsKeepC2fFile returns true. Both save modes apply the same rule.
        /// </summary>
        private void SavePictureLibraryWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SaveBitmapDataFile();
                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
                    {
                        SaveCompressedBitmapDataFile();
                    }
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var recoveryProjectName = paths[0];
                    var temporaryFolderPath = paths[1];
                    SaveBitmapDataFile(temporaryFolderPath, recoveryProjectName);
                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
                    {
                        SaveCompressedBitmapDataFile(temporaryFolderPath, recoveryProjectName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        private void SaveScriptLibraryWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SaveScriptFile();
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var recoveryProjectName = paths[0];
                    var temporaryFolderPath = paths[1];
                    SaveScriptFile(temporaryFolderPath, recoveryProjectName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }
        /// <summary>
        /// Ignores its state and always calls SetProjectCDC, then reports completion the same way
        /// as the other wait-calls.
        /// </summary>
        private void SetProjectCDCWaitCall(Object stateInfo)
        {
            try
            {
                SetProjectCDC();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        private void SaveSoundSettingsDataWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SaveSoundSettingsDataFile();
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var recoveryProjectName = paths[0];
                    var temporaryFolderPath = paths[1];
                    SaveSoundSettingsDataFile(temporaryFolderPath, recoveryProjectName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        /// <summary>
        /// A null state saves block-transfer data under ProjectName. Otherwise the first array
        /// entry is taken as the folder and the second as the project name.
        /// </summary>
        private void SaveBlockTransferSettingDataWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SerializationManager.Default.SaveBlockTransferSettingData(recipeSettingsCDC, projectCDC, ProjectName);
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var temporaryFolderPath = paths[0];
                    var recoveryProjectName = paths[1];
                    SerializationManager.Default.SaveBlockTransferSettingData(recipeSettingsCDC, projectCDC, recoveryProjectName, temporaryFolderPath);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }

        }

        /// <summary>
        /// Same state handling as the block-transfer wait-call: entry 0 is used as the folder and
        /// entry 1 as the project name.
        /// </summary>
        private void SavePartsLibraryDataWaitCall(Object stateInfo)
        {
            try
            {
                if (stateInfo == null)
                {
                    SerializationManager.Default.SavePartsLibraryData(ProjectName);
                }
                else
                {
                    var paths = (string[])stateInfo;
                    var temporaryFolderPath = paths[0];
                    var recoveryProjectName = paths[1];
                    SerializationManager.Default.SavePartsLibraryData(recoveryProjectName, temporaryFolderPath);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
            finally { SetCompleteStateForSingleThread(); }
        }

        /// <summary>
        /// Recovery variant of the settings save: writes into temporaryFolderPath under
        /// recoveryProjectName. It has no first phase, no screen items and no AB tag file. It waits
        /// once and then performs the same sequential tail as the normal save.
        /// </summary>
        private void SaveProjectSettingsExcludeScreens(string recoveryProjectName, string temporaryFolderPath)
        {
            string fileExtension = string.Empty;
            // The array holds the temporary folder first and the recovery name second. The same
            // array is the state for every queued wait-call below.
            var paths = new string[] { temporaryFolderPath, recoveryProjectName };

            //Pass the data to save            
            saveThreadCount = 7;
            // 7 covers the unconditional items queued below: log, message, picture, block
            // transfer, script, parts and SetProjectCDC. Sound and multimedia each add one,
            // matching the conditional queuing.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                saveThreadCount++;
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                saveThreadCount++;
            }
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveLogSettingDataFileWaitCall), paths);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveMessageLibraryDataFileWaitCall), paths);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveMultimediaSettingsDataFileWaitCall), paths);
            }
            // Communication, network, BACnet and MQTT settings are saved inline between the
            // queuing calls and are not counted.
            SaveCommunicationInterfaceDataFile(recoveryProjectName, temporaryFolderPath);
            SaveNetworkSettingsDataFile(recoveryProjectName, temporaryFolderPath);
            SaveBACnetSettings(temporaryFolderPath);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SavePictureLibraryWaitCall), paths);
            SaveMQTTSettingsDataFile(temporaryFolderPath);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveBlockTransferSettingDataWaitCall), paths);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveScriptLibraryWaitCall), paths);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SavePartsLibraryDataWaitCall), paths);
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn(), out fileExtension);
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SetProjectCDCWaitCall), paths);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(SaveSoundSettingsDataWaitCall), paths);
            }


            #region Project not save to recovery folder while Project Save Operation is going on.
            // Everything after this wait runs only once all queued items have reported completion.
            resetHandler.WaitOne();
            SaveEIPDataFile(temporaryFolderPath);
            // Passing a recovery name puts SaveSymbolTableData in its copy-and-save mode aimed at
            // the recovery folder.
            SaveSymbolTableData(temporaryFolderPath, recoveryProjectName);
            projectSettingCDC.BitMapDataSize = CalculateBitmapDataSize(temporaryFolderPath, fileExtension);
            projectSettingCDC.UserDataSize = CalculateUserDataSize(temporaryFolderPath, projectSettingCDC.BitMapDataSize);
            SaveProjectFileT2f(recoveryProjectName, temporaryFolderPath);
            // Sizes are computed from the recovery folder, and that folder is encrypted last,
            // mirroring the normal save.
            WindOINV3.CDC.Helper.EncryptDecryptFiles(temporaryFolderPath, true);
            #endregion

        }

        /// <summary>
        /// Post-save bookkeeping. It clears load and conversion flags, resets modify flags, shows
        /// UserDataSize on the status bar and writes the project's profile when needed. It then
        /// warns once about a failed tag-file save.
        /// </summary>
        private void AfterSavingProject()
        {
            this.isLoadProjectNotSaved = false;
            this.oldProjectConverting = false;
            ResetModifyFlags();
            // The size is converted to int for the progress item's value, and the text shows the
            // same number followed by " bytes".
            WNVScreenEntityManager.Default.MainForm.prgBrItmWNVStbrDataSize.Value = Convert.ToInt32(Default.projectSettingCDC.UserDataSize);
            WNVScreenEntityManager.Default.MainForm.prgBrItmWNVStbrDataSize.Text = Default.projectSettingCDC.UserDataSize.ToString() + " bytes";
            WNVScreenEntityManager.Default.MainForm.prgBrItmWNVStbrDataSize.Refresh();
            string iniPath = ConfigurationDataBase.Default.QueryINIFilePathFromOIType(ConfigurationDataBase.Default.GetCurrentOIType());
            // Takes the text after the last backslash as the INI file name. Example: "dir\A.INI"
            // has its last backslash at index 3, so iniLength is 4 and iniName is "A.INI". A path
            // without a backslash gives index -1, so iniLength is 0 and the whole string is used.
            int iniLength = iniPath.LastIndexOf(@"\") + 1;
            string iniName = iniPath.Substring(iniLength, iniPath.Length - iniLength);
            // The project's profile is written only when more than one profile exists and the
            // profile name matches neither the current OI type's INI name nor any of the three
            // fixed names. All comparisons are ordinal and case-sensitive.
            if (ConfigurationManager.Configuration.Default.Profiles.Count > 1 &&
                !ConfigurationDataBase.Default.ProjectData.ProfileName.Equals(iniName) &&
                !ConfigurationDataBase.Default.ProjectData.ProfileName.Equals("NV4.INI") &&
                !ConfigurationDataBase.Default.ProjectData.ProfileName.Equals("IP_Address.ini") &&
                !ConfigurationDataBase.Default.ProjectData.ProfileName.Equals("NVCOLOR.INI"))
            {
                ConfigurationManager.Configuration.Default.Profiles[ConfigurationDataBase.Default.ProjectData.ProfileName].Write();
            }

            #region Show Tag File Save Fail Message Box
            // isSaveTagFileSucceed is set by SaveSymbolTableData. It stays false when that save
            // failed or threw before setting it, and the warning box then appears.
            if (!this.isSaveTagFileSucceed)
            {
                string strTitle = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                string strMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SAVE_TAG_FILE_FAILED_50");
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reset here so the next save must set the flag to true again, or the warning appears
            // after that save too.
            this.isSaveTagFileSucceed = false;
            #endregion
        }
        /// <summary>
        /// Returns whole seconds from the epoch start written in the code to DateTime.Now. Because
        /// DateTime.Now is local time, the value includes the local offset and is not a UTC-based
        /// count. Example: one and a half local days after the start returns 129600, since the cast
        /// to UInt32 drops any fraction.
        /// </summary>
        static public UInt32 GetCurrentTime()
        {
            return (UInt32)(DateTime.Now - new DateTime(1970, 01, 01)).TotalSeconds;
        }
        /// <summary>
        /// Saves communication-interface data. An empty projectName saves under the project
        /// setting's name in the default place; otherwise it saves under the given name into
        /// temporaryFolderPath.
        /// </summary>
        private void SaveCommunicationInterfaceDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager serializationManager = SerializationManager.Default;
            // The shared SerializationManager's SymbolTable is set to the current symbol table
            // before saving.
            serializationManager.SymbolTable = Default.NV3SymbolTable;
            if (string.IsNullOrEmpty(projectName))
            {
                serializationManager.SaveCommunicationInterfaceData(this.projectCDC, Default.projectSettingCDC.ProjectName);
            }
            else
            {
                serializationManager.SaveCommunicationInterfaceData(this.projectCDC, projectName, temporaryFolderPath);
            }
        }
        /// <summary>
        /// Saves network settings. An empty projectName uses NewProjectName, not ProjectName,
        /// together with the default location; otherwise it uses the given name and folder.
        /// </summary>
        public void SaveNetworkSettingsDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager serializationManager = SerializationManager.Default;
            if (string.IsNullOrEmpty(projectName))
            {
                serializationManager.SaveNetworkSettingsDataFile(this.projectSettingCDC, this.projectCDC, Default.NewProjectName);
            }
            else
            {
                serializationManager.SaveNetworkSettingsDataFile(this.projectSettingCDC, this.projectCDC, projectName, temporaryFolderPath);
            }
        }
        /// <summary>
        /// Passes the folder straight through. The normal save calls this with no argument, so an
        /// empty string reaches SaveMQTTSettingFile.
        /// </summary>
        public void SaveMQTTSettingsDataFile(string temporaryFolderPath = "")
        {
            SerializationManager.Default.SaveMQTTSettingFile(this.projectSettingCDC, temporaryFolderPath);
        }
        #endregion  // end of Methods

    }
}
