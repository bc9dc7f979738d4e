/*
 * Converts an older project's files into the current format inside a temporary folder, one method
 * group per source format (NV0303, NV0304, NV2484, NV3Ver578, NV0300), and reports each file's
 * outcome through UpdateProgressList. The entry points for NV2484, NV3Ver578 and NV0300 replace
 * the shared SerializationManagerBase.Default with a format-specific manager, run an init step and
 * then a converter step, and restore the previous manager in a finally block. Screen files go
 * through ConvertScreenFiles and ConvertScreenFile, which dispatch to whatever manager is
 * currently installed as SerializationManagerBase.Default. After the NV0303 and NV0304
 * conversions, CopyAndDestroyChangedFiles moves the converted files back over the old project's
 * temporary folder and deletes the timestamped working folder. The SetTCE methods load device
 * settings and tag data so that tags can be read under the old project name and saved under the
 * current one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;


using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE.ICore.Data;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindOINV4.NV4Converter.V170.Core;
using WindOINV4.NV4Converter.V0110.Core;
using WindOINV4.NV4Converter.V0303.Core;
using WindOINV4.NV4Converter.V0304.Core;
using WindOINV4.SerializationNV3Ver578.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.RepManager;
using WindOINV3.Serialization484;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV4.TagManager;


namespace WindOINV3.DialogEventHandlers
{
    internal partial class VersionUpProcessDialogHandlers
    {
        #region version up for NV0303

        /// <summary>
        /// Version up for NV0303
        /// </summary>
        private void ConverterFilesForNV0303()
        {
            // The version-up project name is used both to pick which data files are copied and as
            // the name under which the project settings file is upgraded.
            string oldProjectName = WNVManager.Default.VersionUpProjectName;

            // Create temporary folder.
            SerializationManagerV0303.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + @"WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            // The working folder is "<temp>\WNV4~<timestamp>\WNV3". The timestamp has
            // ten-thousandths of a second, so each run gets its own parent folder, and
            // CopyAndDestroyChangedFiles later deletes that parent.
            SerializationManagerV0303.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + @"WNV3";
            // WNVManager must point at the same folder, because ConvertScreenFiles copies into
            // WNVManager's path and CalculateUserDataSize measures it.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0303.Default.TemporaryFolderPath;
            // Only the timestamped parent was created above, so the WNV3 subfolder is created
            // here. Directory.CreateDirectory would also do nothing harmlessly if the folder
            // already existed.
            if (Directory.Exists(SerializationManagerV0303.Default.TemporaryFolderPath) == false)
            {
                //if folder not exist, create new folder
                Directory.CreateDirectory(SerializationManagerV0303.Default.TemporaryFolderPath);
            }

            // Holds the text passed to UpdateProgressList, which is either versionUpCompleted or
            // versionUpFailed.
            string result = string.Empty;

            // read screen files and converter files
            ConvertScreenFiles(oldProjectTemporaryFolderPath);
           
            // Copy no changed data files
            SerializationManagerV0303.Default.CopyNoChangeDataFiles(oldProjectName);

            // Calculate user data size
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // The user data size is worked out only after the screens and the unchanged files are
            // in the working folder, so the settings file records the full size.
            result = SerializationManagerV0303.Default.ProjectSettingFileVersionUp(oldProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // The project settings step reports its result under the T2F file name.
            UpdateProgressList(t2fFileName, result);

            // Moves the converted files back over the old project's temporary folder and deletes
            // the timestamped working folder.
            CopyAndDestroyChangedFiles(SerializationManagerV0303.Default.TemporaryFolderPath, SerializationManagerV0303.Default.OldProjectTemporaryPath);
        }

        #endregion

        #region Version up for NV0304

        /// <summary>
        /// Version up for NV0304
        /// </summary>
        private void ConverterFilesForNV0304()
        {
            // Same steps as the NV0303 path, except that no screen files are converted here. Only
            // the unchanged data files are copied and the settings file is upgraded.
            string oldProjectName = WNVManager.Default.VersionUpProjectName;

            // Create temporary folder.
            SerializationManagerV0304.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + @"WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            // The working folder is again "<temp>\WNV4~<timestamp>\WNV3", so the parent that is
            // deleted later is unique to this run.
            SerializationManagerV0304.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + @"WNV3";
            // CalculateUserDataSize below reads WNVManager's temporary path, so it has to be this
            // folder.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0304.Default.TemporaryFolderPath;
            // Creates the WNV3 subfolder under the timestamped parent if it is not there yet.
            if (Directory.Exists(SerializationManagerV0304.Default.TemporaryFolderPath) == false)
            {
                //if folder not exist, create new folder
                Directory.CreateDirectory(SerializationManagerV0304.Default.TemporaryFolderPath);
            }

            // Set only to the completed or failed text from the settings step.
            string result = string.Empty;
            // Copy no changed data files
            SerializationManagerV0304.Default.CopyNoChangeDataFiles(oldProjectName);

            // Calculate user data size
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // The size passed in covers only the files copied by CopyNoChangeDataFiles, because no
            // other files are written to the working folder in this method.
            result = SerializationManagerV0304.Default.ProjectSettingFileVersionUp(oldProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(t2fFileName, result);

            // Returns the results to the old project temporary path and removes the working
            // folder, as in the NV0303 path.
            CopyAndDestroyChangedFiles(SerializationManagerV0304.Default.TemporaryFolderPath, SerializationManagerV0304.Default.OldProjectTemporaryPath);
        }

        #endregion

        #region Version up for NV0110 -> NV0111/NV0112
        /// <summary>
        /// Set TCE for versionup
        /// </summary>
        /// <param name="projectName"></param>
        private void SetTCEForVersionUp(string projectName)
        {
            // Loads the program files for the current OI type, using the protocol and the
            // device-name-to-protocol map from SerializationManager170's project settings.
            NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(projectName, ConfigurationDataBase.Default.GetCurrentOIType(),
                                          SerializationManager170.Default.ProjectSettingCDCForIniTCE.Protocol, SerializationManager170.Default.ProjectSettingCDCForIniTCE.GetMapOfExternalDeviceNameAndProtocol());

            // The tag comment editor is set up on SerializationManager170's temporary folder, with
            // LKR limits from the same settings object.
            NV3HelperFunctions.InitializeTagCommentEditor(SerializationManager170.Default.TemporaryFolderPath, NV3ProgramFiles.Default.programFilesForAll,
                                                                                         SerializationManager170.Default.ProjectSettingCDCForIniTCE.MaxLKRAddress,
                                                                                         SerializationManager170.Default.ProjectSettingCDCForIniTCE.MaxLKRAddress);

            NV3HelperFunctions.InitVelledexSettings();

            // Clears any tag information left in the shared block, so the reads below do not add
            // onto entries from a previous project.
            SerializationManager.Default.TagInformationBlock.Clear();

            // The tag files are read from the old project temporary path of whichever manager is
            // currently SerializationManagerBase.Default.
            NV4TagFileSerializer.ReadABTagFiles(SerializationManagerBase.Default.OldProjectTemporaryPath);

            // Tag data is read under the old project name and then saved under WNVManager's
            // current project name into the same folder, so the file is renamed in place.
            SerializationManager.Default.ReadABTagDataFile(projectName, SerializationManagerBase.Default.OldProjectTemporaryPath);
            SerializationManager.Default.SaveABTagDataFile(WNVManager.Default.ProjectName, SerializationManagerBase.Default.OldProjectTemporaryPath, null);
        }

        /// <summary>
        /// Set TCE for version up for Tag File.
        /// </summary>
        /// <param name="projectName"></param>
        private void SetTCEForVersionUpForTagFile(string projectName)
        {
            // Does the same as SetTCEForVersionUp, but takes its settings from
            // SerializationManagerV0110.
            NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(projectName, ConfigurationDataBase.Default.GetCurrentOIType(),
                                          SerializationManagerV0110.Default.ProjectSettingCDCForIniTCE.Protocol, SerializationManagerV0110.Default.ProjectSettingCDCForIniTCE.GetMapOfExternalDeviceNameAndProtocol());

            // Unlike SetTCEForVersionUp, this initializes the tag comment editor on the old
            // project temporary path rather than on a temporary folder.
            NV3HelperFunctions.InitializeTagCommentEditor(SerializationManagerV0110.Default.OldProjectTemporaryPath, NV3ProgramFiles.Default.programFilesForAll,
                                                                                         SerializationManagerV0110.Default.ProjectSettingCDCForIniTCE.MaxLKRAddress,
                                                                                         SerializationManagerV0110.Default.ProjectSettingCDCForIniTCE.MaxLKRAddress);

            NV3HelperFunctions.InitVelledexSettings();

            // Emptied so the following read starts from no tag entries.
            SerializationManager.Default.TagInformationBlock.Clear();

            NV4TagFileSerializer.ReadABTagFiles(SerializationManagerBase.Default.OldProjectTemporaryPath);

            // Reads the tags under the old name and writes them under the current project name in
            // the old project temporary path.
            SerializationManager.Default.ReadABTagDataFile(projectName, SerializationManagerBase.Default.OldProjectTemporaryPath);
            SerializationManager.Default.SaveABTagDataFile(WNVManager.Default.ProjectName, SerializationManagerBase.Default.OldProjectTemporaryPath, null);
        }
        #endregion

        #region Copy and Destroy Changed Files

        /// <summary>
        /// This method will copy NV4format changed files and delete NV3fomat changed files.
        /// </summary>
        /// <param name="temporaryFolderPath"></param>
        /// <param name="oldProjectTemporaryPath"></param>
        private void CopyAndDestroyChangedFiles(string temporaryFolderPath, string oldProjectTemporaryPath)
        {
            // Only the top level of the working folder is listed, because GetFiles is called
            // without a search option, so files in subfolders are not moved.
            DirectoryInfo directory = new DirectoryInfo(temporaryFolderPath);
            // The file list is taken before the try block, so an exception from a missing working
            // folder is not caught or logged here.
            FileInfo[] files = directory.GetFiles();
            
            // Any exception stops the loop part-way through and skips the rename and the folder
            // deletion, but TemporaryFolderPath is still reset after the catch.
            try
            {
                string newFilePath = string.Empty;
                string oldFilePath = string.Empty;
                // For each converted file, two target names are derived. Example: "W\WNV3\new.t2f"
                // with old path "O" gives newFilePath "O\new.t2f", and replacing the version-up
                // name "new" with the old name "old" gives oldFilePath "O\old.t2f".
                foreach (FileInfo file in files)
                {
                    // Delete NV3 format changed file.
                    newFilePath = file.FullName.Replace(temporaryFolderPath, oldProjectTemporaryPath);
                    // string.Replace changes every occurrence of the version-up project name in
                    // the path, including any inside folder names.
                    oldFilePath = newFilePath.Replace(WNVManager.Default.VersionUpProjectName, SerializationManagerBase.Default.OldProjectName);

                    // Deletes the file that still has the old name, so the folder keeps only the
                    // converted copy under the new name.
                    if (File.Exists(oldFilePath))
                    {
                        // If the names match, oldFilePath equals newFilePath. In that case the
                        // file is deleted and then recreated by the copy below.
                        File.Delete(oldFilePath);
                    }

                    // Copy NV4 format changed file.
                    file.CopyTo(newFilePath, true);
                }

                //for the convert of comment list serializer
                WNVManager.Default.OldProjectName = WNVManager.Default.VersionUpProjectName;

                // Delete VersionUp Project~Temp
                directory.Parent.Delete(true);
            }
            catch (Exception ex)
            {
                // Failures are only logged. Callers get no signal about them, because the method
                // returns void.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

            // This runs whether or not the copy succeeded, so WNVManager always ends up pointing
            // at the old project temporary path.
            WNVManager.Default.TemporaryFolderPath = oldProjectTemporaryPath;
        }
        #endregion

        #region Version up for NV2.4.8.4

        /// <summary>
        /// Version up for NV2484
        /// </summary>
        /// <param name="failedForOtherReasons">a parameter for check wether version up failed for other reasons.</param>
        /// <returns>Version up result</returns>
        private bool VersionUpForNV2484(ref bool failedForOtherReasons)
        {
            // Set to true only when the version check passes and ConverterFilesFor484 finishes
            // without throwing.
            bool result = false;
            // Converting project...
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);

            // Holds the manager that was installed before, so the finally block can put it back.
            SerializationManagerBase serializationManagerBaseTemp = null;

            try
            {
                // Replace current SerializationManager with NV4.
                serializationManagerBaseTemp = SerializationManagerBase.Default;
                // While SerializationManager484 is installed, every
                // SerializationManagerBase.Default call, including ScreenVersionUp inside
                // ConvertScreenFile, uses the 484 logic.
                SerializationManagerBase.Default = SerializationManager484.Default;

                // Initialize Version up project.(Get project's all data.)
                InitVersionUpFor484();

                //if version error,can't convert 
                if (!SerializationManager484.Default.VersionUpFailed)
                {
                    // Converter project files from old version to temporary folder
                    ConverterFilesFor484();
                    // Reached only if ConverterFilesFor484 returns normally. If it throws, result
                    // stays false and failedForOtherReasons is left as it was.
                    result = true;
                }
                else
                {
                    // Tells the caller that the failure came from the version check, not from an
                    // exception.
                    failedForOtherReasons = true;
                    // The flag is reset so that it does not cause the next version-up run to fail.
                    SerializationManager484.Default.VersionUpFailed = false;
                    UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), versionUpFailed);
                    // The user is told on the UI thread, since this code may be running on a
                    // worker thread.
                    PopupMessageBoxOnUIThread(XMLResourceManager.Default.GetMLString(@"WNV_SLAVE_NO_OVER_LIMITATION"), XMLResourceManager.Default.GetMLString(@"WNV_RIBBON_OPEN_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the init or conversion steps are logged and come back to the
                // caller as false.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // Revert original SerializationManager.
                SerializationManagerBase.Default = serializationManagerBaseTemp;
            }

            // Runs after the previous manager has been restored, whether the conversion succeeded
            // or failed.
            SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Init for version up
        /// </summary>
        private void InitVersionUpFor484()
        {
            // Both temporary paths start out as the old project's temporary folder. On the NV3
            // path, ConverterFilesFor484 later moves TemporaryFolderPath to a new working folder.
            SerializationManager484.Default.OldProjectName = WNVManager.Default.OldProjectName;
            string newProjectName = WNVManager.Default.VersionUpProjectName;
            SerializationManager484.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            SerializationManager484.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            // oldVersion records which source version the 484 manager is converting from.
            SerializationManager484.Default.VersionNo = oldVersion;
            // The picture number lists are replaced with empty ones, so entries from an earlier
            // run are not carried over.
            SerializationManager484.Default.TransparentPictureNoList = new List<int>();
            SerializationManager484.Default.NMFFilePictureNoList = new List<int>();

            // The OI type and the external device protocols are read under the version-up project
            // name, before any file is converted.
            SerializationManager484.Default.ReadProjectOITypeFromT2F(newProjectName);

            SerializationManager484.Default.LoadMapOfExternalDeviceNameAndProtocolFromP2F(newProjectName);

            // Copies the configured installation type into the project settings that are written
            // later.
            WNVManager.Default.projectSettingCDC.InstallationType = ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// version up project
        /// </summary>
        private void ConverterFilesFor484()
        {
            // Every per-file version-up below is keyed on this version-up project name.
            string newProjName = WNVManager.Default.VersionUpProjectName;

            string result;

            uint userDataSize;

            // When converting from NV3, a fresh working folder is built. Otherwise the project's
            // existing temporary folder is reused.
            if (GlobalFunctions.IsConvertingOldProjectFromNV3)
            {
                // Create temporary folder.
                SerializationManager484.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + @"WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
                // Creates the WNV3 working subfolder under the timestamped "WNV4~" parent.
                SerializationManager484.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + @"WNV3";
                WNVManager.Default.TemporaryFolderPath = SerializationManager484.Default.TemporaryFolderPath;
                // Ensures the WNV3 folder exists before the directory tree is copied next to it.
                if (Directory.Exists(SerializationManager484.Default.TemporaryFolderPath) == false)
                {
                    //if folder not exist, create new folder
                    Directory.CreateDirectory(SerializationManager484.Default.TemporaryFolderPath);
                }

                #region Create All DirectoryyTemporaryFolderPath

                // The subfolders to mirror are the old WNV3 folder's own subfolders and the old
                // parent's subfolders other than WNV3.
                DirectoryInfo directoryInOldTemp = new DirectoryInfo(SerializationManager484.Default.OldProjectTemporaryPath);
                DirectoryInfo topProjectDirectoryInTEMPFolderIn = directoryInOldTemp.Parent;
                var projectNames = topProjectDirectoryInTEMPFolderIn.GetDirectories();
                var allDirectoryInOldProjectTemporaryPath = new List<DirectoryInfo>();

                allDirectoryInOldProjectTemporaryPath.AddRange(directoryInOldTemp.GetDirectories().ToList());
                // Only the folder structure is recreated here. No files are copied.
                allDirectoryInOldProjectTemporaryPath.AddRange(topProjectDirectoryInTEMPFolderIn.GetDirectories().Where(dir => dir.Name != "WNV3").ToList());
                // Each path is moved from the old parent to the new one. Example: with old
                // "A\P\WNV3" and new "B\WNV4~s\WNV3", "A\P\WNV3\Img" becomes "B\WNV4~s\WNV3\Img"
                // and "A\P\Log" becomes "B\WNV4~s\Log".
                for (int i = 0; i < allDirectoryInOldProjectTemporaryPath.Count; i++)
                {
                    var directoryPath = allDirectoryInOldProjectTemporaryPath[i].FullName;
                    if (Directory.Exists(directoryPath))
                        Directory.CreateDirectory(directoryPath.Replace(Path.GetDirectoryName(SerializationManager484.Default.OldProjectTemporaryPath), Path.GetDirectoryName(SerializationManager484.Default.TemporaryFolderPath)));
                }
                #endregion
            }
            else  // Open old WNV project should using NV project's temporary folder
            {
                // Both managers write to the folder WNVManager already uses for the opened
                // project.
                SerializationManager.Default.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
                SerializationManager484.Default.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
            }

            // Separates the tag files before any per-file conversion starts.
            SerializationManager484.Default.SeparateTagFilesFromNV2();

            // An empty status marks a file as in progress. Each three-argument call reports the
            // current file's result and passes the next file's name.
            UpdateProgressList(p2fFileName, string.Empty);
            result = SerializationManager484.Default.CommunicationInterfaceDataVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(p2fFileName, result, b2fFileName);
            result = SerializationManager484.Default.BitmapDataFileVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(b2fFileName, result, m2fFileName);
            result = SerializationManager484.Default.MessageDataFileVersionUp() ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(m2fFileName, result);

            // Sound data is converted only when the 484 helper reports sound support.
            if (HGHelper484.Instance.IsSupportSound())
            {
                UpdateProgressList(u2fFileName, string.Empty);
                result = SerializationManager484.Default.SoundDataFileVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
                UpdateProgressList(u2fFileName, result);
            }

            // AB tag data is converted only for projects with native AB tags.
            if (SerializationManager484.Default.IsABNativeTag)
            {
                UpdateProgressList(v2fFileName, string.Empty);
                result = SerializationManager484.Default.ABTagDataFileVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
                UpdateProgressList(v2fFileName, result);
            }

            UpdateProgressList(s2fFileName, string.Empty);
            result = SerializationManager484.Default.ScriptDataFileVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(s2fFileName, result);

            // Get All Screen file.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            UpdateProgressList(c2fFileName, string.Empty);
            result = SerializationManager484.Default.SaveCompressedBitmapDataFile(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(c2fFileName, result, l2fFileName);
            result = SerializationManager484.Default.LogSettingFileVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(l2fFileName, result, t2fFileName);
            // Files that need no conversion are copied last, so that the size calculation below
            // includes them.
            SerializationManager484.Default.CopyNoChangeDataFiles(newProjName);

            // Calculate user data size
            userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);
            // The project settings file is written last and receives the total user data size of
            // the working folder.
            result = SerializationManager484.Default.ProjectSettingFileVersionUp(newProjName, userDataSize) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(t2fFileName, result);

            // Releases the helper's data before any temporary folders are deleted.
            HGHelper484.Instance.DeInitializeData();
            if (GlobalFunctions.IsConvertingOldProjectFromNV3)
            {
                // The parent of the old WNV3 folder is the old temporary project folder, and it is
                // deleted recursively.
                DirectoryInfo topProjectDirectoryInTemporaryFolderPathOfOldProject = new DirectoryInfo(SerializationManager484.Default.OldProjectTemporaryPath);

                // Delete VersionUp Project~Temp
                try
                {
                    topProjectDirectoryInTemporaryFolderPathOfOldProject.Parent.Delete(true);
                }
                catch (Exception ex)
                {
                    // If the deletion fails, the failure is logged and the conversion result is
                    // not affected.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }
        }
        #endregion

        #region Version up for screen

        /// <summary>
        /// convert screen files
        /// </summary>
        /// <param name="tempFolderPath"></param>
        private void ConvertScreenFiles(string tempFolderPath)
        {
            // must be initialize the duty manufacturing date.
            // as a result is that will not clear all device.
            SerializationManager.Default.MaxLKAddress = (short)WindOINV3.ConfigurationManager.DataStorageAreaManagementValues.Instance.MaxLimitLK;
            // Both limits are converted to short. Under C#'s default unchecked conversion, values
            // above short.MaxValue would wrap around.
            SerializationManager.Default.MaxLKRAddress = (short)WindOINV3.ConfigurationManager.DataStorageAreaManagementValues.Instance.MaxLimitLKR;

            // Representation data is loaded before any screen is converted.
            RepresentationManager.Default.Initialize();
            RepresentationManager.Default.ReadRepresentationData();

            string tempFileName;
            List<string> screenFileList = new List<string>();

            // The screen files are listed from the source folder, not from the working folder.
            screenFileList = WNVManager.Default.GetScreenFiles(tempFolderPath);

            foreach (string oldScreenFilePath in screenFileList)
            {
                // The destination is the same relative path under WNVManager's temporary folder,
                // and the whole path is lowercased. For example, "S\Screen1.X" becomes
                // "w\screen1.x".
                tempFileName = oldScreenFilePath.Replace(tempFolderPath, WNVManager.Default.TemporaryFolderPath).ToLowerInvariant();
                // If the destination file already exists, it is overwritten.
                File.Copy(oldScreenFilePath, tempFileName, true);

                // The copy in the working folder is converted in place, and progress is reported
                // under that lowercased path.
                if (ConvertScreenFile(tempFileName))
                {
                    UpdateProgressList(tempFileName, versionUpCompleted);
                }
                else
                {
                    UpdateProgressList(tempFileName, versionUpFailed);
                }
            }
        }

        /// <summary>
        /// convert screen file
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool ConvertScreenFile(string filePath)
        {
            // Stays false for files with no screen type, when the manager reports failure, or when
            // an exception occurs.
            bool result = false;
            try
            {
                ScreenPropertyComponent screenInfo = new ScreenPropertyComponent();
                screenInfo.FilePath = filePath;
                // The screen type is decided only from the file name, without the directory.
                screenInfo.Type = WNVManager.Default.GetScreenTypeFromFileName(Path.GetFileName(filePath)); ;
                // Marks the screen as saved internally before the version-up.
                screenInfo.IsScreenInternallySaved = true;

                // "Invalid Screen" is the value the name lookup returns for unrecognised files,
                // and such files are skipped.
                if (screenInfo.Type != "Invalid Screen")
                {
                    // Dispatches to whichever manager is currently installed as
                    // SerializationManagerBase.Default, so the conversion depends on which
                    // version-up path called this.
                    result = SerializationManagerBase.Default.ScreenVersionUp(screenInfo);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and returned as false, so one bad screen does not stop the
                // loop in ConvertScreenFiles.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return result;
        }

        #endregion

        #region Version up for NV3Ver578

        /// <summary>
        /// Version up for NV3Ver578
        /// </summary>
        /// <returns>Version up result</returns>
        private bool VersionUpForNV3Ver578()
        {
            // Unlike the 484 path, there is no version-check flag. The result is false only when
            // an exception occurs.
            bool result = false;
            // Converting project...
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);

            SerializationManagerBase serializationManagerBaseTemp = null;

            try
            {
                // Replace current SerializationManager with NV4.
                serializationManagerBaseTemp = SerializationManagerBase.Default;
                // Installs the NV3-to-NV2 manager so that the screen conversions use its
                // ScreenVersionUp.
                SerializationManagerBase.Default = SerializationManagerNV3ToNV2.Default;

                // Initialize Version up project.(Get project's all data.)
                InitVersionUpForNV3Ver578();

                // Converter project files from old version to temporary folder
                ConverterFilesForNV3Ver578();

                // Reached only when both steps finish without throwing.
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // Revert original SerializationManager.
                SerializationManagerBase.Default = serializationManagerBaseTemp;
            }

            // Runs after the previous manager has been restored.
            SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Init for version up
        /// </summary>
        private void InitVersionUpForNV3Ver578()
        {
            SerializationManagerNV3ToNV2.Default.OldProjectName = WNVManager.Default.OldProjectName;
            string newProjectName = WNVManager.Default.VersionUpProjectName;
            // Both paths start at the old project temporary folder. The converter then changes
            // TemporaryFolderPath to WNVManager's folder.
            SerializationManagerNV3ToNV2.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            SerializationManagerNV3ToNV2.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            SerializationManagerNV3ToNV2.Default.VersionNo = oldVersion;

            // Only the OI type is read here. Unlike the 484 init, the device protocol map and the
            // picture lists are not set up.
            SerializationManagerNV3ToNV2.Default.ReadProjectOITypeFromT2F(newProjectName);

            // Copies the configured installation type into the project settings.
            WNVManager.Default.projectSettingCDC.InstallationType = ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// Version up project
        /// </summary>
        private void ConverterFilesForNV3Ver578()
        {
            string newProjName = WNVManager.Default.VersionUpProjectName;
            // Open old WNV project should using NV project's temporary folder
            SerializationManager.Default.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
            // No new working folder is made here. Results go into WNVManager's current temporary
            // folder.
            SerializationManagerNV3ToNV2.Default.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

            string result;

            uint userDataSize;

            // Only the communication, screen, log and project settings data are converted, plus
            // the unchanged files.
            result = SerializationManagerNV3ToNV2.Default.CommunicationInterfaceDataVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(p2fFileName, result);

            // Get All Screen file.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            result = SerializationManagerNV3ToNV2.Default.LogSettingFileVersionUp(newProjName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(l2fFileName, result);

            // Unchanged files are copied before the size calculation, so they are counted.
            SerializationManagerNV3ToNV2.Default.CopyNoChangeDataFiles(newProjName);

            // Calculate user data size
            userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);
            // The settings file receives the user data size of WNVManager's temporary folder.
            result = SerializationManagerNV3ToNV2.Default.ProjectSettingFileVersionUp(newProjName, userDataSize) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(t2fFileName, result);
        }
        #endregion

        #region Version up for open NV3Project only convert NV0300
        /// <summary>
        /// Version up for NV3Ver578 only for open NV3 project.
        /// </summary>
        /// <returns>Version up result</returns>
        private bool VersionUpForNV0300OnlyWhenOpenNV3Project()
        {
            // Set to true only if the init and conversion steps finish without throwing.
            bool result = false;
            // Converting project...
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);

            SerializationManagerBase serializationManagerBaseTemp = null;

            try
            {
                // Replace current SerializationManager with NV4.
                serializationManagerBaseTemp = SerializationManagerBase.Default;
                // While this manager is installed, screen conversions go through
                // SerializationManagerNV3ToNV4Specified.
                SerializationManagerBase.Default = SerializationManagerNV3ToNV4Specified.Default;


                // Initialize Version up project.(Get project's all data.)
                InitVersionUpForNV0300OnlyForOpenNV3Project();

                // Converter project files from old version to temporary folder
                ConverterFilesForNV0300OnlyForOpenNV3Project();

                // Any exception skips this line, so the method returns false.
                result = true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // Revert original SerializationManager.
                SerializationManagerBase.Default = serializationManagerBaseTemp;
            }

            // Runs after the previous manager has been put back, whatever the result.
            SerializationManager.ResetSerializationManager();

            return result;
        }
        #endregion
    }
}
