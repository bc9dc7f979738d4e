/*
 * Sets up hidden, time-stamped working folders for opened, uploaded or compared projects, and
 * opens or converts project files through them. CreateWorkingDirectory builds the folder tree and
 * publishes its paths in shared static state: GlobalFunctions.ProjectTemporaryFolderPath and, when
 * WNVManager.Default.IsWNV4 is set, WNVManager.Default.TemporaryFolderPath and the monitor folder.
 * The open and conversion methods then read that state. OpenProjectFile reads a ladder or FBD
 * project, and in WNV4 mode it first unpacks the archive into the working tree. The NV2 and NV3
 * paths extract the old project, check its type and version, start the conversion and then delete
 * the extraction tree. OpenProjectFile, OpenNV2ProjectFile and OpenNV3ProjectFile first ask the
 * main form to close the current project and stop if it refuses.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using TALVINIA.WNV.ExceptionManager;
using CommonInterfaces;
using WindOINV3;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common;
using WindOINV3.Common.MinorVersionUpgrades;
using WindOINV3.Serialization;
using WindOINV3.CDC;
using WindOINV4.SerializationNV3Ver578.Core;
using WindOINV4.CommonDialog;
using WindOINV3.DialogManager;
using WindOINV3.Controls;

namespace WINDLDR
{
    public partial class MainController
    {
        #region Methods

        #region Private Method

        /// <summary>
        /// Builds a fresh working tree under LadderSerialiser.TempFolderPath and returns its
        /// project folder with a trailing separator, or string.Empty if the Subroutines folder
        /// cannot be made. In WNV4 mode the layout is root\WNV3 (with LIB and RegMonitor inside)
        /// plus root\LDR, and the returned path is root\LDR\. Otherwise it is root\ itself.
        /// Exceptions from the directory creation before the try block are not caught here.
        /// </summary>
        protected string CreateWorkingDirectory()
        {
            string tempFolderPath = LadderSerialiser.TempFolderPath;
            DirectoryInfo directory;

            // The root name is a prefix plus the current time down to ten-thousandths of a second,
            // so two calls get distinct folders unless they fall in the same tick.
            if (WNVManager.Default.IsWNV4)
            {
                directory = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(tempFolderPath) + @"WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                directory = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(tempFolderPath) + @"WindLDR~" + DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }

            // Assigning the attribute replaces all of the folder's attributes with Hidden only.
            directory.Attributes = FileAttributes.Hidden;
            string path = directory.FullName;
            if (WNVManager.Default.IsWNV4)
            {
                // This overwrites the shared TemporaryFolderPath. The NV2 and NV3 conversion
                // methods read it again right after calling this method for that reason.
                WNVManager.Default.TemporaryFolderPath = Directory.CreateDirectory(path + Path.DirectorySeparatorChar + @"WNV3").FullName;

                Directory.CreateDirectory(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + @"LIB");
                WindOINV4.MonitorManager.WNVMonitorManager.Instance.MonitorFolderPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + @"RegMonitor";
                Directory.CreateDirectory(WindOINV4.MonitorManager.WNVMonitorManager.Instance.MonitorFolderPath);
                // From here on, path means the LDR subfolder, so Subroutines and the returned path
                // in WNV4 mode sit under LDR rather than under the root.
                path = Directory.CreateDirectory(path + Path.DirectorySeparatorChar + @"LDR").FullName;
            }

            try
            {
                if (path != string.Empty && Directory.Exists(path))
                {
                    Directory.CreateDirectory(path + @"\Subroutines");
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                // The shared ProjectTemporaryFolderPath is left unchanged on this failure, so it
                // still names the previous working folder.
                return string.Empty;
            }

            // Callers append file names directly, so the trailing separator is required. The
            // folder is the project temporary folder that the other parts read.
            GlobalFunctions.ProjectTemporaryFolderPath = path + Path.DirectorySeparatorChar;
            return GlobalFunctions.ProjectTemporaryFolderPath;
        }

        /// <summary>
        /// Builds the same kind of time-stamped tree as CreateWorkingDirectory, but for project
        /// comparison. In WNV4 mode the WNV3 and LDR paths go to the static WNVCompareProjects
        /// properties instead of WNVManager, so the open project's shared paths are not touched.
        /// Unlike CreateWorkingDirectory, it always returns the root folder with a trailing
        /// separator and puts Subroutines under the root. A failure there returns string.Empty
        /// without logging.
        /// </summary>
        protected string CreateWorkingDirectoryToCompare()
        {
            string tempFolderPath = LadderSerialiser.TempFolderPath;
            DirectoryInfo directory;
            if (WNVManager.Default.IsWNV4)
            {
                directory = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(tempFolderPath) + @"WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                directory = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(tempFolderPath) + @"WindLDR~" + DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }

            directory.Attributes = FileAttributes.Hidden;
            string tmpFolderPath = directory.FullName;
            if (WNVManager.Default.IsWNV4)
            {
                WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForWNV = Directory.CreateDirectory(tmpFolderPath + Path.DirectorySeparatorChar + @"WNV3").FullName;
                Directory.CreateDirectory(WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForWNV + Path.DirectorySeparatorChar + @"LIB");
                WindOINV3.Controls.WNVCompareProjects.TemporaryFolderPathForLDR = Directory.CreateDirectory(tmpFolderPath + Path.DirectorySeparatorChar + @"LDR").FullName;
            }

            try
            {
                if (tmpFolderPath != string.Empty && Directory.Exists(tmpFolderPath))
                {
                    Directory.CreateDirectory(tmpFolderPath + @"\Subroutines");
                }
            }
            catch
            {
                return string.Empty;
            }

            return tmpFolderPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Makes the folder that holds the main program's file match the program type. Non-FBD
        /// programs get a Subroutines subfolder, and for FBD programs any existing one is deleted
        /// with its contents. If this throws, the catch applies the same rule to the directory that
        /// Directory.GetDirectories lists last under LadderSerialiser.TempFolderPath.
        /// </summary>
        public void DeleteOrAddSubroutineFolderOnProgramType()
        {
            IProgramEditor mainProgram = GetMainProgram();
            try
            {
                if (mainProgram != null && !string.IsNullOrEmpty(mainProgram.FileName))
                {
                    string fileName = mainProgram.FileName;

                    if (!string.IsNullOrEmpty(fileName))
                    {
                        string path = Path.GetDirectoryName(mainProgram.FileName);

                        // When the directory name is null or empty, a non-FBD program also falls
                        // into the else branch. The existence check there then tests the relative
                        // path "\Subroutines".
                        if (!GlobalFunctions.IsFBDProgram() && !string.IsNullOrEmpty(path))
                        {
                            Directory.CreateDirectory(path + @"\Subroutines");
                        }
                        else
                        {
                            if (Directory.Exists(path + @"\Subroutines"))
                            {
                                Directory.Delete(path + @"\Subroutines", true);
                            }
                        }
                    }
                }
            }
            catch
            {
                string[] strArrs = Directory.GetDirectories(LadderSerialiser.TempFolderPath);
                // With no subdirectories, strDirectory stays empty and the fallback does nothing.
                int length = 0;
                if (strArrs.Length != 0)
                    length = strArrs.Length - 1;
                string strDirectory = "";
                if (strArrs.Length != 0)
                    strDirectory = strArrs[length].ToString();

                if (strDirectory != string.Empty && Directory.Exists(strDirectory))
                {
                    if (!GlobalFunctions.IsFBDProgram())
                    {
                        Directory.CreateDirectory(strDirectory + @"\Subroutines");
                    }
                    else
                    {
                        if (Directory.Exists(strDirectory + @"\Subroutines"))
                        {
                            Directory.Delete(strDirectory + @"\Subroutines", true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only top-level folders whose names start with "WindLDR~"; folders with any other
        /// prefix are left. Each deletion has its own try block, so one folder in use does not stop
        /// the rest from being removed.
        /// </summary>
        public void DeleteTemporaryFolders()
        {
            var info = new DirectoryInfo(LadderSerialiser.TempFolderPath);
            var dirs = info.GetDirectories("WindLDR~*.*", SearchOption.TopDirectoryOnly);
            foreach (var dir in dirs)
            {
                try
                {
                    dir.Delete(true);
                }
                catch
                {
                    //still nothing much we can do about it
                }
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// A new working folder (see CreateWorkingDirectory) for a project that is uploaded.
        /// </summary>
        public string GetWorkingDirectoryPath()
        {
            return CreateWorkingDirectory();
        }

        /// <summary>
        /// Runs the version check of a new LadderSerialiser on the file and returns its result.
        /// </summary>
        public bool CheckWindLDRVersion(string fileName)
        {
            ISerializer serializer = new LadderSerialiser();
            return serializer.CheckWindLDRFileVersion(fileName);
        }

        /// <summary>
        /// Same check as the one-argument overload. It also reads LadderFileVersion from the same
        /// serializer instance after the check and returns it through the ref parameter.
        /// </summary>
        public bool CheckWindLDRVersion(string fileName, ref int ladderFileVersion)
        {
            ISerializer serializer = new LadderSerialiser();
            bool isUpgradeTheFileVersion = serializer.CheckWindLDRFileVersion(fileName);
            ladderFileVersion = ((LadderSerialiser)serializer).LadderFileVersion;
            return isUpgradeTheFileVersion;
        }

        /// <summary>
        /// Opens a project file after the current project is closed and returns false if the file
        /// is missing, closing is refused, the name is too long or loading fails. The working tree
        /// comes from CreateWorkingDirectory. The program type picks the loader: OpenFBDProjectFile
        /// with a CircuitDiagram, or OpenLDRProjectFile with a Ladder.
        /// </summary>
        public virtual bool OpenProjectFile(string projectName, bool isBackedupFile)
        {
            if (!File.Exists(projectName) || !mainForm.CloseProject(CloseReason.UserClosing, true))
                return false;

            bool IsOpenProject = true;

            try
            {
                ISymbolTable symbolsTable = CreateSymbolTable(0);

                IProgramEditor memoryMapEditor = null;

                ISerializer serializer = new LadderSerialiser();

                string tmpFolderPath = CreateWorkingDirectory();
                // deViceFolderPath starts as the working folder and is moved to its parent only
                // for WNV4 projects with a valid name.
                string deViceFolderPath = tmpFolderPath;

                string projectFileName = Path.GetFileNameWithoutExtension(projectName);
                if (WNVManager.Default.IsWNV4)
                {
                    if (isBackedupFile)
                    {
                        // A backed-up name is cut at its last "~", so "Plant~2" becomes "Plant". A
                        // name with no "~" gives LastIndexOf -1, which makes Substring throw into
                        // the catch below.
                        projectFileName = projectFileName.Substring(0, projectFileName.LastIndexOf(@"~"));
                    }

                    if (!ValidateProjectNameLength(projectFileName))
                    {
                        IsOpenProject = false;
                    }
                    else
                    {
                        // tmpFolderPath is root\LDR\ in WNV4 mode, so its parent is the
                        // time-stamped root that also holds WNV3, and the archive is unpacked
                        // there.
                        deViceFolderPath = new DirectoryInfo(tmpFolderPath).Parent.FullName;
                    }
                }

                if (IsOpenProject)
                {
                    InitializeInfoWindowMessageList();

                    if(WNVManager.Default.IsWNV4)
                    {
                        string orgProjectFileName = Path.GetFileName(projectName);
                        string orgProjectDirectory = Path.GetDirectoryName(projectName);
                        ILadder emptyLadder = new Ladder();
                        ICustomMonitorDataList emptyCustomMornitor = new CustomMonitorDataList();
                        // An empty ladder and custom-monitor list are saved with the symbol table
                        // into the working folder before the archive is unpacked. The
                        // current-project file name points into the working folder, while the save
                        // path points at the original location.
                        serializer.SaveProject(orgProjectFileName, orgProjectDirectory, tmpFolderPath, emptyLadder, symbolsTable, emptyCustomMornitor, false, WNVManager.Default.IsWNV4);
                        WNVManager.Default.CurrentProjectFileName = tmpFolderPath + @"\" + orgProjectFileName;
                        WNVManager.Default.CurrentProjectSavePath = orgProjectDirectory + @"\" + orgProjectFileName;
                        SetApplicationTitleText(projectName);
                        WNVManager.Default.ProjectName = projectFileName;

                        ArchiveManager arcMana = new ArchiveManager();
                        arcMana.DecompressFiles(orgProjectDirectory, deViceFolderPath, orgProjectFileName);
                    }

                    // Without WNV4 the type is read from the ladder file. In WNV4 mode it stays
                    // LadderDiagram, so the ladder loader is always used there.
                    FT1AProgramType progType = GlobalFunctions.ProgramType;
                    progType = FT1AProgramType.LadderDiagram; //Basic program type
                    if (!WNVManager.Default.IsWNV4)
                    {
                        progType = serializer.GetProgramTypeFromLadderFile(projectName, deViceFolderPath, tmpFolderPath);
                    }

                    // Instance values are reinitialised, and the ribbon takes the captions its tags
                    // name (as the status bar's PLC change does), only when the program type actually
                    // changes.
                    if (GlobalFunctions.ProgramType != progType)
                    {
                        GlobalFunctions.ProgramType = progType;
                        ReInitalizeInstanceValue();
                        mainForm.UpdateRibbonMenuStrings();
                    }

                    if (progType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        memoryMapEditor = new FBDDataClasses.CircuitDiagram(symbolsTable);
                        IsOpenProject = OpenFBDProjectFile(isBackedupFile, projectName, mainForm.Invoker, tmpFolderPath, ref symbolsTable, memoryMapEditor);
                        (memoryMapEditor as FBDDataClasses.CircuitDiagram).UpdateResourceAllocationInformations();
                    }
                    else
                    {
                        memoryMapEditor = new Ladder();
                        IsOpenProject = OpenLDRProjectFile(isBackedupFile, projectName, mainForm.Invoker, tmpFolderPath, ref symbolsTable, memoryMapEditor);
                    }
                }
            }
            catch (Exception ex)
            {
                // In WNV4 mode the exception text is not shown. The user sees the project path
                // with the generic invalid-project message.
                if (WNVManager.Default.IsWNV4)
                {
                    MessageBox.Show(projectName + "\n" + XMLResourceManager.Default.GetMLString("WNV_INVALIDPRJFILE_50"), XMLResourceManager.Default.GetMLString("WNV_RIBBON_OPEN_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    IsOpenProject = false;
                }
                else
                {
                    MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    IsOpenProject = false;
                }
            }

            return IsOpenProject;
        }

        /// <summary>
        /// Opens an NV2 project for conversion after the current project is closed and the name
        /// passes the length check. The result is that of DecompressWNV2ProjectAndConvert, or false
        /// if any precondition fails.
        /// </summary>
        public bool OpenNV2ProjectFile(string projectFilePath)
        {
            bool openSuccessful = false;

            if (File.Exists(projectFilePath) && mainForm.CloseProject(CloseReason.UserClosing, true))
            {
                string projectFileName = Path.GetFileNameWithoutExtension(projectFilePath);
                if (ValidateProjectNameLength(projectFileName))
                {
                    openSuccessful = DecompressWNV2ProjectAndConvert(projectFilePath);
                }
            }
            return openSuccessful;
        }

        /// <summary>
        /// The NV3 counterpart of OpenNV2ProjectFile, with the same preconditions, delegating to
        /// DecompressWNV3ProjectAndConvert.
        /// </summary>
        public bool OpenNV3ProjectFile(string projectFilePath)
        {
            bool openSuccessful = false;

            if (File.Exists(projectFilePath) && mainForm.CloseProject(CloseReason.UserClosing, true))
            {
                string projectFileName = Path.GetFileNameWithoutExtension(projectFilePath);
                if (ValidateProjectNameLength(projectFileName))
                {
                    openSuccessful = DecompressWNV3ProjectAndConvert(projectFilePath);
                }
            }
            return openSuccessful;
        }

        /// <summary>
        /// Accepts names of at most 50 bytes in Encoding.Default. Fifty ASCII characters pass and
        /// fifty-one fail, while characters that encode to several bytes use up the limit faster. A
        /// rejected name shows an error message before false is returned.
        /// </summary>
        private bool ValidateProjectNameLength(string projectFileName)
        {
            bool isValid = false;
            if (Encoding.Default.GetByteCount(projectFileName) > 50)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALIDFILE_50"),
                XMLResourceManager.Default.GetMLString("WNV_RIBBON_OPEN_50"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// Tells the user that the project has a different version and then converts it through
        /// ConvertProject with isFromNV2orFromNV3 false. The dialog offers only an OK button.
        /// WNVManager.Default.IsConverted is set to the conversion result only when the answer is
        /// OK.
        /// </summary>
        public bool DecompressWNV4ProjectAndConvert(string projectFilePath, string versionInCDC, string tmpFolderPath, bool isUpload = false, bool isToRefeshQat = true)
        {
            bool openSuccessful = false;

            DialogResult messageAnswer = MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_DIFF_VERSION_CC_50"), Path.GetFileName(WNVManager.Default.CurrentProjectFileName), versionInCDC.Substring(0, versionInCDC.Length)),
                        XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);


            string newProjectFilePath = string.Empty;
            string projectFileName = Path.GetFileName(projectFilePath);

            if (messageAnswer == DialogResult.OK)
            {
                // All three conversion flags are cleared, so a flag left from an earlier NV2 or
                // NV3 conversion cannot affect this one.
                GlobalFunctions.IsConvertingOldProjectFromNV2 = false;
                GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
                GlobalFunctions.IsNeedValidateCheck = false;
                openSuccessful = ConvertProject(projectFilePath, versionInCDC, tmpFolderPath, isUpload, false, isToRefeshQat);

                if (openSuccessful)
                {
                    WNVManager.Default.IsConverted = true;
                }
                else
                {
                    WNVManager.Default.IsConverted = false;
                }
            }
            return openSuccessful;
        }

        /// <summary>
        /// Points the main program's document at the converted project's name and then runs
        /// WNVManager's conversion, whose result it returns. For an NV2 or NV3 source the main form
        /// first creates a new program. In WNV4 mode a new Ladder's ID is used to find the
        /// document, and otherwise the screen manager's current main program is used.
        /// </summary>
        public bool ConvertProject(string projectFilePath, string versionInCDC, string tmpFolderPath, bool isUpload, bool isFromNV2orFromNV3, bool isToRefeshQat = true)
        {
            ILadder mainProgram;
            if (WNVManager.Default.IsWNV4)
            {
                if (isFromNV2orFromNV3)
                {
                    mainForm.CreateNewProgramForWindLDR();
                }

                mainProgram = new Ladder();
            }
            else
            {
                if (isFromNV2orFromNV3)
                {
                    mainForm.CreateNewProgramForWindLDR();
                }

                mainProgram = mainForm.ScreenManager.GetMainProgram();
            }

            var documentOfMainProgram = mainForm.FindDocument(mainProgram.ID);

            if (WNVManager.Default.IsWNV4)
            {
                // The extension is always replaced, so "Plant.abc" becomes "Plant.pn4". The
                // WNVManager project file name, save path and project name are derived from that
                // value.
                documentOfMainProgram.FilePath = Path.GetFileNameWithoutExtension(projectFilePath) + ".pn4";
                if (WNVManager.Default.IsWNV4)
                {
                    MainProgramPage mainProgramPage = new MainProgramPage();
                    WNVManager.Default.IsFileNewForNV = true;

                    mainProgramPage.FilePath = documentOfMainProgram.FilePath;
                    WNVManager.Default.CurrentProjectFileName = documentOfMainProgram.FilePath;
                    WNVManager.Default.CurrentProjectSavePath = projectFilePath;
                    WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(WNVManager.Default.CurrentProjectFileName);
                }
                WNVManager.Default.VersionUpProjectName = Path.GetFileNameWithoutExtension(documentOfMainProgram.FilePath);
            }
            else
            {
                // Outside WNV4 mode only the base name changes: the document keeps its existing
                // extension and takes the source file's name.
                documentOfMainProgram.FilePath = Path.GetFileNameWithoutExtension(projectFilePath) + Path.GetExtension(documentOfMainProgram.FilePath);
            }

            return WNVManager.Default.ConvertOldVersionProject(projectFilePath, tmpFolderPath, versionInCDC, isUpload, isToRefeshQat);
        }

        /// <summary>
        /// Extracts an NV2 project into the working tree, unless isUpload says it is already in
        /// WNVManager.Default.TemporaryFolderPath. If the .t2f file exists and the type and version
        /// check passes, the user is asked to confirm before ConvertProject runs. It returns true
        /// only if that conversion succeeds. The extraction tree and the old and version-up project
        /// names are cleared after any of the three outcomes.
        /// </summary>
        public bool DecompressWNV2ProjectAndConvert(string projectFilePath, bool isUpload = false)
        {
            bool openSuccessful = false;

            string temporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
            // The minor-version helper is initialised with a fixed version string, and the
            // Windows-1258 flag is taken from it before any file is read.
            CurrentMinorVersionUpgradeHelper.Instance.InitMinorVersionUpgradeHelper("3.0.1");
            GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = CurrentMinorVersionUpgradeHelper.Instance.MinorVersionUpgradeHelper.IsForcedToUseWindows1258ForVietnamese();

            if (!isUpload)
            {
                this.CreateWorkingDirectory();
                temporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

                NV2ProjectExtractor nv2ProjectExtractor = new NV2ProjectExtractor();
                nv2ProjectExtractor.ExtractNonSelfExecutable(projectFilePath, temporaryFolderPath + System.IO.Path.DirectorySeparatorChar, true);
            }

            bool isForCompress = false;
            // The project base name comes from the extracted files. isForCompress is set by the
            // same call and selects which error message is shown when the check fails. For a base
            // name "Plant", the file tested is TemporaryFolderPath\Plant.t2f.
            string projectFileBasename = WNVManager.Default.GetProjecNameAfterNV2Decompression(temporaryFolderPath, ref isForCompress);
            string t2fFilePath = temporaryFolderPath + System.IO.Path.DirectorySeparatorChar + projectFileBasename + ".t2f";
            string projectVersion = string.Empty;
            WNVManager.Default.OldProjectName = projectFileBasename;

            SerializationManager.Default.IsConvertForHeadsize = false;

            if (System.IO.File.Exists(t2fFilePath) && WNVManager.Default.CheckOITypeAndVersion(temporaryFolderPath, projectFileBasename, ref projectVersion))
            {
                if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_OPEN_WNV2_PROJECT_CONFIRM_MESSAGE_50"),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GlobalFunctions.IsConvertingOldProjectFromNV2 = true;
                    openSuccessful = ConvertProject(projectFilePath, projectVersion, temporaryFolderPath, isUpload, true);
                }
            }
            else if (isForCompress)
            {
                MessageBox.Show(projectFilePath + "\n" + XMLResourceManager.Default.GetMLString("WNV_INVALIDPRJFILE_50"), XMLResourceManager.Default.GetMLString("WNV_RIBBON_OPEN_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_WNV2_PROJECT_FILE_50"),
                                XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // The parent of the temporary folder is deleted, which in WNV4 mode is the whole
            // time-stamped tree, LDR included.
            ClearOldProjectFolder(temporaryFolderPath);
            WNVManager.Default.OldProjectName = string.Empty;
            WNVManager.Default.VersionUpProjectName = string.Empty;

            return openSuccessful;
        }

        /// <summary>
        /// Extracts an NV3 project the same way as the NV2 path and checks its .t2f file and NV3
        /// type and version. It then reads the project settings and, after the password
        /// confirmation, hands the project to the main form's ChangeOIType. It returns true once
        /// that call returns, and false on a failed check or a refused password.
        /// </summary>
        public bool DecompressWNV3ProjectAndConvert(string projectFilePath, bool isUpload = false)
        {
            bool openSuccessful = false;
            string temporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

            if (!isUpload)
            {
                this.CreateWorkingDirectory();
                temporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

                NV2ProjectExtractor nv2ProjectExtractor = new NV2ProjectExtractor();
                nv2ProjectExtractor.ExtractNonSelfExecutable(projectFilePath, temporaryFolderPath + System.IO.Path.DirectorySeparatorChar, true);
            }

            bool isForCompress = false;
            string projectFileBasename = WNVManager.Default.GetProjecNameAfterNV2Decompression(temporaryFolderPath, ref isForCompress);
            string t2fFilePath = temporaryFolderPath + System.IO.Path.DirectorySeparatorChar + projectFileBasename + ".t2f";

            WNVManager.Default.projectSettingCDC.ProjectName = projectFileBasename;
            // The CDC settings get the temporary path with a trailing separator, because file
            // names are appended to it directly.
            WNVManager.Default.projectSettingCDC.TempFolderPath = WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar;

            string projectVersion = string.Empty;
            WNVManager.Default.OldProjectName = projectFileBasename;

            SerializationManager.Default.IsConvertForHeadsize = false;

            if (System.IO.File.Exists(t2fFilePath) && WNVManager.Default.CheckNV3OITypeAndVersion(temporaryFolderPath, projectFileBasename, ref projectVersion))
            {
                SerializationManagerNV3ToNV2.Default.OldProjectName = projectFileBasename;

                SerializationManagerNV3ToNV2.Default.ReadProjectSettingFile(WNVManager.Default.projectSettingCDC, WNVManager.Default.objProjectSurrogateCDC);

                // Conversion continues only if the password confirmation returns true. On a
                // refusal, openSuccessful stays false.
                if (WNVManager.Default.ConfirmToOpenEnterPasswordDialog(false))
                {
                    GlobalFunctions.IsConvertingOldProjectFromNV3 = true;
                    GlobalFunctions.IsNeedValidateCheck = true;
                    WNVManager.Default.IsFileNewForNV = true;
                    WNVManager.Default.IsConverted = false;
                    // The OI type is set to a fixed value before ChangeOIType runs with the
                    // project path, version and temporary folder.
                    WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetOIType("FT1J-4F");
                    WNVManager.Default.mainForm.ChangeOIType(projectFilePath, projectVersion, temporaryFolderPath);
                    openSuccessful = true;
                }
            }
            else if (isForCompress)
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_INVALIDPRJFILE_50"), projectFilePath), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_VERSION_INVALID_FILE_50"), Path.GetFileName(projectFilePath)),
                                XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            ClearOldProjectFolder(temporaryFolderPath);
            WNVManager.Default.OldProjectName = string.Empty;
            WNVManager.Default.VersionUpProjectName = string.Empty;

            // The NV3 flag is set only for the ChangeOIType call and is cleared here on every
            // outcome.
            GlobalFunctions.IsConvertingOldProjectFromNV3 = false;

            return openSuccessful;
        }

        /// <summary>
        /// Deletes the parent of the given folder and everything under it. Failures, including a
        /// folder with no parent, are logged instead of thrown, so the conversion result is still
        /// returned.
        /// </summary>
        private void ClearOldProjectFolder(string oldProjectFolderPath)
        {
            var info = new DirectoryInfo(oldProjectFolderPath);
            try
            {
                info.Parent.Delete(true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion

        #endregion
    }
}
